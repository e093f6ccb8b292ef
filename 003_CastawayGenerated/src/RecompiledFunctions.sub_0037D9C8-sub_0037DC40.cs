/*
 * Three routines work on register state in CpuContext and emulated memory in ram, using MIPS
 * register roles: 29 is the stack pointer, 31 the return address, 4 to 7 the arguments. Each one
 * first asks the dispatcher's entry check whether to run, and each ends by handing register 31 to
 * OnReturn. sub_0037DC40 appends a 28-byte record to a container that keeps a count at +16 and an
 * array base at +20. The record holds an object pointer plus 24 copied bytes, and the routine also
 * calls through that object's table. sub_0037DB98 walks a container laid out the same way, calls
 * through each record's object and then zeroes the count. sub_0037D9C8 scans a 32-byte-stride
 * array; for selected entries it makes a call, drains a per-entry pointer list from its end,
 * clears the entry and decrements the container's counter at +48.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes a container in register 4 and a second object in register 5, and visits array entries
    /// until either the countdown taken from container+48 or the global scan limit runs out.
    /// </summary>
    public static void sub_0037D9C8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely, with no frame set up and no
        // registers touched.
        if (RuntimeDispatcher.CheckEntry(0x37D9C8, ctx, ram))
        {
            return;
        }

        // Reserves a 176-byte frame and spills registers 16 to 23 and 30 as 128-bit values and 31
        // as 64 bits, because the indirect calls below clobber working registers; the same slots
        // are restored at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
        // Register 19 keeps the container pointer for the whole routine; adding register 0 is the
        // register-copy idiom.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // The second argument is kept only in the frame at offset 0 and reread each pass, because
        // register 5 is reused as a call argument.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
        // Register 16 starts as the count at container+48 and drops by one per non-empty entry
        // visited; a count of 0 skips all work.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48));
        var b = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(2, 5439488);
        if (!b)
        {
            // Register 2 plus an offset that wraps modulo 2^32 addresses a global pointer; the
            // word at +160 of that object is the scan limit, and it is reread after every entry.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940984u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 160));
            // A limit of zero or below skips the scan; register 30 is the entry index and register
            // 22 its byte offset, stepping by 32.
            var c = ctx->GetS64(4) <= 0;
            ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
            if (!c)
            {
                ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
                bool k;
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 44));
                    // The entry address is the array base at container+44 plus the offset; the
                    // base is reread rather than cached.
                    ctx->SetS32(4, ctx->GetS32(22) + ctx->GetS32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    var d = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    // Entries whose first word is zero are passed over without touching the
                    // countdown.
                    if (!d)
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76));
                        var e = ctx->GetU64(5) == ctx->GetU64(0);
                        // The decremented count is staged in register 23 and committed to register
                        // 16 only after the entry is handled, since register 16 is reused as the
                        // entry pointer in the call path.
                        ctx->SetS32(23, ctx->GetS32(16) + -1);
                        // If the second argument's word at +76 is zero, the entry still counts
                        // toward the countdown but nothing else is done to it.
                        if (!e)
                        {
                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                            // Selection test: take the top 7 bits of the word the entry's +4
                            // pointer points at, subtract 43 and compare unsigned against 3, so
                            // only 43, 44 and 45 pass, since smaller values go negative and read
                            // as huge; bit 4 must also be set. For 0x56000010, >> 25 gives 43, 43
                            // − 43 = 0 < 3 and bit 4 is 1, so register 4 becomes 1.
                            ctx->SetS32(2, (int)(ctx->GetU32(3) >> 25));
                            ctx->SetS32(2, ctx->GetS32(2) + -43);
                            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 3 ? 1 : 0));
                            var f = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!f)
                            {
                                ctx->SetS32(2, ctx->GetS32(3) >> 4);
                                ctx->SetS32(4, 1);
                                ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 1));
                                if (ctx->GetU64(2) == 0)
                                {
                                    ctx->SetU64(4, ctx->GetU64(0));
                                }
                            }

                            if (ctx->GetU64(4) != ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 36));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76));
                                var g = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(3, 5111808);
                                // The call goes ahead when the selected object's +36 pointer leads
                                // to a zero +76 word or to the same +76 word as the second
                                // argument.
                                if (g || ctx->GetU64(2) == ctx->GetU64(5))
                                {
                                    if (!g)
                                    {
                                        ctx->SetS32(3, 5111808);
                                    }

                                    // The object's +8 word points to a table: the signed 16-bit
                                    // value at +16 is added to the object pointer to form register
                                    // 4, and the word at +20 is the address called; registers 5 to
                                    // 7 carry fixed arguments.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
                                    ctx->SetS32(5, ctx->GetS32(3) + 992);
                                    ctx->SetS32(7, 1279);
                                    ctx->SetS32(3, 5111808);
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16));
                                    ctx->SetS32(6, ctx->GetS32(3) + 744);
                                    ctx->SetS32(23, ctx->GetS32(16) + -1);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                                    var h = (uint)ctx->GetU32(3);
                                    // Register 31 is loaded with the continuation address before
                                    // the indirect call, as a MIPS jump-and-link would.
                                    ctx->SetU64(31, 3660472);
                                    ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(h, ctx, ram);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 44));
                                    // Register 16 now holds the entry address, and the count at
                                    // entry+20 decides how many list pointers are processed.
                                    ctx->SetS32(16, ctx->GetS32(22) + ctx->GetS32(2));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
                                    if (!(ctx->GetS64(2) > 0))
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 44));
                                    }
                                    else
                                    {
                                        // Register 17 holds the starting count as the loop
                                        // counter, while the stored count at entry+20 is reread,
                                        // used and written back decremented each pass, so the list
                                        // at entry+28 is consumed from its last element down. With
                                        // a count of 3 the calls reach elements 2, 1 and 0, and
                                        // the stored count ends at 0.
                                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                                        ctx->SetS32(18, ctx->GetS32(16) + 20);
                                        ctx->SetS32(21, 5111808);
                                        ctx->SetS32(20, 5111808);
                                        bool j;
                                        do
                                        {
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
                                            ctx->SetS32(5, ctx->GetS32(21) + -496);
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                                            ctx->SetS32(6, ctx->GetS32(20) + -456);
                                            ctx->SetS32(3, (int)(uint)ctx->GetU32(3) << 2);
                                            ctx->SetS32(7, 126);
                                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                            ctx->SetS32(17, ctx->GetS32(17) + -1);
                                            // The offset 4294967292u wraps to −4, so this reads
                                            // the element at index count−1 of the 4-byte pointer
                                            // list.
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
                                            // Same table layout as the first call: signed 16-bit
                                            // adjustment at +16, target at +20.
                                            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16));
                                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                                            var i = (uint)ctx->GetU32(8);
                                            ctx->SetU64(31, 3660568);
                                            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                                            RuntimeDispatcher.CallIndirect(i, ctx, ram);
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
                                            ctx->SetS32(2, ctx->GetS32(2) + -1);
                                            j = !(ctx->GetU64(17) == ctx->GetU64(0));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(2));
                                        } while (j);

                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 44));
                                    }

                                    ctx->SetS32(2, ctx->GetS32(22) + ctx->GetS32(2));
                                    // Zeroing the entry's first word makes the empty-entry test at
                                    // the top skip it later, and the container's count at +48 is
                                    // lowered to match.
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48));
                                    ctx->SetS32(3, ctx->GetS32(3) + -1);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 48, ctx->GetU32(3));
                                }
                            }
                        }

                        // Commits the countdown; once it hits zero the scan stops early, skipping
                        // the index increment.
                        ctx->SetU64(16, ctx->GetU64(23) + ctx->GetU64(0));
                        if (ctx->GetU64(16) == ctx->GetU64(0))
                        {
                            break;
                        }
                    }

                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(30, ctx->GetS32(30) + 1);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940984u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 160));
                    // A signed comparison of the incremented index against the reread limit
                    // decides whether to continue.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(30) < ctx->GetS64(2) ? 1 : 0));
                    k = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(22, ctx->GetS32(22) + 32);
                } while (k);
            }
        }

        // Restores the saved registers and return address from the frame, pops 176 bytes and
        // returns through OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes a container in register 4 with a count at +16 and a 28-byte record array at +20, calls
    /// through each record's object in order, then zeroes the count.
    /// </summary>
    public static void sub_0037DB98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x37DB98, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // A count of zero or below skips the calls, but the count is still written to zero
        // afterwards.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        var b = ctx->GetS64(2) <= 0;
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        if (!b)
        {
            // Register 16 is the record index and register 18 its byte offset, stepping by 28 to
            // match the slots sub_0037DC40 fills.
            ctx->SetS32(20, 5111808);
            ctx->SetS32(19, 5111808);
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
            while (true)
            {
                ctx->SetS32(5, ctx->GetS32(20) + 1056);
                ctx->SetS32(6, ctx->GetS32(19) + 744);
                ctx->SetS32(7, 1300);
                ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                // The record's first word is the object; its +8 word leads to a table whose signed
                // 16-bit value at +16 is added to the object for register 4, and whose word at +20
                // is the call target.
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(18, ctx->GetS32(18) + 28);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                var c = (uint)ctx->GetU32(3);
                ctx->SetU64(31, 3660808);
                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(c, ctx, ram);
                // Count and base are both reread after each call. With a count of 2, records at
                // offsets 0 and 28 are visited, and the loop ends when index 2 is not below 2.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
                ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }

                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
            }
        }

        // Resets the count so the records are treated as consumed; the array contents are left in
        // place.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Appends one record: slot = base + count × 28, using the container in register 4. The object
    /// from register 5 goes into the slot's first word, a call is made through its table, 24 bytes
    /// from the register-6 pointer are copied in, and the count is incremented.
    /// </summary>
    public static void sub_0037DC40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x37DC40, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(7, 1308);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetS32(17, 28);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetS32(5, 5111808);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
        ctx->SetS32(5, ctx->GetS32(5) + 1096);
        // The signed multiply fills LO and HI with the sign-extended halves, as MIPS mult does;
        // only the low 32 bits are used, so with count 2 and base B the slot is B + 56.
        var b = (long)ctx->GetS32(3) * (long)ctx->GetS32(17);
        ctx->LO = (ulong)(long)(int)b;
        ctx->HI = (ulong)(long)(int)(b >> 32);
        ctx->SetS32(3, (int)b);
        ctx->SetS32(6, ctx->GetS32(6) + 744);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
        // This call reads a different table position than the other routines: the signed 16-bit
        // adjustment at +8 and the target at +12.
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
        var d = (uint)ctx->GetU32(8);
        ctx->SetU64(31, 3660960);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
        RuntimeDispatcher.CallIndirect(d, ctx, ram);
        // The slot address is recomputed from the reread count and base because registers 2 and 3
        // do not survive the call.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
        var c = (long)ctx->GetS32(3) * (long)ctx->GetS32(17);
        ctx->LO = (ulong)(long)(int)c;
        ctx->HI = (ulong)(long)(int)(c >> 32);
        ctx->SetS32(3, (int)c);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        // Each left/right load pair reads one 8-byte word from a possibly unaligned address, so
        // three pairs fetch 24 bytes from the source kept in register 18 across the call; the
        // matching store pairs write them to slot+4 through slot+27.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(18));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(18) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(18) + 8);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(18) + 23);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(18) + 16);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 11);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 19);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(3) + 12);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 27);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(3) + 20);
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // The count is bumped last, after the slot is completely filled.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
