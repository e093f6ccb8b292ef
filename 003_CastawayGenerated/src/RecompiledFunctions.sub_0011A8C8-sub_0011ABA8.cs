/*
 * Runs three guest routines against a CpuContext register file and a guest RAM block; each one
 * enters through RuntimeDispatcher.CheckEntry and leaves through RuntimeDispatcher.OnReturn with
 * the return address taken from register 31. The first two have the same shape. After null checks
 * on their first two arguments, they make sure a shared global word at base+0x1ee4 holds a value,
 * creating it with sub_003C03B0 and sub_0011A6B8 when it is zero, and pass that value to
 * sub_00124808. They then loop over 64-byte steps starting 128 bytes into the buffer given in
 * register 8, building a stack block with sub_00118848 and handing each step's address to
 * sub_003F0148. The third routine clears and sets a fixed range of fields in the object from
 * register 4, calls sub_003DB680 on it, and returns that same pointer in register 2.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object in register 4, a second value in register 5 that is only tested against
    /// zero, and a buffer pointer in register 8. The second argument of sub_00124808 comes from
    /// object offset 0x3c0, and the loop limit is read through offset 0x2ec. Each pass gets two
    /// float results from sub_00197398 and sub_001973A8 on the object before calling sub_00118848.
    /// </summary>
    public static void sub_0011A8C8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, including the frame set-up, so
        // nothing is pushed or restored on that path.
        if (RuntimeDispatcher.CheckEntry(0x0011a8c8, ctx, ram))
        {
            return;
        }
        // Reserves a 224-byte frame. Offsets 0x60–0xcf hold seven saved 128-bit registers, 0x50
        // holds the return address, and 0xd0 and 0xd8 hold the two saved float registers. The low
        // area from 0x00 is scratch space for the loop's call arguments.
        ctx->SetS32(29, ctx->GetS32(29) + -224);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xa0, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80, ctx->GetVec(20));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); // move $s2, $a0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xc0, ctx->GetVec(16));
        // Register 20 keeps the buffer pointer from register 8 only until the record cursor in
        // register 17 is derived from it; inside the loop it is reused for a stack address.
        ctx->SetU64(20, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xb0, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xd8, ctx->GetFpuBits(21));
        bool t0 = ctx->GetU64(18) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xd0, ctx->GetFpuBits(20));
        // A zero object pointer, or a zero in register 5 on the next check, jumps straight to the
        // shared epilogue with no calls made.
        if (!t0)
        {
            bool t1 = ctx->GetU64(5) == ctx->GetU64(0);
            // Register 17 is a base used with offset 0x1ee4 to reach the shared global word;
            // sub_0011AA38 reads and fills that same word.
            ctx->SetS32(17, 4784128);
            if (!t1)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x1ee4));
                // The word is read into register 2 for the test and again into register 4 as the
                // argument for sub_00124808, so the non-zero path needs no reload.
                bool t2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x1ee4));
                // Zero means the shared value does not exist yet. sub_003C03B0 is called with 28,
                // and its result is kept in register 16. That result is passed to sub_0011A6B8,
                // stored into the global word and reloaded as the argument, so later calls take
                // the non-zero path.
                if (!t2)
                {
                    // jal 0x3c03b0
                    ctx->SetU64(31, 0x11a91cUL);
                    ctx->SetS32(4, 28);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    // jal 0x11a6b8
                    ctx->SetU64(31, 0x11a928UL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0011A6B8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x1ee4, ctx->GetU32(16));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x1ee4));
                }
                // jal 0x124808
                ctx->SetU64(31, 0x11a938UL);
                // The second argument to sub_00124808 is the word at object offset 0x3c0. Its
                // result is kept in register 22 and becomes the first argument of every
                // sub_00118848 call in the loop.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x3c0));
                sub_00124808(ctx, ram);
                ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
                // The loop limit in register 21 is the word at offset 24 of the structure pointed
                // to by object offset 0x2ec, or zero when that pointer is null, which then skips
                // the loop.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x2ec));
                bool t9 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                if (!t9)
                {
                    ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24));
                }
                // The counter starts at 2, and the loop runs only while it is below the limit in
                // an unsigned compare. With a limit of 5 the counter takes 3, 4 and 5, giving
                // three passes; any limit of 2 or less gives none.
                ctx->SetS32(19, 2);
                ctx->SetU64(2, (ulong)(ctx->GetU64(19) < ctx->GetU64(21) ? 1 : 0));
                bool t3 = ctx->GetU64(2) == ctx->GetU64(0);
                // The record cursor starts 128 bytes into the buffer and advances 64 bytes per
                // pass, so with three passes sub_003F0148 sees buffer+128, +192 and +256.
                ctx->SetS32(17, ctx->GetS32(20) + 128);
                if (!t3)
                {
                    // This bit pattern is placed in float register 21. It is then used as the
                    // third float argument of sub_00118848, as the three words stored at stack+64,
                    // +68 and +72, and as the float argument of sub_003F0148.
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(21, ctx->GetU32(1));
                    // Register 16 addresses a six-byte field at stack+40 that is cleared on every
                    // pass, and register 20 now addresses the twelve-byte block at stack+64.
                    ctx->SetS32(16, ctx->GetS32(29) + 40);
                    ctx->SetS32(20, ctx->GetS32(29) + 64);
                    // Byte 0 of the field is cleared here before the first pass and again at the
                    // bottom before each later pass; bytes 1–5 are cleared inside the loop body.
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 40, (byte)ctx->GetU32(0));
                    while (true)
                    {
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 1, (byte)ctx->GetU32(0));
                        ctx->SetS32(19, ctx->GetS32(19) + 1);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 2, (byte)ctx->GetU32(0));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 3, (byte)ctx->GetU32(0));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 4, (byte)ctx->GetU32(0));
                        // jal 0x197398
                        ctx->SetU64(31, 0x11a990UL);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 5, (byte)ctx->GetU32(0));
                        // Both float calls take the object in register 4. The first result is
                        // copied to float register 20 because the second call returns in float
                        // register 0 as well.
                        sub_00197398(ctx, ram);
                        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                        // jal 0x1973a8
                        ctx->SetU64(31, 0x11a99cUL);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_001973A8(ctx, ram);
                        ctx->SetS32(6, ctx->GetS32(29) + 16);
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        // sub_00118848 receives the register-22 value, the frame base in register
                        // 5 and the frame base plus 16 in register 6. Its float arguments 12, 13
                        // and 14 hold the first result, the second result and the register-21
                        // value.
                        ctx->SetFpuBits(13, ctx->GetFpuBits(0));
                        ctx->SetFpuBits(14, ctx->GetFpuBits(21));
                        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                        // jal 0x118848
                        ctx->SetU64(31, 0x11a9b8UL);
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        sub_00118848(ctx, ram);
                        // Three copies of the register-21 float are written to stack+72, +68 and
                        // +64 before being copied into the block that sub_003F0148 reads.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 8, ctx->GetFpuBits(21));
                        // Register 4 takes the current record before register 17 advances by 64,
                        // so sub_003F0148 sees this pass's record and the next pass sees the
                        // following one.
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4, ctx->GetFpuBits(21));
                        ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(21));
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        // The left/right load and store pairs move eight bytes from stack+64 to
                        // stack+28 without needing eight-byte alignment, and the plain word move
                        // carries the last four bytes, giving a twelve-byte copy into
                        // stack+28..39.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 35);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 28);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(3));
                        ctx->SetS32(17, ctx->GetS32(17) + 64);
                        // Bit 0 of the word at stack+60 is set and written back before
                        // sub_003F0148 runs with the current record in register 4 and the frame
                        // base in register 5.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60));
                        ctx->SetU64(2, ctx->GetU64(2) | 1UL);
                        // jal 0x3f0148
                        ctx->SetU64(31, 0x11a9fcUL);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60, ctx->GetU32(2));
                        sub_003F0148(ctx, ram);
                        // After the call the counter is compared with the limit again; if it is
                        // still below, byte 0 of the field is cleared and another pass starts,
                        // otherwise the loop ends.
                        ctx->SetU64(2, (ulong)(ctx->GetU64(19) < ctx->GetU64(21) ? 1 : 0));
                        bool t5 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        if (t5)
                        {
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 40, (byte)ctx->GetU32(0));
                            continue;
                        }
                        break;
                    }
                }
            }
        }
        // Every path reaches this epilogue, including both null exits. It restores registers from
        // the same offsets used in the prologue before freeing the 224 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xc0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xb0));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xa0));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x50));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0xd8));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0xd0));
        ctx->SetS32(29, ctx->GetS32(29) + 224);
        // Control returns through the dispatcher using the restored return address in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Keeps the object in register 17 and the register-8 buffer in register 22. Here the second
    /// argument for sub_00124808 comes from an indirect call found through the object's first word,
    /// and the loop limit is read through offset 0x3c8. All three float arguments of sub_00118848
    /// are one fixed value.
    /// </summary>
    public static void sub_0011AA38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0011aa38, ctx, ram))
        {
            return;
        }
        // Also reserves 224 bytes but saves only float register 20, at 0xd0, since float register
        // 21 is not used.
        ctx->SetS32(29, ctx->GetS32(29) + -224);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xb0, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60, ctx->GetVec(22));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // move $s1, $a0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xc0, ctx->GetVec(16));
        ctx->SetU64(22, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xa0, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetU64(31));
        bool v1 = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xd0, ctx->GetFpuBits(20));
        if (!v1)
        {
            bool v1_2 = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(18, 4784128);
            if (!v1_2)
            {
                // Both branches end with register 3 holding the object's first word; the zero
                // branch first creates and stores the shared global value exactly as sub_0011A8C8
                // does.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1ee4));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                }
                else
                {
                    // jal 0x3c03b0
                    ctx->SetU64(31, 0x11aa88UL);
                    ctx->SetS32(4, 28);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    // jal 0x11a6b8
                    ctx->SetU64(31, 0x11aa94UL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0011A6B8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x1ee4, ctx->GetU32(16));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                }
                // The global word is reloaded into register 16 after either branch, so it is valid
                // as the first argument of sub_00124808 once the indirect call returns.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1ee4));
                // From the table at register 3, the signed 16-bit value at +440 is added to the
                // object pointer to form register 4, and the word at +444 is the call target. For
                // example, an adjustment of -8 on an object at 0x1000 passes 0x0FF8.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 440));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 444));
                uint branchTarget = ctx->GetU32(2);
                // jalr $v0
                ctx->SetU64(31, 0x11aab0UL);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                // The indirect call's result in register 2 becomes the second argument of
                // sub_00124808, whose result is kept in register 21 as the first argument for
                // sub_00118848 in the loop.
                RuntimeDispatcher.CallIndirect(branchTarget, ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // jal 0x124808
                ctx->SetU64(31, 0x11aabcUL);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00124808(ctx, ram);
                // The limit in register 20 is the word at offset 24 of the structure pointed to by
                // object offset 0x3c8, or zero if that pointer is null. Register 17 still holds
                // the object here and becomes the record cursor right after.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x3c8));
                ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                bool t9 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                if (!t9)
                {
                    ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24));
                }
                ctx->SetS32(19, 2);
                ctx->SetU64(2, (ulong)(ctx->GetU64(19) < ctx->GetU64(20) ? 1 : 0));
                bool t2 = ctx->GetU64(2) == ctx->GetU64(0);
                // The cursor starts at buffer+128 and moves 64 bytes per pass, and the counter
                // runs from 2 as in sub_0011A8C8, so a limit of n above 2 gives n−2 passes.
                ctx->SetS32(17, ctx->GetS32(22) + 128);
                if (!t2)
                {
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(20, ctx->GetU32(1));
                    ctx->SetS32(16, ctx->GetS32(29) + 40);
                    ctx->SetS32(18, ctx->GetS32(29) + 64);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 40, (byte)ctx->GetU32(0));
                    while (true)
                    {
                        // No per-pass float calls are made: floats 12, 13 and 14 all receive the
                        // fixed value in float register 20 before sub_00118848.
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetS32(6, ctx->GetS32(29) + 16);
                        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                        ctx->SetFpuBits(13, ctx->GetFpuBits(20));
                        ctx->SetFpuBits(14, ctx->GetFpuBits(20));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 1, (byte)ctx->GetU32(0));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 2, (byte)ctx->GetU32(0));
                        ctx->SetS32(19, ctx->GetS32(19) + 1);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 3, (byte)ctx->GetU32(0));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 4, (byte)ctx->GetU32(0));
                        // jal 0x118848
                        ctx->SetU64(31, 0x11ab2cUL);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 5, (byte)ctx->GetU32(0));
                        sub_00118848(ctx, ram);
                        // The rest of the pass matches sub_0011A8C8. Three copies go to stack+64,
                        // twelve bytes are copied to stack+28, bit 0 is set at stack+60, and then
                        // sub_003F0148 runs on the current record.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetFpuBits(20));
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetFpuBits(20));
                        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(20));
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 35);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 28);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(3));
                        ctx->SetS32(17, ctx->GetS32(17) + 64);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60));
                        ctx->SetU64(2, ctx->GetU64(2) | 1UL);
                        // jal 0x3f0148
                        ctx->SetU64(31, 0x11ab70UL);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60, ctx->GetU32(2));
                        sub_003F0148(ctx, ram);
                        ctx->SetU64(2, (ulong)(ctx->GetU64(19) < ctx->GetU64(20) ? 1 : 0));
                        bool t5 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        if (t5)
                        {
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 40, (byte)ctx->GetU32(0));
                            continue;
                        }
                        break;
                    }
                }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xc0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xb0));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xa0));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x50));
        // Only float register 20 is restored, matching the single float save in the prologue.
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0xd0));
        ctx->SetS32(29, ctx->GetS32(29) + 224);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets and clears fields of the object in register 4, calls sub_003DB680 on it, and returns
    /// the same pointer in register 2.
    /// </summary>
    public static void sub_0011ABA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0011abA8, ctx, ram))
        {
            return;
        }
        // The 32-byte frame holds the return address at +0 and saved register 16 at +0x10.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // lui $v0, 0x004b
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(16));
        // addiu $v0, $v0, -30472
        ctx->SetS32(2, ctx->GetS32(2) + -30472);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move $s0, $a0
        // The value stored at object offset 0x2c0 is 0x4B0000 plus −30472, which is 0x4A88F8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x2c0, ctx->GetU32(2));
        ctx->SetS32(3, 2);
        ctx->SetS32(2, -1);
        // Decrement loop for $v1
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        {
            bool branch;
            // Register 3 counts down from 1 until it equals the −1 in register 2. The body runs
            // for 1, 0 and −1, three passes, and leaves register 3 at −2 without touching memory.
            do
            {
                branch = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetS32(3, ctx->GetS32(3) + -1);
            } while (branch);
        }
        // The next two loops repeat the same three-pass count on register 2 against −1 in register
        // 3, each ending at −2. Register 5 is set between them to the object plus 668, which is
        // 0x29c.
        ctx->SetS32(2, 2);
        // addiu $a1, $s0, 668
        ctx->SetS32(5, ctx->GetS32(16) + 668);
        ctx->SetS32(3, -1);
        // Decrement loop for $v0
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        {
            bool branch;
            do
            {
                branch = !(ctx->GetU64(2) == ctx->GetU64(3));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
            } while (branch);
        }
        ctx->SetS32(2, 2);
        ctx->SetS32(3, -1);
        // Decrement loop for $v0 (again)
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        {
            bool branch;
            do
            {
                branch = !(ctx->GetU64(2) == ctx->GetU64(3));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
            } while (branch);
        }
        // Together with the writes through register 5 at +4 and +8, which land on 0x2a0 and 0x2a4,
        // these stores zero every word from offset 0x294 through 0x2bc, eleven words.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x294, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move $a0, $s0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x298, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x29c, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x2a8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x2ac, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x2b0, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x2b4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x2b8, ctx->GetU32(0));
        // jal 0x3db680
        ctx->SetU64(31, 0x11ac6cUL);
        // The last zero at 0x2bc is stored before sub_003DB680 runs, so the whole range is clear
        // when that call sees the object in register 4.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x2bc, ctx->GetU32(0));
        sub_003DB680(ctx, ram);
        // Register 2 is set to the object pointer, which is the routine's return value.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // Offsets 0x280, 0x284 and 0x288 are cleared only after sub_003DB680 returns, so any value
        // it leaves there is replaced with zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x280, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x284, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x288, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
