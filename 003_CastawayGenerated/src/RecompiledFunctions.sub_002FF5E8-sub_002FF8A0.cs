/*
 * Two routines that work only through the CpuContext register file and the ram buffer.
 * sub_002FF5E8 looks up a key in a list of key/index pairs held by an object. If the key's slot
 * already holds a value, it returns that value at once. Otherwise it claims a free entry in a
 * 350-word marker table, fills the per-entry tables at fixed addresses through several helper
 * routines and one indirect call, and returns the new entry number in register 2. sub_002FF8A0
 * resizes an array of 8-byte records so that a given index exists, writes a tag-2 record there,
 * and then scans tag-1 records for sub-items that refer to it. Both routines call
 * RuntimeDispatcher.CheckEntry first, save registers in a frame addressed by register 29, and
 * restore them before passing register 31 to RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in register 4 (the object pointer) and register 5 (the key). The result
    /// leaves in register 2: either a value already stored for the key or the entry number claimed
    /// by the allocation path.
    /// </summary>
    public static void sub_002FF5E8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher handles this entry address itself, the whole body is skipped and no
        // register or memory is touched here.
        if (RuntimeDispatcher.CheckEntry(3143144u, ctx, ram)) return;
        // Reserves a 272-byte frame. The saves below put registers 16 to 23, register 30 and the
        // 64-bit return address at offsets 112 to 256, and the restores after label_L1 mirror them
        // exactly.
        ctx->SetS32(29, ctx->GetS32(29) + -272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(16));
        // Register 22 keeps the object pointer across every call below, because it is one of the
        // saved registers restored at exit.
        ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU64(31));
        // Register 4 becomes the descriptor stored at object+8. Its word at +32 is a pair count,
        // +36 points at 8-byte key/index pairs, and +40 points at a word table indexed by a pair's
        // index.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8u));
        // The word at sp+104 stays zero unless a matching key is found whose slot is still -1. It
        // later decides whether the claimed entry number is written back into that slot.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetU32(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32u));
        // A zero count, and in the next check also a negative one, skips the key search and goes
        // straight to allocation.
        bool branchCond228da1c4 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        if (!branchCond228da1c4)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36u));
            bool branchCond26dc02e0 = ctx->GetS64(2) <= 0L;
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            if (!branchCond26dc02e0)
            {
                // After -65536 is set and 65535 is ORed in, the low 32 bits of register 8 read as
                // -1, the empty-slot marker compared against below.
                ctx->SetS32(8, -65536);
                ctx->SetU64(8, ctx->GetU64(8) | 65535ul);
                // Simple do-while loop detected
                bool branchCondf03d2762;
                do
                {
                    // Each pass reads the key word of the pair at register 3. Register 3 advances
                    // by 8 per pair at the end of the loop, and register 7 counts pairs against
                    // the count re-read from +32.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    bool branchCond161f4c09a = ctx->GetU64(2) == ctx->GetU64(6);
                    if (!branchCond161f4c09a)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8u));
                    }
                    else
                    {
                        // On a key match, the pair's second word indexes the +40 table. For
                        // example, index 3 selects the word at table+12.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 40u));
                        ctx->SetS32(2, (int)ctx->GetU32(5) << 2);
                        ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        bool branchCond461a03a0 = !(ctx->GetU64(2) == ctx->GetU64(8));
                        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
                        // A slot that is not -1 is already assigned, so control jumps straight to
                        // the restore code with that slot's value in register 2 as the result.
                        if (branchCond461a03a0)
                        {
                            goto label_L1;
                        }
                        bool dispatchCondbecc974 = true;
                        // A -1 slot is remembered by its address at sp+104 and the search stops.
                        // Allocation then goes ahead for this key.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetU32(3));
                        if (dispatchCondbecc974) break;
                    }
                    ctx->SetS32(7, ctx->GetS32(7) + 1);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32u));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(7) < ctx->GetS64(2) ? 1 : 0));
                    branchCondf03d2762 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                }
                while (branchCondf03d2762);
            }
        }
        // Register 8 holds the base 5373952 for the rest of the allocation. The marker table
        // starts at base+26440 and holds 350 words, where -1 means free and 1 means taken.
        ctx->SetS32(2, 5373952);
        ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 26440u));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, -1);
        ctx->SetS32(9, 5308416);
        ctx->SetS32(5, 5046272);
        ctx->SetS32(20, ctx->GetS32(29) + 96);
        ctx->SetS32(16, ctx->GetS32(29) + 100);
        ctx->SetS32(23, ctx->GetS32(29) + 32);
        ctx->SetS32(19, ctx->GetS32(29) + 48);
        bool branchCondd252c90c = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetS32(18, ctx->GetS32(29) + 64);
        // Entry 0 is tested separately. If it is free it is marked 1, and register 30 stays 0.
        if (!branchCondd252c90c)
        {
            ctx->SetS32(2, 1);
            bool dispatchCondc646db5a = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 26440u, ctx->GetU32(2));
            if (dispatchCondc646db5a) goto label_L0;
        }
        // Scanning resumes at entry 1. For example, if entries 0 to 4 are taken and entry 5 is -1,
        // register 3 ends at base+26440+20 and register 30 becomes 5.
        ctx->SetS32(7, ctx->GetS32(7) + 1);
        while (true)
        {
            // Once register 7 reaches 350 without finding -1, control goes to label_L0 with
            // register 30 still 0. Entry 0 is then reused without being marked again.
            ctx->SetU64(2, (ulong)(ctx->GetS64(7) < 350L ? 1 : 0));
            bool branchCond6e384b0f = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)ctx->GetU32(7) << 2);
            if (branchCond6e384b0f)
            {
                goto label_L0;
            }
            ctx->SetS32(3, ctx->GetS32(8) + 26440);
            ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(4, -1);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            bool branchCond5ce1934d = ctx->GetU64(2) == ctx->GetU64(4);
            if (branchCond5ce1934d)
            {
                goto label_L2;
            }
            ctx->SetS32(7, ctx->GetS32(7) + 1);
        }
        // Marks the found entry as taken and makes its number the entry index in register 30.
        label_L2:
        ctx->SetS32(2, 1);
        ctx->SetU64(30, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
        // From here on, register 30 is the entry number. Register 17 (entry*4) and register 21
        // (entry*8) index the word-sized and pair-sized per-entry tables filled below.
        label_L0:
        ctx->SetS32(2, ctx->GetS32(9) + 19760);
        ctx->SetS32(17, (int)ctx->GetU32(30) << 2);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 924u));
        bool branchConda1679c12 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(21, (int)ctx->GetU32(30) << 3);
        // When the word at 5308416+19760+924 is non-zero, register 7 counts down from 348 until it
        // passes below zero, ending at -2. The loop touches no memory, and register 7 is set again
        // before its next read.
        if (!branchConda1679c12)
        {
            ctx->SetS32(7, 349);
            ctx->SetS32(7, ctx->GetS32(7) + -1);
            // Simple do-while loop detected
            bool branchCond18d4b306;
            do
            {
                branchCond18d4b306 = ctx->GetS64(7) >= 0L;
                ctx->SetS32(7, ctx->GetS32(7) + -1);
            }
            while (branchCond18d4b306);
        }
        // Calls sub_003D6990 with the frame base as first argument and 5046272+28000 as second.
        // Before each direct call, register 31 is loaded with the address that follows the call.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 3143484ul);
        ctx->SetS32(5, ctx->GetS32(5) + 28000);
        sub_003D6990(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // The words at sp+96 and sp+100 are zeroed and passed in registers 6 and 7 to
        // sub_00453198, together with the frame base and the word at object+4. They are read back
        // as integers right after the call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(0));
        ctx->SetU64(31, 3143512ul);
        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
        sub_00453198(ctx, ram);
        ctx->SetS32(3, 5308416);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
        // Both words are converted from signed integer to float and stored as a pair at
        // 5308416+8720+entry*8. For example, entry 5 writes at offsets 8760 and 8764.
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->SetS32(4, ctx->GetS32(3) + 8720);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100u));
        ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
        ctx->SetS32(3, 5373952);
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(16, ctx->GetS32(3) + 23640);
        ctx->SetS32(3, ctx->GetS32(21) + ctx->GetS32(4));
        // Register 16 becomes the entry's word slot at 5373952+23640+entry*4. It receives register
        // 2 as sub_00453198 left it, and that word is read back later as an object pointer.
        ctx->SetS32(16, ctx->GetS32(17) + ctx->GetS32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetFpuBits(0));
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        ctx->SetS32(4, ctx->GetS32(29) + 80);
        // The same raw bits from FPU register 1 fill the four words at sp+64 to sp+76. They are
        // then copied word by word to sp+48 to sp+60.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
        ctx->SetU64(31, 3143632ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12u, ctx->GetFpuBits(1));
        // sub_002C11F8 receives sp+80 in register 4. The word at sp+80 is read afterwards as a
        // pointer to a record that this routine fills in.
        sub_002C11F8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(0));
        ctx->SetS32(2, 8);
        // Builds a small block at sp+32: byte 1 at +32, halfword 0 at +34, word 0 at +36 and word
        // 8 at +40. sub_00100FD0 is then called with sp+80, 1 and 0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 8u, ctx->GetU32(2));
        ctx->SetS32(4, ctx->GetS32(29) + 80);
        ctx->SetS32(2, 1);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 32u, (byte)ctx->GetU32(2));
        ctx->SetS32(5, 1);
        ctx->SetU64(31, 3143672ul);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 34u, (ushort)ctx->GetU32(0));
        sub_00100FD0(ctx, ram);
        ctx->SetS32(3, 1);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
        // After that call, the word at sp+40 is cleared. The record pointed to by sp+80 gets, at
        // offset 0, the word at +20 of the object held in the entry's slot. It also gets a zero
        // byte at +25 and the halfword 80 at +12.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 32u, (byte)ctx->GetU32(3));
        ctx->SetS32(7, 80);
        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 34u, (ushort)ctx->GetU32(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 25u, (byte)ctx->GetU32(0));
        ctx->SetS32(4, 4849664);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 12u, (ushort)ctx->GetU32(7));
        // The call target comes from the object stored at 4849664+1832. That object's first word
        // points at a table. The table's signed halfword at +280 is added to the object pointer to
        // form register 4, and its word at +284 is the function address.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1832u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 280u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 284u));
        uint calltarget91b96dc0 = ctx->GetU32(2);
        ctx->SetU64(31, 3143748ul);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        // The target is called with register 5 pointing at the sp+32 block, register 6 holding the
        // unadjusted object and register 7 holding 80. The register 2 it returns is stored in the
        // entry's word at 5373952+25040+entry*4.
        RuntimeDispatcher.CallIndirect(calltarget91b96dc0, ctx, ram);
        ctx->SetS32(4, 5373952);
        ctx->SetS32(3, ctx->GetS32(4) + 25040);
        ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
        bool branchCond9f05f665 = ctx->GetU64(2) == ctx->GetU64(0);
        // If the key search left the address of a -1 slot at sp+104, that slot now receives the
        // entry number. The next lookup for the same key then takes the early return.
        if (!branchCond9f05f665)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(30));
        }
        ctx->SetS32(4, ctx->GetS32(29) + 80);
        ctx->SetU64(31, 3143788ul);
        ctx->SetS32(5, 2);
        // sub_002C1210 is called with sp+80 and 2. Register 2 is then set to the entry number as
        // the result.
        sub_002C1210(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(30) + ctx->GetU64(0));
        // The early return and the allocation path both end here. The restores mirror the saves at
        // entry and release the 272-byte frame.
        label_L1:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetS32(29, ctx->GetS32(29) + 272);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object in register 4, an index in register 5 and a value in register 6. The
    /// object's words at +12 and +16 are the begin and end pointers of an array of 8-byte records,
    /// whose length is (end-begin)&gt;&gt;3.
    /// </summary>
    public static void sub_002FF8A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3143840u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        // Registers 16, 17 and 18 keep the object, the value and the index across the resize call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetS32(4, ctx->GetS32(16) + 12);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        ctx->SetS32(2, ctx->GetS32(7) - ctx->GetS32(8));
        ctx->SetS32(5, ctx->GetS32(2) >> 3);
        // Signed compare: an index below the current length skips resizing, for example length 4
        // with index 2.
        ctx->SetU64(3, (ulong)(ctx->GetS64(18) < ctx->GetS64(5) ? 1 : 0));
        bool branchCond49e5ce8f = !(ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        if (!branchCond49e5ce8f)
        {
            // Otherwise the needed length is index+1. When the length is below it (unsigned
            // compare), sub_0033FAD0 is called with the address of the begin/end pair, the end
            // pointer, the shortfall, and a pointer to a zeroed 8-byte record at sp. For example,
            // length 4 with index 6 gives a shortfall of 3.
            ctx->SetS32(6, ctx->GetS32(18) + 1);
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(6) ? 1 : 0));
            bool branchCondcfb00140 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)ctx->GetU32(6) << 3);
            if (!branchCondcfb00140)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
                ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 3143940ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                sub_0033FAD0(ctx, ram);
                bool dispatchCond5e25af18 = true;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                if (dispatchCond5e25af18) goto label_L0;
            }
            // When the length is not below index+1, the end pointer at +16 is set to
            // begin+(index+1)*8. The loop below steps register 6 up to the old end in 8-byte
            // increments.
            ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(8));
            ctx->SetU64(3, ctx->GetU64(7) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetU64(2, (ulong)(ctx->GetU64(6) < ctx->GetU64(3) ? 1 : 0));
            bool branchCond260265d0 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(7, ctx->GetS32(5) - ctx->GetS32(6));
            if (!branchCond260265d0)
            {
                ctx->SetS32(6, ctx->GetS32(6) + 8);
                // Simple do-while loop detected
                bool branchCond86e3e35c;
                do
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(6) < ctx->GetU64(3) ? 1 : 0));
                    branchCond86e3e35c = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(6, ctx->GetS32(6) + 8);
                }
                while (branchCond86e3e35c);
            }
            ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(2));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
        label_L0:
        ctx->SetS32(3, (int)ctx->GetU32(18) << 3);
        ctx->SetS32(4, 2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(17));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetS32(29) + 7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetS32(2) + 7));
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
        // If begin equals end, the scan is skipped and only the restores run.
        bool branchCondb5f15fff = ctx->GetU64(3) == ctx->GetU64(9);
        if (branchCondb5f15fff)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        }
        else
        {
            ctx->SetS32(10, 1);
            // Walks every record from begin to end. Only records tagged 1 are examined; their
            // second word points at a list with its count at +4 and its item pointer array at +8.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            // Complex do-while loop detected
            while (true)
            {
                bool branchCondbfbff4d9 = !(ctx->GetU64(2) == ctx->GetU64(10));
                ctx->SetS32(8, ctx->GetS32(3) + 8);
                if (!branchCondbfbff4d9)
                {
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
                    bool branchCond36c96e95 = ctx->GetS64(2) <= 0L;
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!branchCond36c96e95)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8u));
                        // Complex do-while loop detected
                        while (true)
                        {
                            ctx->SetS32(3, (int)ctx->GetU32(6) << 2);
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                            // Each item's first word is a kind. Kinds below 4 and kinds 6 and up
                            // are passed over, while kinds 4 and 5 name a record index at +80.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 6L ? 1 : 0));
                            bool branchCond91d7c464 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 4L ? 1 : 0));
                            bool branchCondaf36e235 = ctx->GetU64(2) == ctx->GetU64(0);
                            if (!branchCond91d7c464)
                            {
                                if (!branchCondaf36e235)
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
                                    goto label_L1;
                                }
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 80u));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                                ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                                // If that record's second word equals the value just stored, the
                                // value is written at item+84. For example, with value 7 written
                                // at index 3, a kind-4 item whose +80 word is 3 gets 7 at +84.
                                bool branchCond2f222b25 = ctx->GetU64(17) == ctx->GetU64(4);
                                if (branchCond2f222b25)
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 84u, ctx->GetU32(17));
                                }
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
                        label_L1:
                            ctx->SetS32(6, ctx->GetS32(6) + 1);
                            ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(2) ? 1 : 0));
                            bool branchCondd5b759ad = ctx->GetU64(2) == ctx->GetU64(0);
                            if (branchCondd5b759ad)
                            {
                                break;
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8u));
                        }
                    }
                }
                // Register 8 holds the next record's address, set before the tag test, so both
                // paths advance by 8.
                ctx->SetU64(3, ctx->GetU64(8) + ctx->GetU64(0));
                bool branchCond4ec2913d = ctx->GetU64(3) == ctx->GetU64(9);
                if (branchCond4ec2913d)
                {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        }
        // Register 16 was already restored inside whichever branch ran. The remaining saved
        // registers and the 80-byte frame are released here.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
