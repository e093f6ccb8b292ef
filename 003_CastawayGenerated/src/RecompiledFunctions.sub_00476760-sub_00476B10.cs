/*
 * Four routines (sub_00476760, sub_004768C0, sub_00476980, sub_00476B10) follow one pattern. Each
 * needs a nonzero word at 5946304+36, or it returns -100. Each then calls sub_004825B0 with the
 * word at 4849664+19476, and a negative result returns -200. Otherwise it writes its arguments
 * into a parameter area near 5946432 and submits it through sub_00485C18 with 2, 3, 4 or 5 in
 * register 5. On success that same value is stored at 4849664+19472 and 0 is returned; on failure
 * sub_00482580 gets the word from 19476 and -91 is returned.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in registers 4 to 7 and the result leaves in register 2. Register 6 points
    /// to a zero-terminated byte run, which is copied into a 1024-byte buffer at 5946500. Before it
    /// sits a 20-byte header at 5946480 holding registers 4, 5 and 7 at offsets 0, 4 and 8.
    /// </summary>
    public static void sub_00476760(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this address, the whole body is skipped, including the
        // stack adjustment and OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x0047_6760u, ctx, ram)) return;
        // Reserves a 144-byte frame on the stack held in register 29. Registers 16 to 22 and 31
        // are saved there so the calls below cannot lose them, and the same offsets are read back
        // in the epilogue.
        ctx->SetS32(29, (ctx->GetS32(29) + -144));
        ctx->SetS32(2, (5963776));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetU64(22));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetU64(21));
        // 5963776 - 17472 = 5946304. Its word at offset 36 gates the request, and the block is
        // later passed to sub_00485C18 in register 4.
        ctx->SetS32(22, (ctx->GetS32(2) + -17472));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetU64(20));
        // The incoming arguments move into saved registers (5 to 21, 4 to 20, 7 to 19, 6 to 17)
        // because registers 4 to 7 are reloaded for each call.
        ctx->SetU64(21, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetU64(19));
        ctx->SetU64(20, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU64(17));
        ctx->SetU64(19, (ctx->GetU64(7) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetU64(18));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(16));
        ctx->SetS32(2, ((int)(uint)((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22) + 36u))))));
        // A zero word at 5946304+36 makes the routine return -100 without calling anything.
        bool ready = !((ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetU64(17, (ctx->GetU64(6) + ctx->GetU64(0)));

        if (!ready)
        {
            ctx->SetS32(2, -100);
        }
        else
        {
            ctx->SetS32(18, (4849664));
            // Register 31 is loaded with a resume address before each call, the same register this
            // method itself hands to OnReturn when it ends.
            ctx->SetU64(31, 4679608ul);
            // The word at 4849664+19476 goes to sub_004825B0 here and to sub_00482580 on both
            // later failure paths (-210 and -91).
            ctx->SetS32(4, ((int)(uint)((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 19476u))))));
            sub_004825B0(ctx, ram);
            bool failed = ctx->GetS64(2) < 0;
            // -200 is placed in register 2 before the branch, so a negative result from
            // sub_004825B0 falls straight to the epilogue with -200 as the return value.
            ctx->SetS32(2, -200);

            if (!failed)
            {
                bool nonEmpty = false;
                // A null pointer in register 17 and a pointer to a zero first byte are treated
                // alike: both lead to the -210 path. The byte is read sign-extended, but only
                // whether it is zero matters.
                if (!((ctx->GetU64(17) == ctx->GetU64(0))))
                {
                    ctx->SetS32(2, ((int)(sbyte)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(17))))));
                    nonEmpty = !((ctx->GetU64(2) == ctx->GetU64(0)));
                    ctx->SetS32(16, (5963776));
                }

                if (!nonEmpty)
                {
                    ctx->SetU64(31, 4679644ul);
                    ctx->SetS32(4, ((int)(uint)((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 19476u))))));
                    // On the empty-input path, sub_00482580 gets the word from 4849664+19476 and
                    // -210 is returned. The word at 19472 is left as it was.
                    sub_00482580(ctx, ram);
                    ctx->SetS32(2, -210);
                }
                else
                {
                    ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                    // 5963776 - 17276 = 5946500 is the destination passed to sub_0047CD78 in
                    // register 4, with the source in register 5 and 1023 in register 6.
                    ctx->SetS32(16, (ctx->GetS32(16) + -17276));
                    ctx->SetS32(6, 1023);
                    ctx->SetU64(31, 4679672ul);
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_0047CD78(ctx, ram);
                    // Register 3 = 5946480, twenty bytes before the buffer. The next store uses
                    // offset 4294967276, which wraps in 32-bit arithmetic to -20 and so hits the
                    // same word as register 3 + 0.
                    ctx->SetS32(3, (ctx->GetS32(16) + -20));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4294967276u), ctx->GetU32(20));
                    ctx->SetS32(9, (5963776));
                    ctx->SetS32(11, (4653056));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 8u), ctx->GetU32(19));
                    ctx->SetU64(4, (ctx->GetU64(22) + ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4u), ctx->GetU32(21));
                    ctx->SetU64(7, (ctx->GetU64(3) + ctx->GetU64(0)));
                    // Offset 1043 from the header is 5946480 + 1043 = 5946500 + 1023. A zero byte
                    // therefore lands in the last position of the 1024-byte buffer, whatever
                    // sub_0047CD78 wrote.
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(3) + 1043u), ((byte)(ctx->GetU32(0))));
                    // Registers 9 and 11 become 5951872 and 4679496, as in sub_004768C0 and
                    // sub_00476980. sub_00476B10 uses 4680288 for register 11 instead.
                    ctx->SetS32(9, (ctx->GetS32(9) + -11904));
                    ctx->SetS32(11, (ctx->GetS32(11) + 26440));
                    ctx->SetS32(5, 2);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), (ctx->GetU32(0)));
                    ctx->SetS32(6, 1);
                    // Register 8 = 1044, the 20-byte header plus the 1024-byte buffer, while
                    // register 7 points at the header start. Register 5 carries 2, the value
                    // stored at 19472 on success.
                    ctx->SetS32(8, 1044);
                    ctx->SetU64(31, 4679740ul);
                    ctx->SetS32(10, 4);
                    sub_00485C18(ctx, ram);
                    // sub_00485C18 counts as successful only with a zero result. Register 2 is set
                    // to 2 before branching so the success branch can store it.
                    bool succeeded = ((ctx->GetU64(2) == ctx->GetU64(0)));
                    ctx->SetS32(2, 2);

                    if (!succeeded)
                    {
                        ctx->SetU64(31, 4679756ul);
                        ctx->SetS32(4, ((int)(uint)((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 19476u))))));
                        sub_00482580(ctx, ram);
                        // When sub_00485C18 fails, sub_00482580 gets the word from 4849664+19476
                        // and -91 is returned.
                        ctx->SetS32(2, -91);
                    }
                    else
                    {
                        ctx->SetS32(3, (4849664));
                        // Success records 2 in the word at 4849664+19472 and returns 0.
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 19472u), ctx->GetU32(2));
                        ctx->SetU64(2, 0);
                    }
                }
            }
        }

        // Epilogue shared by every outcome: the saved registers are restored from their frame
        // offsets, 144 bytes are released, and control leaves through OnReturn with the restored
        // register 31.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 128u)));
        ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 112u)));
        ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 96u)));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 144));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00476760 with register 7 forced to 64 and registers 4 to 6 passed through as
    /// received, then returns its result in register 2.
    /// </summary>
    public static void sub_00476888(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0047_6888u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -16));
        // Only register 31 is saved, since nothing else is kept across the call.
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(31, 4679832ul);
        ctx->SetS32(7, 64);
        sub_00476760(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        bool hasResult = !((ctx->GetU64(4) == ctx->GetU64(0)));
        // Register 31 is reloaded before the branch. Neither path calls anything afterwards, so it
        // stays valid until OnReturn.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));

        // A zero result means sub_00476760 succeeded and already stored 2 at 4849664+19472; this
        // path overwrites it with 11 and still returns 0. Results -100, -200, -210 and -91 pass
        // through unchanged and leave that word alone.
        if (!hasResult)
        {
            ctx->SetS32(3, (4849664));
            ctx->SetS32(2, 11);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 19472u), ctx->GetU32(2));
        }

        ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Takes one argument in register 4, stores it at 5946432 and submits a 48-byte area starting
    /// there. It returns 0, -100, -200 or -91 under the same conditions as sub_00476760.
    /// </summary>
    public static void sub_004768C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0047_68C0u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -80));
        ctx->SetS32(3, (5963776));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(16));
        ctx->SetS32(17, (ctx->GetS32(3) + -17472));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetU64(18));
        ctx->SetS32(2, ((int)(uint)((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 36u))))));
        bool ready = !((ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));

        if (!ready)
        {
            ctx->SetS32(2, -100);
        }
        else
        {
            ctx->SetS32(18, (4849664));
            ctx->SetU64(31, 4679932ul);
            ctx->SetS32(4, ((int)(uint)((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 19476u))))));
            sub_004825B0(ctx, ram);
            bool locked = ctx->GetS64(2) >= 0;
            // Register 7 is loaded with 5963776 before the branch, and the -200 path ignores it.
            ctx->SetS32(7, (5963776));

            if (!locked)
            {
                ctx->SetS32(2, -200);
            }
            else
            {
                ctx->SetS32(9, (5963776));
                ctx->SetS32(11, (4653056));
                // 4294949952 wraps to -17344 in 32-bit address arithmetic, so the argument lands
                // at 5963776 - 17344 = 5946432. Register 7 then points there too.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 4294949952u), ctx->GetU32(16));
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetS32(7, (ctx->GetS32(7) + -17344));
                ctx->SetS32(9, (ctx->GetS32(9) + -11904));
                ctx->SetS32(11, (ctx->GetS32(11) + 26440));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), (ctx->GetU32(0)));
                ctx->SetS32(5, 3);
                ctx->SetS32(6, 1);
                // Register 8 carries 48 here, where sub_00476760 passes 1044. Register 5 carries
                // 3, the value stored at 19472 on success.
                ctx->SetS32(8, 48);
                ctx->SetU64(31, 4680000ul);
                ctx->SetS32(10, 4);
                sub_00485C18(ctx, ram);
                bool succeeded = ((ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetS32(2, 3);

                if (!succeeded)
                {
                    ctx->SetU64(31, 4680016ul);
                    ctx->SetS32(4, ((int)(uint)((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 19476u))))));
                    sub_00482580(ctx, ram);
                    ctx->SetS32(2, -91);
                }
                else
                {
                    ctx->SetS32(3, (4849664));
                    // Success records 3 at 4849664+19472 before returning 0.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 19472u), ctx->GetU32(2));
                    ctx->SetU64(2, 0);
                }
            }
        }

        // Restores registers 31 and 16 to 18 and releases the 80-byte frame.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Takes three arguments in registers 4 to 6 and stores them at offsets 0, 16 and 20 of the
    /// 48-byte area at 5946432 before submitting it. This method writes no other words of that
    /// area.
    /// </summary>
    public static void sub_00476980(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0047_6980u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -112));
        ctx->SetS32(2, (5963776));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetU64(19));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetU64(18));
        ctx->SetS32(19, (ctx->GetS32(2) + -17472));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU64(17));
        // Registers 6, 5 and 4 are kept in 18, 17 and 16, since register 4 is reloaded for
        // sub_004825B0.
        ctx->SetU64(18, (ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(16));
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetU64(20));
        ctx->SetS32(2, ((int)(uint)((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 36u))))));
        bool ready = !((ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));

        if (!ready)
        {
            ctx->SetS32(2, -100);
        }
        else
        {
            ctx->SetS32(20, (4849664));
            ctx->SetU64(31, 4680140ul);
            ctx->SetS32(4, ((int)(uint)((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 19476u))))));
            sub_004825B0(ctx, ram);
            bool locked = ctx->GetS64(2) >= 0;
            ctx->SetS32(3, (5963776));

            if (!locked)
            {
                ctx->SetS32(2, -200);
            }
            else
            {
                ctx->SetS32(9, (5963776));
                // Register 2 temporarily holds the area pointer 5946432 and is overwritten later
                // by the result of sub_00485C18.
                ctx->SetS32(2, (ctx->GetS32(3) + -17344));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4294949952u), ctx->GetU32(16));
                ctx->SetS32(11, (4653056));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 16u), ctx->GetU32(17));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 20u), ctx->GetU32(18));
                ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                ctx->SetU64(7, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(9, (ctx->GetS32(9) + -11904));
                ctx->SetS32(11, (ctx->GetS32(11) + 26440));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), (ctx->GetU32(0)));
                // Register 5 carries 4, the value recorded at 19472 on success. Registers 6, 8 and
                // 10 take 1, 48 and 4, as in sub_004768C0.
                ctx->SetS32(5, 4);
                ctx->SetS32(6, 1);
                ctx->SetS32(8, 48);
                ctx->SetU64(31, 4680220ul);
                ctx->SetS32(10, 4);
                sub_00485C18(ctx, ram);
                bool succeeded = ((ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetS32(2, 4);

                if (!succeeded)
                {
                    ctx->SetU64(31, 4680236ul);
                    ctx->SetS32(4, ((int)(uint)((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 19476u))))));
                    sub_00482580(ctx, ram);
                    ctx->SetS32(2, -91);
                }
                else
                {
                    ctx->SetS32(3, (4849664));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 19472u), ctx->GetU32(2));
                    ctx->SetU64(2, 0);
                }
            }
        }

        // Restores registers 31 and 16 to 20 and releases the 112-byte frame.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 96u)));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Copies two counted byte runs out of a header block addressed by register 4. The counts sit
    /// at offsets 0 and 4, destination pointers at 8 and 12, and source bytes start at 16 and 80.
    /// Each byte is written both to its destination and to that destination ORed with 536870912.
    /// </summary>
    public static void sub_00476A60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0047_6A60u, ctx, ram)) return;
        ctx->SetS32(3, (536870912));
        // The OR with 536870912 sets bit 29 of the header address, and every header read below
        // goes through the result.
        ctx->SetU64(4, (ctx->GetU64(4) | ctx->GetU64(3)));
        ctx->SetS32(2, ((int)(uint)((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)))))));
        bool empty = ((ctx->GetU64(2) == ctx->GetU64(0)));
        // Register 5 is the byte index and starts at 0 for the first run.
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        bool copied = false;

        if (!empty)
        {
            ctx->SetS32(6, ((int)(uint)((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 8u))))));
            // Counts are compared as signed values, so a negative count skips the copy just as
            // zero does.
            bool notPositive = ctx->GetS64(2) <= 0;
            ctx->SetU64(7, (ctx->GetU64(6) | ctx->GetU64(3)));

            if (!notPositive)
            {
                // Source bytes for the first run start at header offset 16.
                ctx->SetS32(8, (ctx->GetS32(4) + 16));
                ctx->SetS32(9, (4849664));
                bool more;
                // The do-while body runs at least once, which is why the positive-count test comes
                // before it.
                do
                {
                    ctx->SetS32(2, (ctx->GetS32(8) + ctx->GetS32(5)));
                    ctx->SetZ32(3, ((uint)((byte)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(2)))))));
                    ctx->SetS32(5, (ctx->GetS32(5) + 1));
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(6)), ((byte)(ctx->GetU32(3))));
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(7)), ((byte)(ctx->GetU32(3))));
                    ctx->SetS32(6, (ctx->GetS32(6) + 1));
                    // The count is re-read from the header on every pass instead of being kept, so
                    // the bound follows whatever that word holds at the time. Example: a count of
                    // 3 copies offsets 16, 17 and 18; after the third byte the index is 3, and 3 <
                    // 3 ends the loop.
                    ctx->SetS32(2, ((int)(uint)((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)))))));
                    ctx->SetU64(2, (ctx->GetS64(5) < ctx->GetS64(2) ? 1UL : 0UL));
                    more = !((ctx->GetU64(2) == ctx->GetU64(0)));
                    ctx->SetS32(7, (ctx->GetS32(7) + 1));
                } while (more);
                // The second count is fetched only after the loop, because register 3 carries each
                // byte inside it.
                ctx->SetS32(3, ((int)(uint)((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 4u))))));
                copied = true;
            }
        }

        // When the first copy did not run, registers 9 and 3 are loaded here instead, so both
        // paths reach the second stage with them set.
        if (!copied)
        {
            ctx->SetS32(9, (4849664));
            ctx->SetS32(3, ((int)(uint)((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 4u))))));
        }

        bool secondEmpty = ((ctx->GetU64(3) == ctx->GetU64(0)));
        ctx->SetS32(2, (536870912));

        if (!secondEmpty)
        {
            ctx->SetS32(6, ((int)(uint)((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 12u))))));
            // The index is reset and register 7 is rederived, so the second run starts at byte 0
            // of its own source and destination.
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            bool notPositive = ctx->GetS64(3) <= 0;
            ctx->SetU64(7, (ctx->GetU64(6) | ctx->GetU64(2)));

            if (!notPositive)
            {
                // The second run's source starts at offset 80, 64 bytes after the first run's. A
                // first count above 64 therefore reads into this area.
                ctx->SetS32(8, (ctx->GetS32(4) + 80));
                bool more;
                do
                {
                    ctx->SetS32(2, (ctx->GetS32(8) + ctx->GetS32(5)));
                    ctx->SetZ32(3, ((uint)((byte)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(2)))))));
                    ctx->SetS32(5, (ctx->GetS32(5) + 1));
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(6)), ((byte)(ctx->GetU32(3))));
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(7)), ((byte)(ctx->GetU32(3))));
                    ctx->SetS32(6, (ctx->GetS32(6) + 1));
                    ctx->SetS32(2, ((int)(uint)((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 4u))))));
                    ctx->SetU64(2, (ctx->GetS64(5) < ctx->GetS64(2) ? 1UL : 0UL));
                    more = !((ctx->GetU64(2) == ctx->GetU64(0)));
                    ctx->SetS32(7, (ctx->GetS32(7) + 1));
                } while (more);
            }
        }

        // Register 9 holds 4849664 on every path that reaches here, and the word at 19480 goes to
        // sub_00482590 in register 4. No frame was built and register 31 was never changed, so the
        // method ends with this call and has no OnReturn of its own.
        ctx->SetS32(4, ((int)(uint)((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(9) + 19480u))))));
        sub_00482590(ctx, ram);
    }

    /// <summary>
    /// Stores register 4 at 5946432, register 5 at offset 24, register 6 at offset 12 and the
    /// pointer 5947584 at offset 28 of that area. It then calls sub_00485340 twice and submits the
    /// area with 5.
    /// </summary>
    public static void sub_00476B10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0047_6B10u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -144));
        ctx->SetS32(2, (5963776));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetU64(21));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetU64(20));
        ctx->SetS32(21, (ctx->GetS32(2) + -17472));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetU64(19));
        ctx->SetU64(20, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetU64(18));
        ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetU64(22));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(16));
        ctx->SetS32(2, ((int)(uint)((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 36u))))));
        bool ready = !((ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetU64(18, (ctx->GetU64(6) + ctx->GetU64(0)));

        if (!ready)
        {
            ctx->SetS32(2, -100);
        }
        else
        {
            ctx->SetS32(22, (4849664));
            ctx->SetU64(31, 4680548ul);
            ctx->SetS32(4, ((int)(uint)((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22) + 19476u))))));
            sub_004825B0(ctx, ram);
            bool locked = ctx->GetS64(2) >= 0;
            ctx->SetS32(2, (5963776));

            if (!locked)
            {
                ctx->SetS32(2, -200);
            }
            else
            {
                ctx->SetS32(16, (5963776));
                ctx->SetS32(17, (ctx->GetS32(2) + -17344));
                // Register 16 = 5963776 - 16192 = 5947584. As a saved register it survives both
                // sub_00485340 calls.
                ctx->SetS32(16, (ctx->GetS32(16) + -16192));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4294949952u), ctx->GetU32(20));
                ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 24u), ctx->GetU32(19));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 12u), ctx->GetU32(18));
                ctx->SetU64(31, 4680604ul);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 28u), ctx->GetU32(16));
                // The first sub_00485340 call receives the original registers 5 and 6 in registers
                // 4 and 5.
                sub_00485340(ctx, ram);
                // The second call takes 5947584 and 192 in registers 4 and 5, and whatever the
                // first call returned in register 2 goes unused.
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 4680616ul);
                ctx->SetS32(5, 192);
                sub_00485340(ctx, ram);
                ctx->SetS32(9, (5963776));
                ctx->SetS32(11, (4653056));
                // Unlike the other three routines, the stack word at offset 0 receives 5947584
                // instead of zero.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), (ctx->GetU32(16)));
                ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
                ctx->SetU64(7, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetS32(9, (ctx->GetS32(9) + -11904));
                // 4653056 + 27232 = 4680288, where the other three routines load 4679496 into
                // register 11.
                ctx->SetS32(11, (ctx->GetS32(11) + 27232));
                ctx->SetS32(5, 5);
                ctx->SetS32(6, 1);
                ctx->SetS32(8, 48);
                ctx->SetU64(31, 4680664ul);
                ctx->SetS32(10, 4);
                sub_00485C18(ctx, ram);
                bool succeeded = ((ctx->GetU64(2) == ctx->GetU64(0)));
                // Register 2 takes 5, the value stored at 4849664+19472 when sub_00485C18 returns
                // zero.
                ctx->SetS32(2, 5);

                if (!succeeded)
                {
                    ctx->SetU64(31, 4680680ul);
                    ctx->SetS32(4, ((int)(uint)((uint)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22) + 19476u))))));
                    sub_00482580(ctx, ram);
                    ctx->SetS32(2, -91);
                }
                else
                {
                    ctx->SetS32(3, (4849664));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 19472u), ctx->GetU32(2));
                    ctx->SetU64(2, 0);
                }
            }
        }

        // Restores registers 31 and 16 to 22 and releases the 144-byte frame before OnReturn.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 128u)));
        ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 112u)));
        ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 96u)));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 144));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
