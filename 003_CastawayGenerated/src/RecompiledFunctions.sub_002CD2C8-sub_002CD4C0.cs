/*
 * Two routines that run on an emulated MIPS register file (CpuContext) and a flat RAM buffer, each
 * with the same frame shape: a dispatcher check on entry, a drop of the stack pointer in register
 * 29, spills of callee-saved registers 16–18 and the return address in register 31, then restores
 * and RuntimeDispatcher.OnReturn. sub_002CD2C8 takes an object in register 4 and builds a record
 * in its frame. It pushes that record through a chain of calls and, the first time a bit in a byte
 * mask is seen clear, copies 48 frame bytes into a block from another call and links the block
 * into a table. sub_002CD4C0 takes the same kind of object in register 4 and a state word pointer
 * in register 5, acts on the state, and returns 0 or 1 in register 2. Both read the object's words
 * at offsets 312 and 316.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // === Function at 0x002CD2C8 ===
    // Stack frame: 176 bytes
    // Leaf: False
    public static unsafe void sub_002CD2C8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the body is skipped before any register or stack change, so
        // there is nothing to undo.
        if (RuntimeDispatcher.CheckEntry(0x002CD2C8, ctx, ram)) return;
        // Reserves 176 bytes. Registers 16, 17 and 18 go to offsets 160, 144 and 128, register 31
        // to offset 112, and offsets 0–111 hold locals. The matching +176 at the end must stay
        // equal to this.
        ctx->SetS32(29, ctx->GetS32(29) + -176);  // addiu
        ctx->SetS32(3, 1);  // or (zero ext)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));  // sq
        ctx->SetS32(2, -1);  // addiu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));  // sq
        // Register 0 always reads zero, so adding it is a plain move: register 16 keeps the
        // incoming object pointer until it is overwritten later in the function.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // addu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));  // sq
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU64(31));  // sq
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(3));  // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(0));  // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(0));  // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));  // sw
        // Pointer chase: the word at object+312 points to a block, its word 8 goes into register
        // 5, and that value's word 4 is a descriptor. The descriptor gives a signed halfword at
        // +72 and a call target at +76.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 312));  // lw
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));  // lw
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));  // lw
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72));  // lh
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76));  // lw
        // The target is captured before register 2 and register 31 are reused, and register 4
        // becomes register 5 plus the signed halfword, so the indirect call gets the adjusted
        // pointer.
        uint t2 = ctx->GetU32(2);  // move
        ctx->SetU64(31, 2937620);  // set $ra
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));  // addu
        RuntimeDispatcher.CallIndirect(t2, ctx, ram);  // jalr
        // The indirect call's result in register 2 is kept in callee-saved register 17 so it
        // survives the later calls.
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));  // addu
        // A zero word at result+56 skips both the lookup and the scaling. Every branch ends by
        // reloading object+312 into register 3, because the calls on the other paths may overwrite
        // register 3.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56));  // lw
        bool c2 = ctx->GetU64(2) == ctx->GetU64(0);
        if (c2)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 312));  // lw
        }
        else
        {
            // The halfwords at +138 and +80, zero-extended, are passed to sub_002E8B60 in
            // registers 4 and 5. A zero return skips the scaling.
            ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 80));  // lhu
            ctx->SetU64(31, 2937648);  // set $ra
            ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 138));  // lhu
            sub_002E8B60(ctx, ram);
            bool c3 = ctx->GetU64(2) == ctx->GetU64(0);
            if (c3)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 312));  // lw
            }
            else
            {
                ctx->SetU64(31, 2937664);  // set $ra
                sub_002E8C10(ctx, ram);
                // The integer at sp+0 is converted to float, multiplied by F[0] (left there by
                // sub_002E8C10), converted back with Ps2Float.CvtWS and stored in the same slot.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));  // lwc1
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));  // cvt.s.w
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);  // mul.s
                ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));  // cvt.w.s
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));  // swc1
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 312));  // lw
            }
        }
        // Register 18 holds the constant 1 across every later call. It is stored at sp+12 and
        // sp+40 and is the base of the bit shift further down.
        ctx->SetS32(18, 1);  // addiu
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(18));  // sw
        // Arguments for sub_002E48D0: register 4 is the object, register 5 is the address of the
        // record at sp+0, register 6 is the first word of the block found via word 8 of register
        // 3, and registers 7 and 8 are zero.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));  // addu
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));  // addu
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));  // addu
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));  // lw
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // addu
        ctx->SetU64(31, 2937724);  // set $ra
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));  // lw
        sub_002E48D0(ctx, ram);
        ctx->SetU64(31, 2937732);  // set $ra
        // sub_00179280 receives sp+16, the start of the 48-byte region (sp+16 to sp+63) that may
        // later be copied out whole.
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));  // addiu
        sub_00179280(ctx, ram);
        // Register 3 is built from an upper half and an offset and then stored at sp+28. The
        // object goes to sp+24 and a zero to sp+20 before sub_001D9E90 runs on the earlier
        // indirect-call result.
        ctx->SetS32(3, (int)(3014656));  // lui
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // addu
        ctx->SetS32(3, (int)((int)ctx->GetU32(3) + 18592));  // addiu
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(16));  // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(3));  // sw
        ctx->SetU64(31, 2937760);  // set $ra
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(0));  // sw
        sub_001D9E90(ctx, ram);
        // sub_001D9E90's result goes to sp+44, the constant 1 to sp+40 and a zero byte to sp+48,
        // which completes the region before sub_00177FC8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44, ctx->GetU32(2));  // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(18));  // sw
        ctx->SetU64(31, 2937776);  // set $ra
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 48, (byte)ctx->GetU32(0));  // sb
        sub_00177FC8(ctx, ram);
        // Register 16 stops holding the object here. It is reloaded from sp+20 (written as zero
        // above, possibly changed by the calls) and used as an index from now on.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));  // lw
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));  // addu
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // addu
        ctx->SetU64(31, 2937796);  // set $ra
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));  // addu
        sub_00178038(ctx, ram);
        bool c4 = ctx->GetU64(2) == ctx->GetU64(0);
        // The mask is 1 shifted left by the index's low five bits. Only the low eight bits survive
        // the andi below, so index 3 gives 8, while index 9 gives 512 & 255 = 0.
        ctx->SetS32(3, (int)((int)ctx->GetU32(18) << ((int)ctx->GetU32(16) & 31)));  // sll
        if (!c4)
        {
            // The byte at +60 of sub_00177FC8's result is a bit set. If the mask bit is already
            // on, the copy is skipped, and the lui result in register 2 has no further use.
            ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 60));  // lbu
            ctx->SetU64(3, ctx->GetU64(3) & 255UL);  // andi
            ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(3));  // and
            bool c5 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (int)(4915200));  // lui
            if (!c5)
            {
                // Sets the bit and writes the byte back, so a later call with the same index finds
                // it set. Example: byte 5 with index 1 gives mask 2, 5 & 2 = 0, and 5 | 2 = 7 is
                // stored.
                ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(4));  // or
                // 48 matches the number of bytes copied below. The result of sub_003C03B0 passes
                // through sub_00179280, and register 2 from that call is the copy destination.
                ctx->SetS32(4, 48);  // addiu
                ctx->SetU64(31, 2937840);  // set $ra
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 60, (byte)ctx->GetU32(2));  // sb
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2937848);  // set $ra
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // addu
                sub_00179280(ctx, ram);
                // The destination's word at +16 is saved at sp+64 and written back after the copy.
                // The block ends up with all 48 frame bytes except that word, which keeps its
                // earlier value.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16));  // lw
                // Table entries are 8 bytes wide, so index 3 addresses byte offset 24.
                ctx->SetS32(6, (int)ctx->GetU32(16) << 3);  // sll
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(3));  // sw
                // Each ldl/ldr pair moves one unaligned doubleword. Six pairs copy sp+16 to sp+63
                // into destination+0 to +47, and register 2 is never a load target, so it stays
                // the destination throughout.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 23);  // ldl
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 16);  // ldr
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 31);  // ldl
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 24);  // ldr
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 39);  // ldl
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 32);  // ldr
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 47);  // ldl
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 40);  // ldr
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7);  // sdl
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2));  // sdr
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 15);  // sdl
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 8);  // sdr
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 23);  // sdl
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 16);  // sdr
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 31);  // sdl
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(2) + 24);  // sdr
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 55);  // ldl
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 48);  // ldr
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 63);  // ldl
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 56);  // ldr
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 39);  // sdl
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 32);  // sdr
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 47);  // sdl
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 40);  // sdr
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));  // lw
                // An 8-byte entry is built at sp+80: the destination's first word, then the
                // destination address. It is stored into the table whose base is the word at +44
                // of register 17, at the index's slot.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));  // lw
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(4));  // sw
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44));  // lw
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU32(5));  // sw
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(6)));  // addu
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84, ctx->GetU32(2));  // sw
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(5));  // sw
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100, ctx->GetU32(2));  // sw
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 87);  // ldl
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 80);  // ldr
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7);  // sdl
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3));  // sdr
            }
        }
        ctx->SetS32(2, (int)(4915200));  // lui
        // Restores registers 16–18 and register 31 from the same offsets spilled on entry, then
        // releases the 176-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));  // lq
        ctx->SetS32(2, (int)((int)ctx->GetU32(2) + 5848));  // addiu
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));  // lq
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));  // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112));  // lq
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(2));  // sw
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + 176));  // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr
    }

    // === Function at 0x002CD4C0 ===
    // Stack frame: 48 bytes
    // Leaf: False
    public static unsafe void sub_002CD4C0(CpuContext* ctx, byte* ram)
    {
        // As in the first routine, a true CheckEntry skips everything, including the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x002CD4C0, ctx, ram)) return;
        // 48-byte frame: register 16 at +32, register 17 at +16, return address at +0.
        ctx->SetS32(29, ctx->GetS32(29) + -48);  // addiu
        ctx->SetS32(2, 4);  // or (zero ext)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));  // sq
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));  // sq
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));  // sq
        // Register 17 keeps the state pointer from register 5, register 3 gets the state word, and
        // register 16 keeps the object from register 4. A state of 4 goes straight to cleanup.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));  // addu
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));  // lw
        bool c2 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // addu
        bool runCleanup = c2;
        if (!c2)
        {
            // The comparison is signed, so negative states take this branch too. Within it, only
            // state 0 does work, and states 1–3 or negative return 0 through the addu below.
            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 5L ? 1 : 0));  // slti
            bool c3 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 7);  // or (zero ext)
            if (!c3)
            {
                bool c4 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // addu
                if (c4)
                {
                    ctx->SetU64(31, 2938144);  // set $ra
                    // State 0 path: word +12 of the state block is cleared. The results of
                    // sub_002E8E60 and the state's word +20 are passed to sub_0024E1A8, and
                    // sub_002E4F08 then gets the object's words 316 and 312.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(0));  // sw
                    sub_002E8E60(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // addu
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));  // lw
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 312));  // lw
                    ctx->SetU64(31, 2938164);  // set $ra
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));  // lw
                    sub_0024E1A8(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316));  // lw
                    ctx->SetU64(31, 2938176);  // set $ra
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 312));  // lw
                    sub_002E4F08(ctx, ram);
                    ctx->SetS32(2, (int)(5308416));  // lui
                    // Counts 4-byte entries between the start word at +8240 and the end word at
                    // +8244 of a global structure. Start 1000 and end 1012 give 12 >> 2 = 3. A
                    // nonzero count goes to cleanup.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 22908u));  // lw
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8240));  // lw
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8244));  // lw
                    ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(4)));  // subu
                    ctx->SetS32(2, ctx->GetS32(2) >> 2);  // sra
                    if (ctx->GetU64(2) != 0)
                    {
                        runCleanup = true;
                    }
                    else
                    {
                        // An empty list instead calls sub_002CD5D8 with the object and returns 1,
                        // so state 0 returns 1 on both paths.
                        ctx->SetU64(31, 2938216);  // set $ra
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // addu
                        sub_002CD5D8(ctx, ram);
                        ctx->SetS32(2, 1);  // or (zero ext)
                    }
                }
            }
            else
            {
                // States 5 and above: 7 compares against register 2 set just before. State 7
                // returns 1, and calls sub_002BBF50 with a global word only when that word is
                // nonzero.
                bool c5 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, 8);  // or (zero ext)
                if (c5)
                {
                    ctx->SetS32(2, (int)(5308416));  // lui
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19460));  // lw
                    bool c6 = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(2, 1);  // or (zero ext)
                    if (!c6)
                    {
                        ctx->SetU64(31, 2938248);  // set $ra
                        sub_002BBF50(ctx, ram);
                        ctx->SetS32(2, 1);  // or (zero ext)
                    }
                }
                else if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    runCleanup = true;
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // addu
                }
            }
        }
        if (runCleanup)
        {
            ctx->SetU64(31, 2938264);  // set $ra
            // Cleanup order: sub_002E92C8, sub_002E8CD0, then sub_002D0240 with object word 316
            // and sub_002B9788 with word 320. Next a global word is cleared, and sub_002E4D60 gets
            // word 316 again. The routine then returns 1.
            sub_002E92C8(ctx, ram);
            ctx->SetU64(31, 2938272);  // set $ra
            sub_002E8CD0(ctx, ram);
            ctx->SetU64(31, 2938280);  // set $ra
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316));  // lw
            sub_002D0240(ctx, ram);
            ctx->SetU64(31, 2938288);  // set $ra
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 320));  // lw
            sub_002B9788(ctx, ram);
            ctx->SetS32(2, (int)(5308416));  // lui
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 19572, ctx->GetU32(0));  // sw
            ctx->SetU64(31, 2938304);  // set $ra
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316));  // lw
            sub_002E4D60(ctx, ram);
            ctx->SetS32(2, 1);  // or (zero ext)
        }
        // Restores registers 16, 17 and 31, then frees the 48-byte frame. Register 2 keeps the 0
        // or 1 status.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));  // lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));  // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));  // lq
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + 48));  // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr
    }
}
