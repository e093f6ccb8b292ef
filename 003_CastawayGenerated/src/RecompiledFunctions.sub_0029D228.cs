/*
 * Runs a guest routine against the register file in ctx and the guest memory in ram. It opens a
 * 0x180-byte stack frame, saves the callee registers it uses, and seeds frame slots that the
 * helpers receive pointers to. It then walks an index range whose length comes from sub_00261F98,
 * scanning 16-bit values for separators and passing each run through a chain of helpers. After
 * each run it flips a 0/1 slot at sp+0xa4, and a float comparison may end the walk early. Both
 * exits make the same descending cleanup calls and final helper calls before the saved registers
 * are reloaded and RuntimeDispatcher.OnReturn is called; register 0 is read as zero throughout, so
 * each "x + register 0" is a plain copy.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// The incoming register 4 is kept at sp+0xa0 and reloaded as a base for offsets 0xfc, 0x108,
    /// 0x11c and 0x194; each callee's result is read from register 2.
    /// </summary>
    public static unsafe void sub_0029D228(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped, so no frame is built and OnReturn is
        // not called from here.
        if (RuntimeDispatcher.CheckEntry(0x0029D228u, ctx, ram)) return;
        // 0x3f800000 is the IEEE-754 single-precision bit pattern of 1.0; it reaches FPU register
        // 0 through register 1.
        ctx->SetS32(1, unchecked((int)0x3f800000));
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // Adding the sign-extended 0xfffffe80 lowers the stack pointer in register 29 by 0x180,
        // and the epilogue adds it back; every frame offset below, 0x0 to 0x17f, lies inside this
        // block.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xfffffe80));
        // Registers 16 to 23 and 30 are saved as 128-bit values in slots 0xf0 to 0x170, and
        // register 31 as 64 bits at 0xe0; the epilogue reads the same offsets, so these slots must
        // not be reused.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000170u, ctx->GetVec(16));

        // Register 3 points at sp+0x10, and 1.0 is written at offsets 0x0, 0x4, 0x8 and 0xc from
        // it, filling sp+0x10 to sp+0x1c.
        ctx->SetS32(3, ctx->GetS32(29) + unchecked((int)0x00000010));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000160u, ctx->GetVec(17));

        ctx->SetS32(2, unchecked((int)0x004d0000));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000150u, ctx->GetVec(18));

        // 0x004d0000 plus the sign-extended 0xffffe5a0 (minus 0x1a60) gives 0x004ce5a0, stored at
        // sp+0x58 here and again before each call to sub_003448A8.
        ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0xffffe5a0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000110u, ctx->GetVec(22));

        // Register 5 points at sp+0x60, which gets 0.5 in both words; register 16 copies this
        // pointer for the first two-pass loop.
        ctx->SetS32(5, ctx->GetS32(29) + unchecked((int)0x00000060));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000140u, ctx->GetVec(19));

        ctx->SetU64(16, ctx->GetU64(5) + (ulong)ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000130u, ctx->GetVec(20));

        // Register 17 counts down from 1 and register 18, set to -1 just before the first call, is
        // its end value for the two-pass loops.
        ctx->SetS32(17, unchecked((int)0x00000001));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000120u, ctx->GetVec(21));

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000100u, ctx->GetVec(23));

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x000000f0u, ctx->GetVec(30));

        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x000000e0u, ctx->GetU64(31));

        // Zero from register 0 fills sp+0x0 and sp+0x4.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000004u, ctx->GetU32(0));

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000010u, ctx->GetFpuBits(0));

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x0000000cu, ctx->GetFpuBits(0));

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000004u, ctx->GetFpuBits(0));

        // The incoming argument is parked at sp+0xa0 because register 4 is reloaded before every
        // call below.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x000000a0u, ctx->GetU32(4));

        // 0x3f000000 is the bit pattern of 0.5, placed in FPU register 1.
        ctx->SetS32(1, unchecked((int)0x3f000000));
        ctx->SetFpuBits(1, ctx->GetU32(1));

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000008u, ctx->GetFpuBits(0));

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000060u, ctx->GetFpuBits(1));

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000058u, ctx->GetU32(2));

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000020u, ctx->GetU32(0));

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x00000004u, ctx->GetFpuBits(1));

        // The left/right load pair reads the eight bytes at sp+0x60 into register 2 whatever their
        // alignment, and the store pair writes them to sp+0x24..0x2b, copying the two 0.5 words.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x00000067u);

        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x00000060u);

        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x0000002bu);

        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x00000024u);

        // Once copied, sp+0x60 and sp+0x64 are cleared, and the same load/store pairs copy these
        // eight zero bytes to sp+0x4c..0x53.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000060u, ctx->GetU32(0));

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000064u, ctx->GetU32(0));

        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x00000067u);

        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x00000060u);

        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x00000053u);

        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x0000004cu);

        // Before each helper call, register 31 is loaded with the guest address that follows the
        // call, as the callee's return address.
        ctx->SetU64(31, (ulong)unchecked((uint)0x0029d2d8));
        ctx->SetS32(18, unchecked((int)0xffffffff));
        sub_003BD250(ctx, ram);

        // The result of sub_003BD250 becomes the first argument of sub_003BFC60, with 0x10, 0x10,
        // 0 and 0 as the others; that call's result is kept at sp+0x2c and passed to sub_003BFF60
        // at the end.
        ctx->SetU64(4, ctx->GetU64(2) + (ulong)ctx->GetU64(0));

        ctx->SetS32(5, unchecked((int)0x00000010));

        ctx->SetS32(6, unchecked((int)0x00000010));

        ctx->SetU64(7, ctx->GetU64(0) + (ulong)ctx->GetU64(0));

        ctx->SetU64(31, (ulong)unchecked((uint)0x0029d2f0));

        ctx->SetU64(8, ctx->GetU64(0) + (ulong)ctx->GetU64(0));

        sub_003BFC60(ctx, ram);

        // sp+0xc4 holds sp+0x78 and sp+0xc0 holds sp+0x68; the cleanup walks use them as exclusive
        // upper bounds. Register 22 holds sp+0x70.
        ctx->SetS32(3, ctx->GetS32(29) + unchecked((int)0x00000078));

        ctx->SetS32(4, ctx->GetS32(29) + unchecked((int)0x00000068));

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x000000c4u, ctx->GetU32(3));

        ctx->SetS32(22, ctx->GetS32(29) + unchecked((int)0x00000070));

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x000000c0u, ctx->GetU32(4));

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0000002cu, ctx->GetU32(2));

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000044u, ctx->GetU32(0));

        // The body runs twice: register 17 goes 1 to 0 (continue), then 0 to -1 (stop), so
        // sub_00261588 receives sp+0x60 and then sp+0x64 as register 16 advances by 4.
        do
        {
            ctx->SetU64(4, ctx->GetU64(16) + (ulong)ctx->GetU64(0));

            ctx->SetU64(31, (ulong)unchecked((uint)0x0029d31c));

            ctx->SetS32(17, ctx->GetS32(17) - unchecked((int)0x00000001));

            sub_00261588(ctx, ram);

            ctx->SetS32(16, ctx->GetS32(16) + unchecked((int)0x00000004));

        } while (!(ctx->GetU64(17) == ctx->GetU64(18)));

        // The same two-pass pattern applies sub_00261588 to sp+0x70 and sp+0x74; register 23
        // becomes the saved argument plus 0x11c.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000a0u));

        ctx->SetU64(16, ctx->GetU64(22) + (ulong)ctx->GetU64(0));

        ctx->SetS32(17, unchecked((int)0x00000001));

        ctx->SetS32(18, unchecked((int)0xffffffff));

        ctx->SetS32(23, ctx->GetS32(5) + unchecked((int)0x0000011c));

        do
        {
            ctx->SetU64(4, ctx->GetU64(16) + (ulong)ctx->GetU64(0));

            ctx->SetU64(31, (ulong)unchecked((uint)0x0029d34c));

            ctx->SetS32(17, ctx->GetS32(17) - unchecked((int)0x00000001));

            sub_00261588(ctx, ram);

            ctx->SetS32(16, ctx->GetS32(16) + unchecked((int)0x00000004));

        } while (!(ctx->GetU64(17) == ctx->GetU64(18)));

        ctx->SetU64(4, ctx->GetU64(23) + (ulong)ctx->GetU64(0));

        ctx->SetU64(31, (ulong)unchecked((uint)0x0029d364));

        // The toggle at sp+0xa4 starts at 0 before sub_00261F98 is called with register 23.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x000000a4u, ctx->GetU32(0));

        sub_00261F98(ctx, ram);

        // Register 16 starts at 1 and later holds the toggle's previous value; register 18, the
        // start index of the current run, starts at 0.
        ctx->SetS32(16, unchecked((int)0x00000001));

        // The result of sub_00261F98, kept at sp+0xac, is the exclusive upper bound for the scan
        // index.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x000000acu, ctx->GetU32(2));

        ctx->SetU64(18, ctx->GetU64(0) + (ulong)ctx->GetU64(0));

        // sp+0xa8 starts at -1, which the comparison block treats as not yet set.
        ctx->SetS32(2, unchecked((int)0xffffffff));

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000acu));

        // A count of zero or less skips the scanning loop and goes straight to cleanup.
        bool isEmpty = ctx->GetS64(3) <= 0;

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x000000a8u, ctx->GetU32(2));

        bool restored = false;

        if (!isEmpty)
        {
            // Pointers reused on every pass are kept in frame slots and reloaded before use: 0xb0
            // = sp+0x60, 0xcc = sp+0x90, 0xd0 = sp+0x20, 0xc8 = argument+0xfc, 0xb8 = register 23,
            // 0xbc = sp+0x70. Register 21 holds sp+0x80.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000a0u));

            ctx->SetS32(4, ctx->GetS32(29) + unchecked((int)0x00000060));

            ctx->SetS32(5, ctx->GetS32(29) + unchecked((int)0x00000090));

            ctx->SetS32(2, ctx->GetS32(29) + unchecked((int)0x00000020));

            ctx->SetS32(3, ctx->GetS32(3) + unchecked((int)0x000000fc));

            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x000000b0u, ctx->GetU32(4));

            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x000000ccu, ctx->GetU32(5));

            ctx->SetS32(21, ctx->GetS32(29) + unchecked((int)0x00000080));

            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x000000d0u, ctx->GetU32(2));

            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x000000c8u, ctx->GetU32(3));

            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x000000b8u, ctx->GetU32(23));

            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x000000bcu, ctx->GetU32(22));

            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000a4u));

            while (true)
            {
                // Register 16 is the toggle's previous value (1 on the first pass), so after the
                // shift it selects the other word of each pair; it is also kept in register 30.
                ctx->SetS32(16, (int)ctx->GetU32(16) << 2);

                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000b0u));

                ctx->SetU64(17, ctx->GetU64(18) + (ulong)ctx->GetU64(0));

                // Register 19 = sp+0x60 + 4*toggle and sp+0xb4 = sp+0x70 + 4*toggle. On the first
                // pass, toggle 0 gives register 19 = sp+0x60 and a second argument of sp+0x64.
                ctx->SetS32(2, (int)((int)ctx->GetU32(4) << 2));

                ctx->SetS32(5, ctx->GetS32(22) + ctx->GetS32(2));

                ctx->SetS32(19, ctx->GetS32(3) + ctx->GetS32(2));

                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x000000b4u, ctx->GetU32(5));

                ctx->SetU64(4, ctx->GetU64(19) + (ulong)ctx->GetU64(0));

                ctx->SetU64(31, (ulong)unchecked((uint)0x0029d3e0));

                ctx->SetS32(5, ctx->GetS32(3) + ctx->GetS32(16));

                sub_0025EB10(ctx, ram);

                ctx->SetU64(30, ctx->GetU64(16) + (ulong)ctx->GetU64(0));

                // Register 20 holds twice the start index, the byte offset of that element among
                // 16-bit values.
                ctx->SetS32(20, (int)((int)ctx->GetU32(18) << 1));

                // Scans forward from register 17 until the count at sp+0xac is reached or a
                // separator is found. Every exit reloads register 4 with register 23's value,
                // because sub_00261C50 takes it next.
                while (true)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000acu));

                    ctx->SetU64(2, (((long)ctx->GetS64(17) < (long)ctx->GetS64(4))) ? 1UL : 0UL);

                    if (ctx->GetU64(2) == (ulong)ctx->GetU64(0))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000b8u));
                        break;
                    }

                    ctx->SetU64(4, ctx->GetU64(23) + (ulong)ctx->GetU64(0));

                    ctx->SetU64(31, (ulong)unchecked((uint)0x0029d410));

                    ctx->SetU64(5, ctx->GetU64(17) + (ulong)ctx->GetU64(0));

                    // sub_0025F378 receives register 23 and the index; the 16-bit value at the
                    // address it returns is then tested.
                    sub_0025F378(ctx, ram);

                    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));

                    ctx->SetS32(2, unchecked((int)0x00000020));

                    bool isSeparator = ctx->GetU64(3) == (ulong)ctx->GetU64(2);

                    ctx->SetU64(4, ctx->GetU64(0) + (ulong)ctx->GetU64(0));

                    if (!isSeparator)
                    {
                        // One unsigned compare catches 9 to 13: subtracting 9 maps them to 0..4,
                        // below 5, while 8 becomes 0xffffffff and fails. 0x20 is matched
                        // separately above.
                        ctx->SetS32(2, unchecked((int)(ctx->GetS32(3) + unchecked((int)0xfffffff7))));

                        ctx->SetU64(2, ((ctx->GetU64(2) < (ulong)unchecked((uint)0x00000005))) ? 1UL : 0UL);

                        isSeparator = ctx->GetU64(2) != (ulong)ctx->GetU64(0);
                    }

                    if (isSeparator)
                    {
                        ctx->SetS32(4, unchecked((int)0x00000001));
                    }

                    // Register 4 is 1 only for a separator, which stops the scan; otherwise
                    // register 17 advances by one.
                    bool keepScanning = ctx->GetU64(4) == (ulong)ctx->GetU64(0);

                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000b8u));

                    if (!keepScanning)
                    {
                        break;
                    }

                    ctx->SetS32(17, ctx->GetS32(17) + unchecked((int)0x00000001));
                }

                // The run length includes the stopping index: start 0 with a separator at 4 gives
                // 4 - 0 + 1 = 5, and register 18 then becomes 5. If the count ends the scan, the
                // length reaches one past the last index.
                ctx->SetS32(16, ctx->GetS32(17) - ctx->GetS32(18));

                ctx->SetU64(31, (ulong)unchecked((uint)0x0029d448));

                ctx->SetS32(16, ctx->GetS32(16) + unchecked((int)0x00000001));

                sub_00261C50(ctx, ram);

                ctx->SetS32(18, ctx->GetS32(18) + ctx->GetS32(16));

                ctx->SetU64(6, ctx->GetU64(16) + (ulong)ctx->GetU64(0));

                // sub_002615B8 receives sp+0x80, the sub_00261C50 result plus the old start offset
                // in register 20, and the run length.
                ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(20));

                ctx->SetU64(31, (ulong)unchecked((uint)0x0029d45c));

                ctx->SetU64(4, ctx->GetU64(21) + (ulong)ctx->GetU64(0));

                sub_002615B8(ctx, ram);

                ctx->SetU64(5, ctx->GetU64(21) + (ulong)ctx->GetU64(0));

                ctx->SetU64(31, (ulong)unchecked((uint)0x0029d468));

                ctx->SetU64(4, ctx->GetU64(19) + (ulong)ctx->GetU64(0));

                // sub_00261790 receives register 19 and sp+0x80.
                sub_00261790(ctx, ram);

                ctx->SetU64(31, (ulong)unchecked((uint)0x0029d470));

                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000b8u));

                sub_00261C50(ctx, ram);

                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000ccu));

                // sub_0025EA20 receives sp+0x90 and the returned base plus twice the new start
                // index in register 18.
                ctx->SetS32(5, (int)((int)ctx->GetU32(18) << 1));

                ctx->SetU64(31, (ulong)unchecked((uint)0x0029d480));

                ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5));

                sub_0025EA20(ctx, ram);

                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000b4u));

                ctx->SetU64(31, (ulong)unchecked((uint)0x0029d48c));

                // sub_0025EB10 is called with the word chosen at sp+0xb4 and sp+0x90, then
                // sub_00261698 with sp+0x90 and 2.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000ccu));

                sub_0025EB10(ctx, ram);

                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000ccu));

                ctx->SetU64(31, (ulong)unchecked((uint)0x0029d498));

                ctx->SetS32(5, unchecked((int)0x00000002));

                sub_00261698(ctx, ram);

                ctx->SetU64(31, (ulong)unchecked((uint)0x0029d4a0));

                ctx->SetU64(4, ctx->GetU64(19) + (ulong)ctx->GetU64(0));

                sub_00261C50(ctx, ram);

                // 0x41400000 is the bit pattern of 12.0, placed in FPU register 12. sub_003045D8
                // gets sp+0x20, the stack pointer, argument+0xfc, sp+0x10, zero and the last
                // sub_00261C50 result in registers 4 to 9.
                ctx->SetS32(1, unchecked((int)0x41400000));
                ctx->SetFpuBits(12, ctx->GetU32(1));

                ctx->SetU64(5, ctx->GetU64(29) + (ulong)ctx->GetU64(0));

                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000d0u));

                ctx->SetU64(9, ctx->GetU64(2) + (ulong)ctx->GetU64(0));

                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000c8u));

                ctx->SetS32(7, ctx->GetS32(29) + unchecked((int)0x00000010));

                ctx->SetU64(31, (ulong)unchecked((uint)0x0029d4c4));

                ctx->SetU64(8, ctx->GetU64(0) + (ulong)ctx->GetU64(0));

                sub_003045D8(ctx, ram);

                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000a0u));

                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000050u));

                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000108u));

                // CompareLe sets the FPU condition when the float at argument+0x108 is less than
                // or equal to the float at sp+0x50.
                ctx->Cop1Condition = Ps2Float.CompareLe(ref ctx->F[0], ref ctx->F[1]);

                bool fits = ctx->Cop1Condition;

                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000a8u));

                // If sp+0xa8 still holds -1, the integer at sp+0x54 is stored and the walk goes
                // on. Otherwise a stored value below sp+0x54 ends the walk through the early exit.
                if (fits)
                {
                    ctx->SetS32(2, unchecked((int)0xffffffff));

                    bool unset = ctx->GetU64(3) == ctx->GetU64(2);

                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000054u));

                    if (unset)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000054u));

                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x000000a8u, ctx->GetU32(4));
                    }
                    else
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000a8u));

                        ctx->SetU64(2, (((long)ctx->GetS64(5) < (long)ctx->GetS64(2))) ? 1UL : 0UL);

                        bool notSmaller = ctx->GetU64(2) == (ulong)ctx->GetU64(0);

                        // Register 2 = sp + register 30, so the copies below read the word not
                        // chosen this pass from sp+0x60 and from sp+0x70.
                        ctx->SetS32(2, ctx->GetS32(29) + ctx->GetS32(30));

                        if (!notSmaller)
                        {
                            ctx->SetU64(4, ctx->GetU64(23) + (ulong)ctx->GetU64(0));

                            ctx->SetU64(31, (ulong)unchecked((uint)0x0029d514));

                            ctx->SetS32(5, ctx->GetS32(2) + unchecked((int)0x00000060));

                            sub_0025EB10(ctx, ram);

                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000a0u));

                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000bcu));

                            ctx->SetS32(4, ctx->GetS32(3) + unchecked((int)0x00000194));

                            // Register 16 takes the bound sp+0x78 from 0xc4 for the cleanup walk
                            // after sub_0025EB10 runs on argument+0x194.
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000c4u));

                            ctx->SetU64(31, (ulong)unchecked((uint)0x0029d52c));

                            ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(30));

                            sub_0025EB10(ctx, ram);

                            ctx->SetU64(4, ctx->GetU64(21) + (ulong)ctx->GetU64(0));

                            ctx->SetU64(31, (ulong)unchecked((uint)0x0029d538));

                            ctx->SetS32(5, unchecked((int)0x00000002));

                            sub_00261698(ctx, ram);

                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000bcu));

                            // Cleanup walks down from the word below the bound to register 22,
                            // calling sub_00261698 with zero. With sp+0x78 it calls sp+0x74 then
                            // sp+0x70, the reverse of the setup order. Equality is tested before
                            // each decrement, so the address equal to register 22 is the last one
                            // passed.
                            if (ctx->GetU64(3) == ctx->GetU64(16))
                            {
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000c0u));
                            }
                            else
                            {
                                ctx->SetS32(16, ctx->GetS32(16) + unchecked((int)0xfffffffc));

                                bool more;
                                do
                                {
                                    ctx->SetU64(5, ctx->GetU64(0) + (ulong)ctx->GetU64(0));

                                    ctx->SetU64(31, (ulong)unchecked((uint)0x0029d554));

                                    ctx->SetU64(4, ctx->GetU64(16) + (ulong)ctx->GetU64(0));

                                    sub_00261698(ctx, ram);

                                    more = !(ctx->GetU64(22) == ctx->GetU64(16));

                                    ctx->SetS32(16, ctx->GetS32(16) + unchecked((int)0xfffffffc));

                                } while (more);

                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000c0u));
                            }

                            ctx->SetS32(4, ctx->GetS32(29) + unchecked((int)0x00000060));

                            // The same descending walk from sp+0x68 covers sp+0x64 then sp+0x60.
                            // Register 3 is set to 0x004d0000 on both paths so the next step can
                            // rebuild 0x004ce5a0.
                            bool atStart = ctx->GetU64(4) == (ulong)ctx->GetU64(16);

                            ctx->SetS32(3, unchecked((int)0x004d0000));

                            if (!atStart)
                            {
                                ctx->SetS32(16, ctx->GetS32(16) + unchecked((int)0xfffffffc));

                                bool more;
                                do
                                {
                                    ctx->SetU64(5, ctx->GetU64(0) + (ulong)ctx->GetU64(0));

                                    ctx->SetU64(31, (ulong)unchecked((uint)0x0029d584));

                                    ctx->SetU64(4, ctx->GetU64(16) + (ulong)ctx->GetU64(0));

                                    sub_00261698(ctx, ram);

                                    ctx->SetS32(5, ctx->GetS32(29) + unchecked((int)0x00000060));

                                    more = !(ctx->GetU64(5) == ctx->GetU64(16));

                                    ctx->SetS32(16, ctx->GetS32(16) + unchecked((int)0xfffffffc));

                                } while (more);

                                ctx->SetS32(3, unchecked((int)0x004d0000));
                            }

                            ctx->SetS32(4, ctx->GetS32(29) + unchecked((int)0x00000020));

                            ctx->SetS32(2, ctx->GetS32(3) + unchecked((int)0xffffe5a0));

                            ctx->SetU64(31, (ulong)unchecked((uint)0x0029d5a4));

                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000058u, ctx->GetU32(2));

                            // sub_003448A8 is called with sp+0x20. The next sub_003BD250 result
                            // and the value kept at sp+0x2c become the two arguments of
                            // sub_003BFF60.
                            sub_003448A8(ctx, ram);

                            ctx->SetU64(31, (ulong)unchecked((uint)0x0029d5ac));

                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0000002cu));

                            sub_003BD250(ctx, ram);

                            ctx->SetU64(4, ctx->GetU64(2) + (ulong)ctx->GetU64(0));

                            ctx->SetU64(31, (ulong)unchecked((uint)0x0029d5b8));

                            ctx->SetU64(5, ctx->GetU64(16) + (ulong)ctx->GetU64(0));

                            sub_003BFF60(ctx, ram);

                            // Register 16 is restored here because this path leaves with restored
                            // set and skips the matching tail; the common epilogue restores the
                            // rest.
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000170u));

                            restored = true;
                            break;
                        }
                    }
                }

                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000a4u));

                ctx->SetS32(2, unchecked((int)0x00000001));

                ctx->SetS32(5, unchecked((int)0x00000002));

                ctx->SetU64(4, ctx->GetU64(16) + (ulong)ctx->GetU64(0));

                // Computes 1 - toggle, so 0 becomes 1 and 1 becomes 0; register 16 keeps the old
                // value for the next pass.
                ctx->SetS32(4, ctx->GetS32(2) - ctx->GetS32(4));

                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x000000a4u, ctx->GetU32(4));

                ctx->SetU64(31, (ulong)unchecked((uint)0x0029d5e0));

                ctx->SetU64(4, ctx->GetU64(21) + (ulong)ctx->GetU64(0));

                // sub_00261698 is called on sp+0x80 with 2 after every run.
                sub_00261698(ctx, ram);

                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000acu));

                // The walk continues while the next start index in register 18 is below the count,
                // and the new toggle is reloaded into register 4.
                ctx->SetU64(2, (((long)ctx->GetS64(18) < (long)ctx->GetS64(5))) ? 1UL : 0UL);

                if (ctx->GetU64(2) == (ulong)ctx->GetU64(0))
                {
                    break;
                }

                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000a4u));
            }
        }

        // Reached when the count is zero or less, or when the range ends without an early exit;
        // performs the same cleanup and final calls as that exit.
        if (!restored)
        {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000c4u));

            if (ctx->GetU64(22) == ctx->GetU64(16))
            {
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000c0u));
            }
            else
            {
                ctx->SetS32(16, ctx->GetS32(16) + unchecked((int)0xfffffffc));

                bool more;
                do
                {
                    ctx->SetU64(5, ctx->GetU64(0) + (ulong)ctx->GetU64(0));

                    ctx->SetU64(31, (ulong)unchecked((uint)0x0029d60c));

                    ctx->SetU64(4, ctx->GetU64(16) + (ulong)ctx->GetU64(0));

                    sub_00261698(ctx, ram);

                    more = !(ctx->GetU64(22) == ctx->GetU64(16));

                    ctx->SetS32(16, ctx->GetS32(16) + unchecked((int)0xfffffffc));

                } while (more);

                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000c0u));
            }

            ctx->SetS32(2, ctx->GetS32(29) + unchecked((int)0x00000060));

            bool atStart = ctx->GetU64(2) == (ulong)ctx->GetU64(16);

            // Register 4 is set to 0x004d0000 on both paths to rebuild 0x004ce5a0 below.
            ctx->SetS32(4, unchecked((int)0x004d0000));

            if (!atStart)
            {
                ctx->SetS32(16, ctx->GetS32(16) + unchecked((int)0xfffffffc));

                bool more;
                do
                {
                    ctx->SetU64(5, ctx->GetU64(0) + (ulong)ctx->GetU64(0));

                    ctx->SetU64(31, (ulong)unchecked((uint)0x0029d63c));

                    ctx->SetU64(4, ctx->GetU64(16) + (ulong)ctx->GetU64(0));

                    sub_00261698(ctx, ram);

                    ctx->SetS32(3, ctx->GetS32(29) + unchecked((int)0x00000060));

                    more = !(ctx->GetU64(3) == ctx->GetU64(16));

                    ctx->SetS32(16, ctx->GetS32(16) + unchecked((int)0xfffffffc));

                } while (more);

                ctx->SetS32(4, unchecked((int)0x004d0000));
            }

            ctx->SetS32(2, ctx->GetS32(4) + unchecked((int)0xffffe5a0));

            ctx->SetS32(4, ctx->GetS32(29) + unchecked((int)0x00000020));

            ctx->SetU64(31, (ulong)unchecked((uint)0x0029d65c));

            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000058u, ctx->GetU32(2));

            sub_003448A8(ctx, ram);

            ctx->SetU64(31, (ulong)unchecked((uint)0x0029d664));

            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0000002cu));

            sub_003BD250(ctx, ram);

            ctx->SetU64(4, ctx->GetU64(2) + (ulong)ctx->GetU64(0));

            ctx->SetU64(31, (ulong)unchecked((uint)0x0029d670));

            ctx->SetU64(5, ctx->GetU64(16) + (ulong)ctx->GetU64(0));

            sub_003BFF60(ctx, ram);

            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000170u));
        }

        // Reloads the registers saved at entry; register 16 has already been restored on each path
        // above.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000160u));

        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000150u));

        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000140u));

        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000130u));

        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000120u));

        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000110u));

        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000100u));

        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000f0u));

        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x000000e0u));

        // Releases the 0x180-byte frame and passes register 31, reloaded from sp+0xe0, to OnReturn
        // as the address to continue at.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0x00000180));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
