/*
 * Runs one guest routine on a shared register context and emulated RAM, using the object pointer
 * passed in register 4 throughout. It first scans indices from 0 up to the count at offset 0x1b8,
 * calling sub_002BDA00 for each one. It stores the first index that gets a nonzero reply in offset
 * 0x1bc while that field still reads -1, and if the field ends at -1 it is set to 0. It then calls
 * sub_002A8DE0 and drives a sub-object at offset 0x130, passing one word per index from the table
 * at 0x00499808 and filling a word array at offset 0x170. Registers 16–23 and the return address
 * are saved in a 144-byte stack frame on entry and restored before OnReturn.
 */
namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_002A8C40(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            // When the dispatcher returns true for this entry address, the whole body is skipped,
            // so no frame is pushed and nothing below runs.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x002A8C40u, ctx, ram)) return;
            // Pushes a 144-byte frame: offsets 0x10–0x80 hold the eight 128-bit registers 16–23
            // and offset 0 holds register 31, and the epilogue reads them back from the same
            // offsets.
            ctx->SetS32(29, ctx->GetS32(29) + -144);
            ctx->SetS32(2, -1);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70, ctx->GetVec(17));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80, ctx->GetVec(16));
            // Register 17 keeps the incoming object pointer for the whole routine, and every field
            // offset below (0x1b8, 0x1bc, 0x130, 0x170) is relative to it.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60, ctx->GetVec(18));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetVec(19));
            // Register 16 starts at 0 and serves as the index for the first loop.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(20));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(21));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(22));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(23));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0, ctx->GetU64(31));
            // Before each call, register 31 is loaded with the guest address just after that call,
            // as a jump-and-link would do.
            ctx->SetU64(31, 2788476L); // 0x002a8c7c
            // Marks offset 0x1bc as unset (-1) before sub_002BDAF8 runs, because the scan below
            // fills it only while it still reads -1.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x1bc, ctx->GetU32(2));
            sub_002BDAF8(ctx, ram);
            ctx->SetS32(2, (int) Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x1b8));
            // With a count of zero or less the scan is skipped, but register 3 is still loaded so
            // the -1 check below applies.
            if (!(ctx->GetS64(2) > 0L))
            {
                ctx->SetS32(3, (int) Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x1bc));
            }
            else
            {
                // Register 18 holds the -1 marker that 0x1bc is compared against.
                ctx->SetS32(18, -1);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                bool b;
            do
            {
                    ctx->SetU64(31, 2788504L); // 0x002a8c98
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_002BDA00(ctx, ram);
                    // A zero return from sub_002BDA00(object, index) rejects the index. For
                    // example, with a count of 3 and returns 0, 5, 7, index 1 is stored and index
                    // 2 leaves it unchanged.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int) Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x1b8));
                    }
                    else
                    {
                        ctx->SetS32(2, (int) Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x1bc));
                        if (ctx->GetU64(2) == ctx->GetU64(18))
                        {
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x1bc, ctx->GetU32(16));
                        }

                        ctx->SetS32(2, (int) Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x1b8));
                    }

                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    // The count is re-read from 0x1b8 on each pass, so the loop bound follows any
                    // change a callee makes, and the comparison is signed.
                    ctx->SetU64(2, (ulong) (ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                    b = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            }
            while (b);
                ctx->SetS32(3, (int) Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x1bc));
            }

            ctx->SetS32(2, -1);
            // An index field still at -1 after the scan is replaced by 0, so when no index is
            // accepted the routine falls back to index 0.
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x1bc, ctx->GetU32(0));
            }

            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2788572L); // 0x002a8cdc
            // Register 16 is set to the sub-object at object+0x130 and copied into register 19
            // after sub_002A8DE0 returns. Register 19 is the first argument of every call that
            // follows.
            ctx->SetS32(16, ctx->GetS32(17) + 0x130);
            sub_002A8DE0(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2788584L); // 0x002a8ce8
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0027D850(ctx, ram);
            ctx->SetS32(2, (int) Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x1b8));
            bool c = ctx->GetS64(2) <= 0L;
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (!c)
            {
                // Sets up the second loop. Register 20 walks a word table starting at 0x00499808
                // and register 18 walks the word array at object+0x170, both by 4 per index, while
                // register 23 holds the constant 1.
                ctx->SetS32(2, 4849664); // 0x004a0000
                ctx->SetS32(23, 1);
                ctx->SetS32(20, ctx->GetS32(2) + -26616); // 0x00499808
                ctx->SetS32(22, 5046272); // 0x004d0000
                ctx->SetS32(21, 5046272); // 0x004d0000
                ctx->SetS32(18, ctx->GetS32(17) + 0x170);
                bool e;
            do
            {
                    // The table word for the current index becomes the second argument to
                    // sub_0027DA00 on the sub-object.
                    ctx->SetS32(5, (int) Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                    ctx->SetU64(31, 2788636L); // 0x002a8d1c
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_0027DA00(ctx, ram);
                    ctx->SetS32(2, (int) Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x1bc));
                    bool skipTail = false;
                    // Every index other than the one in 0x1bc gets 0 in its array slot and then
                    // takes the tail call with 0x004ca888.
                    if (!(ctx->GetU64(2) == ctx->GetU64(16)))
                    {
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
                    }
                else
                    {
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 2788660L); // 0x002a8d34
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_002BDA00(ctx, ram);
                        // For the selected index, sub_002BDA00 is called again, and a nonzero
                        // return writes 1 to the slot and calls sub_0027E2C0 with 0x004ca880.
                        bool d = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        if (!d)
                        {
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(23));
                            ctx->SetU64(31, 2788680L); // 0x002a8d48
                            ctx->SetS32(5, ctx->GetS32(22) + -22400); // 0x004ca880
                            sub_0027E2C0(ctx, ram);
                        }

                        // 0x1bc is read again after the calls above. If it still names this index,
                        // the tail call is skipped; otherwise the slot is cleared and the tail
                        // runs as for any other index.
                        ctx->SetS32(2, (int) Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x1bc));
                        if (ctx->GetU64(2) == ctx->GetU64(16))
                        {
                            ctx->SetS32(2, (int) Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x1b8));
                            skipTail = true;
                        }
                        else
                        {
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
                        }
                    }

                    if (!skipTail)
                    {
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(31, 2788708L); // 0x002a8d64
                        ctx->SetS32(5, ctx->GetS32(21) + -22392); // 0x004ca888
                        sub_0027E2C0(ctx, ram);
                        ctx->SetS32(2, (int) Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x1b8));
                    }

                    // The index and both pointers advance together, so slot i and table word i
                    // stay aligned. For example, index 2 uses object+0x178 and table address
                    // 0x00499810.
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetS32(18, ctx->GetS32(18) + 4);
                    ctx->SetU64(2, (ulong) (ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                    e = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(20, ctx->GetS32(20) + 4);
            }
            while (e);
            }

            // After the loop the sub-object gets a fixed sequence: sub_0027D910, sub_0027D850,
            // sub_0027DA00 with 0x004cc538, sub_0027E5C8 with 0x004ca8b0, and sub_0027D910 again.
            // This sequence runs even when the count is zero.
            ctx->SetU64(31, 2788740L); // 0x002a8d84
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_0027D910(ctx, ram);
            ctx->SetU64(31, 2788748L); // 0x002a8d8c
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_0027D850(ctx, ram);
            ctx->SetS32(5, 5046272); // 0x004d0000
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 2788764L); // 0x002a8d9c
            ctx->SetS32(5, ctx->GetS32(5) + -15048); // 0x004cc538
            sub_0027DA00(ctx, ram);
            ctx->SetS32(5, 5046272); // 0x004d0000
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 2788780L); // 0x002a8dac
            ctx->SetS32(5, ctx->GetS32(5) + -22352); // 0x004ca8b0
            sub_0027E5C8(ctx, ram);
            ctx->SetU64(31, 2788788L); // 0x002a8db4
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_0027D910(ctx, ram);
            // Restores registers 16–23 and 31 from the frame offsets used in the prologue, then
            // pops 144 bytes and hands the restored return address to OnReturn.
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80));
            ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70));
            ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60));
            ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50));
            ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));
            ctx->SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
            ctx->SetVec(22, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
            ctx->SetVec(23, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
            ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0));
            ctx->SetS32(29, ctx->GetS32(29) + 144);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
