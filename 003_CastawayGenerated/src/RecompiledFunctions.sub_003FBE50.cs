/*
 * Tallies and then sizes per-entry data for a structure whose address arrives in register 4. The
 * first pass walks an array of 80-byte records. For each nonzero byte flag in a record's slot
 * list, it searches an array of 12-byte entries for the first one whose pointed-to block holds
 * twice that flag at offset 128, and adds one to that entry's count at offset 4. The second pass
 * visits every entry: a nonzero word at offset 8 goes to sub_00412CE0 and is cleared, and a
 * nonzero count leads to sub_00412C50 with count × 20, then to sub_0047C480 on its result, and
 * then the count is reset. The first pass must therefore finish before the second pass reads any
 * count.
 */
#pragma warning disable CS0162 // Unreachable code (common in recompiled code)

using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_003FBE50(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4177488u, ctx, ram)) return;
            // Opens a 96-byte frame. Registers 16–20 are saved as 16-byte values at offsets 16–80
            // and register 31 at offset 0, because this routine keeps its own state in them across
            // its calls.
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(17));
            // Register 16 holds the structure address for the whole routine; adding register 0,
            // read as zero, makes this a plain copy.
            ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // The record count is at structure offset 24, and a zero or negative count skips the
            // first pass.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 24u))));
            var bc_1 = ctx->GetS64(2) <= 0L;
            // Register 7, the record index, is zeroed before the test, so it starts at 0 on both
            // paths.
            ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            if (!bc_1)
            {
                // 80 is the record stride; register 4 becomes index × 80, the record's byte
                // offset.
                ctx->SetS32(19, 80);
                ctx->SetS32(18, 80);
                long r0_3 = (long)ctx->GetS32(7) * (long)ctx->GetS32(19);
                ctx->LO = (ulong)(int)(r0_3);
                ctx->HI = (ulong)(int)(r0_3 >> 32);
                ctx->SetS32(4, (int)(r0_3));
                bool bc_2;
                do
                {
                    // The record array base at offset 20 is reread on every pass. Register 15
                    // keeps the address of offset 20 so that offset 24 can be reached later as
                    // register 15 plus 4.
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 20u))));
                    ctx->SetS32(15, ctx->GetS32(16) + 20);
                    ctx->SetU64(9, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12u))));
                    // Records whose word at offset 12, the slot list pointer, is zero are skipped.
                    var bc_3 = ctx->GetU64(2) == (ulong)(ctx->GetU64(0));
                    // Register 17 carries the next record index because register 7 is reused as
                    // the search counter below.
                    ctx->SetS32(17, ctx->GetS32(7) + 1);
                    long r0_4;
                    long r0_5;
                    if (!bc_3)
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 44u))));
                        var bc_4 = ctx->GetS64(2) <= 0L;
                        // Register 5 is the slot index and starts at 0; offset 44 holds the
                        // record's slot count.
                        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                        if (!bc_4)
                        {
                            // Registers 12 and 14 both become index × 80 (for example, index 2
                            // gives 160); one serves the slot loop and the other the search.
                            ctx->SetS32(2, 80);
                            r0_4 = (long)ctx->GetS32(7) * (long)ctx->GetS32(18);
                            ctx->LO = (ulong)(int)(r0_4);
                            ctx->HI = (ulong)(int)(r0_4 >> 32);
                            ctx->SetS32(12, (int)(r0_4));
                            r0_5 = (long)ctx->GetS32(7) * (long)ctx->GetS32(2);
                            ctx->LO = (ulong)(int)(r0_5);
                            ctx->HI = (ulong)(int)(r0_5 >> 32);
                            ctx->SetS32(14, (int)(r0_5));
                            bool bc_5;
                            do
                            {
                                // Slots are 4 bytes wide and only their first byte is read; slot
                                // 3, for example, reads the byte at the list pointer plus 12.
                                ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(12));
                                ctx->SetS32(4, (int)((uint)ctx->GetU64(5) << 2));
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12u))));
                                ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
                                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(3))));
                                // A zero flag byte needs no search.
                                var bc_6 = ctx->GetU64(2) == (ulong)(ctx->GetU64(0));
                                ctx->SetS32(13, ctx->GetS32(5) + 1);
                                if (!bc_6)
                                {
                                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 76u))));
                                    var bc_7 = ctx->GetS64(2) <= 0L;
                                    // Register 7 restarts at 0 for each search and rises once for
                                    // every entry passed without a match.
                                    ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                                    if (!bc_7)
                                    {
                                        ctx->SetS32(11, ctx->GetS32(9) + ctx->GetS32(14));
                                        // Register 10 keeps the slot offset and register 8 steps
                                        // through the entry array in 12-byte strides. Register 9
                                        // is overwritten with the entry count at offset 76, so it
                                        // is restored to the record base after the search.
                                        ctx->SetU64(10, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
                                        ctx->SetU64(9, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                                        ctx->SetU64(8, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                                        bool bc_8;
                                        do
                                        {
                                            // The entry array base at structure offset 72 is
                                            // reread on every step.
                                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 72u))));
                                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(11) + 12u))));
                                            ctx->SetS32(6, ctx->GetS32(8) + ctx->GetS32(2));
                                            ctx->SetS32(3, ctx->GetS32(10) + ctx->GetS32(3));
                                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6)))));
                                            // The flag is doubled and compared with the byte at
                                            // offset 128 of the block that the entry's first word
                                            // points to; a flag of 3 matches the value 6.
                                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(3))));
                                            ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4) + 128u)));
                                            ctx->SetS32(2, (int)((uint)ctx->GetU64(2) << 1));
                                            if (!(ctx->GetU64(2) == ctx->GetU64(5)))
                                            {
                                                ctx->SetS32(7, ctx->GetS32(7) + 1);
                                            }
                                            else
                                            {
                                                // On a match the entry's count at offset 4 goes up
                                                // by one and the search ends. Each flag is therefore
                                                // counted at most once, at the first matching entry,
                                                // and the step at offset 12 below is skipped.
                                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4u))));
                                                ctx->SetS32(2, ctx->GetS32(2) + 1);
                                                int u_8 = 1;
                                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 4u), (uint)(ctx->GetU64(2)));
                                                if (u_8 != 0)
                                                {
                                                    break;
                                                }
                                            }
                                            // With no match, the search continues until register 7
                                            // reaches the entry count, so every entry has been
                                            // tried.
                                            ctx->SetU64(2, ctx->GetS64(7) < ctx->GetS64(9) ? 1UL : 0UL);
                                            bc_8 = !(ctx->GetU64(2) == (ulong)(ctx->GetU64(0)));
                                            ctx->SetS32(8, ctx->GetS32(8) + 12);
                                        } while (bc_8);
                                    }
                                }
                                // The record base is reloaded and register 9 is restored to it;
                                // the record's slot count at offset 44 is reread for the loop
                                // test.
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 20u))));
                                ctx->SetU64(5, (ulong)(ctx->GetU64(13) + ctx->GetU64(0)));
                                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(12));
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 44u))));
                                ctx->SetU64(3, ctx->GetS64(5) < ctx->GetS64(3) ? 1UL : 0UL);
                                bc_5 = !(ctx->GetU64(3) == (ulong)(ctx->GetU64(0)));
                                ctx->SetU64(9, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                            } while (bc_5);
                        }
                    }
                    // Register 15 plus 4 is structure offset 24, so the record count is reread
                    // before each test.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(15) + 4u))));
                    ctx->SetU64(7, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(2, ctx->GetS64(7) < ctx->GetS64(2) ? 1UL : 0UL);
                    bc_2 = !(ctx->GetU64(2) == (ulong)(ctx->GetU64(0)));
                    // This recomputes the byte offset for the next record, 80 times the new index.
                    long r0_6 = (long)ctx->GetS32(7) * (long)ctx->GetS32(19);
                    ctx->LO = (ulong)(int)(r0_6);
                    ctx->HI = (ulong)(int)(r0_6 >> 32);
                    ctx->SetS32(4, (int)(r0_6));
                } while (bc_2);
            }
            // The second pass runs over the entries counted at offset 76, with register 18 as its
            // index.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 76u))));
            var bc_9 = ctx->GetS64(2) <= 0L;
            ctx->SetU64(18, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            if (!bc_9)
            {
                // Register 20 minus 16576 forms the first argument for sub_00412CE0 and
                // sub_00412C50. Register 19 holds the 20-byte multiplier and register 17 the
                // entry's byte offset, stepping by 12.
                ctx->SetS32(20, 5832704);
                ctx->SetS32(19, 20);
                ctx->SetU64(17, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                bool bc_10;
                do
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 72u))));
                    ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8u))));
                    // A zero word at offset 8 skips the call; both branches end with the entry
                    // base in register 2.
                    if (ctx->GetU64(5) == (ulong)(ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 72u))));
                    }
                    else
                    {
                        // Register 31 gets the return address for the call, and register 5 still
                        // holds the entry's word at offset 8 as the second argument.
                        ctx->SetU64(31, 4177828UL);
                        ctx->SetS32(4, ctx->GetS32(20) + -16576);
                        sub_00412CE0(ctx, ram);
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 72u))));
                        ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                        // After the call, the word at offset 8 is cleared.
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 8u), (uint)(ctx->GetU32(0)));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 72u))));
                    }
                    ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4u))));
                    var bc_11 = ctx->GetU64(5) == (ulong)(ctx->GetU64(0));
                    // The size, count × 20, is formed before the zero test; a count of 4 gives 80.
                    long r0_7 = (long)ctx->GetS32(5) * (long)ctx->GetS32(19);
                    ctx->LO = (ulong)(int)(r0_7);
                    ctx->HI = (ulong)(int)(r0_7 >> 32);
                    ctx->SetS32(5, (int)(r0_7));
                    if (!bc_11)
                    {
                        // sub_00412C50 receives the value of register 20 minus 16576, count × 20
                        // and 16.
                        ctx->SetS32(6, 16);
                        ctx->SetS32(4, ctx->GetS32(20) + -16576);
                        ctx->SetU64(31, 4177876UL);
                        ctx->SetU64(5, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
                        sub_00412C50(ctx, ram);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 72u))));
                        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(3));
                        // The value that sub_00412C50 leaves in register 2 becomes the entry's new
                        // word at offset 8.
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 8u), (uint)(ctx->GetU32(2)));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 72u))));
                        ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                        // The entry address and count are read again from memory because register
                        // 2 was taken by the result. Count × 20 reaches register 6 through LO.
                        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4u))));
                        long r0_8 = (long)ctx->GetS32(6) * (long)ctx->GetS32(19);
                        ctx->LO = (ulong)(int)(r0_8);
                        ctx->HI = (ulong)(int)(r0_8 >> 32);
                        ctx->SetU64(6, (ulong)(ctx->LO));
                        ctx->SetU64(31, 4177920UL);
                        // sub_0047C480 receives the new pointer, 0 and count × 20.
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8u))));
                        sub_0047C480(ctx, ram);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 72u))));
                        ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(3));
                        // The entry's count is reset to 0 once it has been used.
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4u), (uint)(ctx->GetU32(0)));
                    }
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 76u))));
                    // The entry count at offset 76 is reread each pass, and register 17 advances
                    // to the next 12-byte entry.
                    ctx->SetS32(18, ctx->GetS32(18) + 1);
                    ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(2) ? 1UL : 0UL);
                    bc_10 = !(ctx->GetU64(2) == (ulong)(ctx->GetU64(0)));
                    ctx->SetS32(17, ctx->GetS32(17) + 12);
                } while (bc_10);
            }
            // The saved registers are restored and the frame is released before control goes to
            // the address in register 31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
