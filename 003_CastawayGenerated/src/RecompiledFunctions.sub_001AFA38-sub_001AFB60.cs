/*
 * Two routines run on the MIPS register file in CpuContext and guest memory in ram. Each saves its
 * preserved registers and return address on the guest stack, works through calls to other
 * routines, then restores them and hands control to RuntimeDispatcher.OnReturn. sub_001AFA38
 * zeroes the word its second argument points to, runs a chain of lookups and state tests, and
 * returns 0, 1 or 2 in register 2, writing 1 to that word on the paths that return 1. sub_001AFB60
 * looks up an entry for its second argument and, unless an early test stops it, checks a column
 * and row byte from its stack buffer against a grid and tests a flag bit before updating the
 * object its fourth argument points to. Both reach fixed words through the base value 5308416, and
 * both copy registers by adding register 0, which always reads zero.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Function 'sub_001AFA38' at 0x1AFA38
    public static void sub_001AFA38(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry, the routine returns before touching the stack, so
        // neither the prologue nor the epilogue runs.
        if (RuntimeDispatcher.CheckEntry(0x1AFA38, ctx, ram)) return;
        // Reserves an 80-byte frame: registers 16 to 19 go to offsets 16 to 64 as 128-bit values
        // and register 31 to offset 0; the epilogue reads the same offsets, so both lists must
        // change together.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
        Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 32u))), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 48u))), ctx->GetVec(17));
        // Copies the second argument, the output word's address, into preserved register 18;
        // register 17 likewise keeps the first argument across calls.
        ctx->SetU64(18, (ulong)((ctx->GetU64(5) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 64u))), ctx->GetVec(16));
        ctx->SetU64(17, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 16u))), ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Before each call, register 31 gets the address execution resumes at.
        ctx->SetU64(31, 1768032ul);
        // The output word starts at zero, so every exit that skips a store leaves it 0.
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU64(18))), ctx->GetU32(0));
        sub_002535B0(ctx, ram);
        // The test is taken before register 2 is reused as the base on the next line; swapping
        // them would test the base instead of the call's result.
        bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 5308416);

        // Each break picks how the routine finishes: Clear returns 0, Restore keeps register 2 as
        // set, Reload re-reads an object pointer and falls into Check, Check may store, and Store
        // writes 1 to the output and returns 1. Falling off the loop, or breaking while still at
        // TailClear, returns 0.
        const int TailClear = 0, TailRestore = 1, TailReload = 2, TailCheck = 3, TailStore = 4;
        int tail = TailClear;
        do
        {
            if (notFound) break;
            // Follows a pointer kept at base+19532; a nonzero word at offset 12 of that object
            // returns 2 with the output still 0.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19532u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
            bool busy = ctx->GetU64(4) != ctx->GetU64(0);
            ctx->SetS32(2, 2);
            if (busy) { tail = TailRestore; break; }

            // A zero signed halfword at offset 1386 of the first argument's object returns 0.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 1386u));
            bool disabled = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, 5308416);
            if (disabled) break;

            // The large offset wraps in 32-bit addition, so the read lands below the base;
            // register 19 keeps the base so the same word can be re-read after later calls.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944384u));
            ctx->SetU64(19, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 134u));
            // Halfword 134 selects the path: 0 returns 0 (the Clear tail overwrites the 1 set
            // next), 1 stores 1 and returns 1, and any other value goes on to the lookups below.
            bool modeZero = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (modeZero) break;

            bool modeOne = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, 1);
            if (modeOne)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
                tail = TailRestore;
                break;
            }

            ctx->SetU64(31, 1768112ul);
            ctx->SetU64(4, (ulong)((ctx->GetU64(17) + ctx->GetU64(0))));
            // A nonzero result together with a zero word at base+20756 stores 1; a zero result or
            // a nonzero word falls through.
            sub_001DD450(ctx, ram);
            bool noResult = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (!noResult)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20756u));
                bool cleared = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(3, 1);
                if (cleared) { tail = TailStore; break; }
            }

            ctx->SetU64(31, 1768140ul);
            // The result of sub_00177FC8 is kept in register 16 and passed to sub_00178030; a zero
            // answer returns 0.
            sub_00177FC8(ctx, ram);
            ctx->SetU64(16, (ulong)((ctx->GetU64(2) + ctx->GetU64(0))));
            ctx->SetU64(31, 1768152ul);
            ctx->SetU64(4, (ulong)((ctx->GetU64(16) + ctx->GetU64(0))));
            sub_00178030(ctx, ram);
            bool empty = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, (ulong)((ctx->GetU64(16) + ctx->GetU64(0))));
            if (empty) break;

            ctx->SetU64(5, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
            ctx->SetU64(31, 1768172ul);
            ctx->SetU64(6, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
            // Called with registers 5 and 6 both zero; a zero result goes to Reload, and a nonzero
            // one stays in register 4 for the owner test.
            sub_00177F18(ctx, ram);
            ctx->SetU64(4, (ulong)((ctx->GetU64(2) + ctx->GetU64(0))));
            bool noEntry = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (noEntry) { tail = TailReload; break; }

            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20132u));
            // If the word at base+20132 is not the first argument, Check uses the pointer read on
            // the next line; otherwise a nonzero word at offset 140 of the entry stores 1, and a
            // zero one returns 0.
            bool otherOwner = ctx->GetU64(3) != ctx->GetU64(17);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294944384u));
            if (otherOwner) { tail = TailCheck; break; }

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 140u));
            bool entrySet = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(3, 1);
            if (entrySet) { tail = TailStore; break; }
        } while (false);

        if (tail == TailClear)
        {
            ctx->SetU64(2, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
            tail = TailRestore;
        }
        if (tail == TailReload)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294944384u));
            tail = TailCheck;
        }
        if (tail == TailCheck)
        {
            // A nonzero halfword at offset 150 stores 1; otherwise sub_001B0898 on the first
            // argument decides: a nonzero result returns 0 with no store, and a zero result stores
            // 1.
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 150u));
            bool flagSet = ctx->GetU64(3) != ctx->GetU64(0);
            ctx->SetS32(3, 1);
            tail = TailStore;
            if (!flagSet)
            {
                ctx->SetU64(31, 1768240ul);
                ctx->SetU64(4, (ulong)((ctx->GetU64(17) + ctx->GetU64(0))));
                sub_001B0898(ctx, ram);
                bool found = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(2, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                if (found) tail = TailRestore;
                else ctx->SetS32(3, 1);
            }
        }
        if (tail == TailStore)
        {
            // Register 3 is 1 on every path that arrives here, so the output word and the return
            // value both become 1.
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
        }

        // Restores the saved registers and the frame from the prologue's offsets, then returns
        // through register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    // Function 'sub_001AFB60' at 0x1AFB60
    public static void sub_001AFB60(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher handles this entry, the whole body is skipped, frame included.
        if (RuntimeDispatcher.CheckEntry(0x1AFB60, ctx, ram)) return;
        // A 112-byte frame: sp+0 up to sp+16 is a scratch buffer passed to helpers, the return
        // address sits at sp+16, and registers 16 to 20 sit at 32 to 96. Preserved register 17
        // takes register 8, 18 the second argument, 19 the fourth and 20 the third.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -112));
        Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 80u))), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 64u))), ctx->GetVec(18));
        ctx->SetU64(17, (ulong)((ctx->GetU64(8) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 48u))), ctx->GetVec(19));
        ctx->SetU64(18, (ulong)((ctx->GetU64(5) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 32u))), ctx->GetVec(20));
        ctx->SetU64(19, (ulong)((ctx->GetU64(7) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 96u))), ctx->GetVec(16));
        ctx->SetU64(20, (ulong)((ctx->GetU64(6) + ctx->GetU64(0))));
        Ps2Memory.Write64(ctx, ram, ((uint)((ctx->GetU32(29) + 16u))), ctx->GetU64(31));
        ctx->SetS32(6, (int)(short)8);
        // sub_002556D0 gets the word at offset 180 of the first argument, the signed halfword at
        // offset 192 of the second, and 8; a zero result skips to the epilogue with register 2
        // still zero.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(4) + 180u)));
        ctx->SetU64(31, 1768348u);
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU64(18) + 192u)));
        sub_002556D0(ctx, ram);
        bool missing = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, (int)(ctx->GetS32(18) + 132));

        // Each break skips the register 16 reload at the loop's end, so every break path reloads
        // it itself; a new break must do the same.
        do
        {
            if (!missing)
            {
                ctx->SetU64(31, 1768364u);
                ctx->SetS32(5, (int)(short)25);
                // Called with the second argument plus 132 and 25; a positive signed halfword at
                // the returned address ends the routine.
                sub_00215868(ctx, ram);
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU64(2))));
                bool positive = ctx->GetS64(3) > 0L;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96u)));
                if (positive) break;

                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(18) + 232u)));
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU64(3) + 20u)));
                // A zero halfword at offset 20, or a negative one at offset 16, of the object at
                // offset 232 skips both indirect calls; either way register 2 then holds the base.
                bool inactive = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 5308416);
                if (!inactive)
                {
                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU64(3) + 16u)));
                    bool negative = ctx->GetS64(2) < 0L;
                    ctx->SetS32(2, 5308416);
                    if (!negative)
                    {
                        // The target is the word at offset 28 of the table at offset 80, and
                        // register 4 is the second argument plus the signed halfword at offset 24;
                        // the pair is read afresh before the second call, so a change made by the
                        // first call is picked up.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(18) + 80u)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU64(3) + 24u)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(3) + 28u)));
                        uint firstTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 1768424u);
                        ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
                        ctx->SetU64(31, 1768432u);
                        ctx->SetU64(4, (ulong)((ctx->GetU64(2) + ctx->GetU64(0))));
                        // sub_00250660 receives the first indirect call's result; a zero return
                        // ends the routine.
                        sub_00250660(ctx, ram);
                        bool rejected = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96u)));
                        if (rejected) break;

                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(18) + 80u)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU64(3) + 24u)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(3) + 28u)));
                        uint secondTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 1768460u);
                        ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
                        // The word at offset 320 of the second result gives an owner, or the
                        // result itself when that word is zero; unless it equals the second
                        // argument, the routine ends.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(2) + 320u)));
                        if (ctx->GetU64(3) == 0ul)
                        {
                            ctx->SetU64(3, ctx->GetU64(2));
                        }
                        bool notOwner = ctx->GetU64(18) != ctx->GetU64(3);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96u)));
                        if (notOwner) break;
                        ctx->SetS32(2, 5308416);
                    }
                }

                // Register 2 holds the base on every path here, so the wrapped offset loads a
                // fixed word into register 16; sub_00253ED0 gets the stack buffer and the second
                // argument.
                ctx->SetU64(4, (ulong)((ctx->GetU64(29) + ctx->GetU64(0))));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944416u)));
                ctx->SetU64(31, 1768496u);
                ctx->SetU64(5, (ulong)((ctx->GetU64(18) + ctx->GetU64(0))));
                sub_00253ED0(ctx, ram);
                // A nonzero value passed in register 8 skips the grid check and goes straight to
                // the update, with register 2 set to the second argument.
                bool skipLookup = ctx->GetU64(17) != ctx->GetU64(0);
                ctx->SetU64(2, (ulong)((ctx->GetU64(18) + ctx->GetU64(0))));
                if (!skipLookup)
                {
                    // Register 2 ends as 1 to reject and 0 to accept: the signed byte at sp+0 must
                    // satisfy 0 < column < width-1, with width at offset 16 of the register 16
                    // object, and the byte at sp+1 must pass the same test against the height at
                    // offset 20. With width 10, a column of 8 passes while 9, 0 or -1 fail.
                    ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29))));
                    bool column = ctx->GetS64(3) <= 0L;
                    ctx->SetS32(2, 1);
                    if (!column)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(16) + 16u)));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
                        ctx->SetU64(2, (ulong)((ctx->GetS64(3) < ctx->GetS64(2)) ? 1 : 0));
                        bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + 1u)));
                        if (!outOfRange)
                        {
                            // Shifting left, then arithmetically right, by 24 sign-extends the
                            // byte, so 0xFF becomes -1 and fails the row test.
                            ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
                            ctx->SetS32(3, ctx->GetS32(2) >> 24);
                            bool row = ctx->GetS64(3) <= 0L;
                            ctx->SetS32(2, 1);
                            if (!row)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(16) + 20u)));
                                ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
                                ctx->SetU64(2, (ulong)((ctx->GetS64(3) < ctx->GetS64(2)) ? 1 : 0));
                                bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetU64(2, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                                if (!inRange)
                                {
                                    ctx->SetS32(2, 1);
                                }
                            }
                        }
                        else
                        {
                            // Overwrites the row byte loaded above, rejecting the out-of-range
                            // column.
                            ctx->SetS32(2, 1);
                        }
                    }

                    bool invalid = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(2, (ulong)((ctx->GetU64(18) + ctx->GetU64(0))));
                    if (!invalid)
                    {
                        // sub_00248DB8 and sub_00248DC0, each given the buffer, yield an index and
                        // a byte offset; index*4 plus the word at offset 12 of the object at
                        // offset 32 picks a pointer, and the byte at that pointer plus the offset
                        // is tested.
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(16) + 32u)));
                        ctx->SetU64(31, 1768596u);
                        ctx->SetU64(4, (ulong)((ctx->GetU64(29) + ctx->GetU64(0))));
                        sub_00248DB8(ctx, ram);
                        ctx->SetU64(16, (ulong)((ctx->GetU64(2) + ctx->GetU64(0))));
                        ctx->SetU64(31, 1768608u);
                        ctx->SetU64(4, (ulong)((ctx->GetU64(29) + ctx->GetU64(0))));
                        sub_00248DC0(ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(17) + 12u)));
                        ctx->SetS32(16, (int)((int)(ctx->GetU32(16)) << 2));
                        ctx->SetS32(16, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(16))));
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU64(3))));
                        // An unsigned shift then a mask keeps bit 6, so a byte of 0x40 or 0xC0
                        // gives 1 and 0x3F gives 0.
                        ctx->SetS32(2, (int)ctx->GetU32(2) >>> 6);
                        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                        bool blocked = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(4, (ulong)((ctx->GetU64(29) + ctx->GetU64(0))));
                        // With bit 6 set, sub_00248BE0 runs on the buffer with 2, and the routine
                        // ends without touching the fourth argument's object.
                        if (!blocked)
                        {
                            ctx->SetU64(31, 1768656u);
                            ctx->SetS32(5, (int)(short)2);
                            sub_00248BE0(ctx, ram);
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96u)));
                            break;
                        }
                        ctx->SetU64(2, (ulong)((ctx->GetU64(18) + ctx->GetU64(0))));
                    }
                }

                // Register 2 is the second argument on each path here; when nonzero, it is
                // replaced by sub_002142E8's result, and register 4 is reset to the fourth
                // argument either way.
                bool noTarget = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, (ulong)((ctx->GetU64(19) + ctx->GetU64(0))));
                if (!noTarget)
                {
                    ctx->SetU64(31, 1768684u);
                    ctx->SetU64(4, (ulong)((ctx->GetU64(2) + ctx->GetU64(0))));
                    sub_002142E8(ctx, ram);
                    ctx->SetU64(4, (ulong)((ctx->GetU64(19) + ctx->GetU64(0))));
                }
                ctx->SetU64(5, (ulong)((ctx->GetU64(20) + ctx->GetU64(0))));
                ctx->SetU64(31, 1768700u);
                // Register 2, zero when the second argument is zero, goes to offset 4 of the
                // fourth argument's object before sub_0019FCC0 runs with the fourth and third
                // arguments.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetU32(2));
                sub_0019FCC0(ctx, ram);
                ctx->SetU64(4, (ulong)((ctx->GetU64(29) + ctx->GetU64(0))));
                ctx->SetU64(31, 1768712u);
                ctx->SetS32(5, (int)(short)2);
                // The buffer goes to sub_00248BE0 with 2 here too, as on the bit-6 path.
                sub_00248BE0(ctx, ram);
            }
            // Reached both after the zero-lookup path and after the full update.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96u)));
        } while (false);

        // Restores registers 17 to 20 and the return address from the prologue's offsets, pops the
        // frame and returns through register 31.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }
}
