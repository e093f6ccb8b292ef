/*
 * Handles one request against a record in emulated PS2 memory, taking the record address in
 * register 4 and a request code in register 5, and working only through the CpuContext registers
 * and the emulated RAM. It saves registers 16–22 and 31 in a 208-byte stack frame. It skips all
 * work when the word at 0x510000+0x4D30+372 is zero, and it returns early for code 20 while
 * record+336 is set. Otherwise it branches on the code: 0, 1, 2, 4, 18 and 20 each have their own
 * path, and any other code falls through to the return. Before each call to another routine it
 * sets register 31 to a resume address, and every path leaves through one shared epilogue that
 * reloads the saved registers and hands control back via RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments and results travel in ctx registers rather than C# parameters. Register 29 is the
    /// stack pointer, register 0 serves throughout as the zero operand for moves and comparisons,
    /// and the caller's return address arrives in register 31.
    /// </summary>
    public static unsafe void sub_001605B0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has taken over this entry point, no frame has been
        // built yet, so returning straight away leaves the registers exactly as they came in.
        if (RuntimeDispatcher.CheckEntry(0x1605B0, ctx, ram)) return;
        // Reserves a 208-byte frame. Offsets 96–207 hold the seven saved 128-bit registers and
        // 80–87 the return address. Offsets 0–79 are scratch space for the 20-byte block and the
        // 8-byte pair built on the code-20 path.
        ctx->SetS32(29, ctx->GetS32(29) + -208);
        // Registers 16–22 are overwritten below, so their full 128-bit contents are saved here and
        // reloaded into the same slots by the epilogue.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(18));
        // Register 17 keeps the record address from register 4 for most of the function; only the
        // code-20 path later reuses it for another pointer.
        ctx->SetU64(17, (ulong)((long)(ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(22));
        // Register 31 is saved because every call below overwrites it with a resume address, and
        // the epilogue must reload it for OnReturn.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
        // The word at record+336 gates the early exit below; the code-18 path is the one that sets
        // it to 1.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 336u)));
        {
            var condTaken = ((ctx->GetU64(2) != ctx->GetU64(0)));
            // Register 16 takes the request code before the branch is acted on, so it is set on
            // both paths; the rest of the function dispatches on it.
            ctx->SetU64(16, (ulong)((long)(ctx->GetU64(5) + ctx->GetU64(0))));
            if (condTaken)
            {
                ctx->SetS32(2, 0x14);
                // Example: with the word at +336 equal to 1 and code 0x14 (20), the function
                // reloads register 16 and leaves without touching anything else. If +336 is zero,
                // or the code is anything else, control drops into the main path.
                if (ctx->GetU64(16) == ctx->GetU64(2))
                {
                    // The jump to L_00160850 skips the epilogue's own reload of register 16, so
                    // that register is reloaded here first.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
                    goto L_00160850;
                }
            }
        }
L_00160710:
        ctx->SetS32(2, 0x510000);
        ctx->SetS32(19, ctx->GetS32(2) + 0x4D30);
        // The word at 0x514D30+372 is kept in register 18 and passed to several calls. When it is
        // zero, the whole dispatch is skipped and the function only restores and returns.
        ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 372u)));
        {
            var condTaken = ((ctx->GetU64(18) != ctx->GetU64(0)));
            ctx->SetU64(20, (ulong)((long)(ctx->GetU64(2) + ctx->GetU64(0))));
            if (condTaken)
            {
                // Register 2 is 1 on both outcomes, which is the value the chain at L_0016075C
                // compares against for code 1.
                var condTaken2 = ((ctx->GetU64(16) == ctx->GetU64(0)));
                ctx->SetS32(2, 1);
                // Code 0 path: it decides whether to store 1 at record+48, then returns.
                if (condTaken2)
                {
                    ctx->SetU64(31, 0x160614u);
                    ctx->SetU64(4, (ulong)((long)(ctx->GetU64(18) + ctx->GetU64(0))));
                    // sub_001DD450 receives register 18 in register 4. A nonzero result together
                    // with a zero word at 0x514D30+996 sends control to L_0016075C with register 2
                    // = 1. There, code 0 matches none of the cases (1, 2, 20, 18, 4), so that
                    // route ends in the plain return without writing record+48.
                    sub_001DD450(ctx, ram);
                    {
                        var condTaken3 = ((ctx->GetU64(2) != ctx->GetU64(0)));
                        if (condTaken3)
                        {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 996u)));
                            {
                                var condTaken4 = ((ctx->GetU64(2) == ctx->GetU64(0)));
                                ctx->SetS32(2, 1);
                                if (condTaken4)
                                {
                                    goto L_0016075C;
                                }
                            }
                        }
                    }
                    // Otherwise the result of sub_002800F0 is passed in register 4 to
                    // sub_00280508, and that call's result chooses one of the two ways below of
                    // reaching the float test.
                    ctx->SetU64(31, 0x160630u);
                    sub_002800F0(ctx, ram);
                    ctx->SetU64(31, 0x160638u);
                    ctx->SetU64(4, (ulong)((long)(ctx->GetU64(2) + ctx->GetU64(0))));
                    sub_00280508(ctx, ram);
                    {
                        var condTaken5 = ((ctx->GetU64(2) != ctx->GetU64(0)));
                        if (condTaken5)
                        {
                            // On a nonzero result, the float at record+216 is loaded straight into
                            // F1 for the test.
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 216u));
                        }
                        else
                        {
                            ctx->SetU64(31, 0x160648u);
                            // On a zero result, sub_002800F0 is called again and the word at its
                            // result+172 is checked. When that word is zero, register 2 is cleared
                            // and the float test is skipped, which L_001607B4 treats the same as a
                            // failed test.
                            sub_002800F0(ctx, ram);
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 172u)));
                            {
                                var condTaken6 = ((ctx->GetU64(3) == ctx->GetU64(0)));
                                ctx->SetU64(2, (ulong)((long)(ctx->GetU64(0) + ctx->GetU64(0))));
                                if (condTaken6)
                                {
                                    goto L_001607B4;
                                }
                            }
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 216u));
                        }
                    }
                    // F0 receives the zero bits of register 0, which is +0.0f. The condition
                    // therefore holds when 0.0 <= the float from record+216, as Ps2Float.CompareLe
                    // evaluates it.
                    ctx->SetFpuBits(0, ctx->GetU32(0));
                    ctx->Cop1Condition = Ps2Float.CompareLe(ref ctx->F[0], ref ctx->F[1]);
                    {
                        var condTaken7 = ((ctx->Cop1Condition));
                        // Register 2 ends as 1 when the test held and 0 otherwise.
                        ctx->SetS32(2, 1);
                        if (!condTaken7)
                        {
                            ctx->SetU64(2, (ulong)((long)(ctx->GetU64(0) + ctx->GetU64(0))));
                        }
                    }
// Reached with register 2 holding the test result; a 0 comes either from a failed float test or
// from the skipped one.
L_001607B4:
                    {
                        var condTaken8 = ((ctx->GetU64(2) != ctx->GetU64(0)));
                        ctx->SetS32(2, 1);
                        if (!condTaken8)
                        {
                            // When the result is 0, record+240 decides instead. Only the value 1
                            // lets the function go on to the store; any other value returns
                            // without writing record+48.
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 240u)));
                            {
                                var condTaken9 = ((ctx->GetU64(3) != ctx->GetU64(2)));
                                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
                                if (condTaken9)
                                {
                                    goto L_00160850;
                                }
                            }
                            ctx->SetS32(2, 1);
                        }
                    }
                    {
                        bool condTaken10 = true;
                        // Register 2 is 1 on every path that reaches this point, so record+48 is
                        // set to 1 before the return.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48u, ctx->GetU32(2));
                        if (condTaken10)
                        {
                            goto L_0016081C;
                        }
                    }
                }
// Dispatch on the request code in register 16. It is entered with register 2 = 1, so the first
// test matches code 1.
L_0016075C:
                {
                    var condTaken11 = ((ctx->GetU64(16) != ctx->GetU64(2)));
                    // Register 5 = 2 is the comparand for code 2. On the code-20 path it is also
                    // the value written to offset 0 of the stack block.
                    ctx->SetS32(5, 2);
                    if (!condTaken11)
                    {
                        bool condTaken12 = true;
                        // Code 1 stores the code itself, 1, at record+120.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 120u, ctx->GetU32(16));
                        if (condTaken12)
                        {
                            goto L_0016081C;
                        }
                    }
                }
                {
                    var condTaken13 = ((ctx->GetU64(16) != ctx->GetU64(5)));
                    if (condTaken13)
                    {
                        // Any code other than 1 or 2 sets register 2 to 0x14 (20) for the next
                        // comparison.
                        ctx->SetS32(2, 0x14);
                    }
                    else
                    {
                        bool condTaken14 = true;
                        // Code 2 stores register 2, still 1 from entry, at record+232.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 232u, ctx->GetU32(2));
                        if (condTaken14)
                        {
                            goto L_0016081C;
                        }
                    }
                }
                {
                    var condTaken15 = ((ctx->GetU64(16) != ctx->GetU64(2)));
                    // Register 2 becomes 0x12 (18) on both outcomes, which is the comparand of the
                    // following case.
                    ctx->SetS32(2, 0x12);
                    if (!condTaken15)
                    {
                        // Code 20 continues only while the word at 0x514BB0+100 is zero. Register
                        // 22 keeps 0x510000 so 0x514BB0 can be rebuilt after the calls below.
                        ctx->SetS32(2, 0x510000);
                        ctx->SetU64(22, (ulong)((long)(ctx->GetU64(2) + ctx->GetU64(0))));
                        ctx->SetS32(2, ctx->GetS32(2) + 0x4BB0);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 100u)));
                        {
                            var condTaken16 = ((ctx->GetU64(3) != ctx->GetU64(0)));
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
                            if (condTaken16)
                            {
                                goto L_00160850;
                            }
                        }
                        // A 20-byte block is built at the frame base. Offset 16 gets 0x4B0000 +
                        // 0x16D8 = 0x4B16D8, and register 21 keeps 0x4B0000 so the same value can
                        // be recomputed later.
                        ctx->SetS32(2, 0x4B0000);
                        ctx->SetS32(3, ctx->GetS32(20) + 0x4D30);
                        ctx->SetU64(21, (ulong)((long)(ctx->GetU64(2) + ctx->GetU64(0))));
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 988u)));
                        ctx->SetS32(2, ctx->GetS32(2) + 0x16D8);
                        {
                            var condTaken17 = ((ctx->GetU64(4) != ctx->GetU64(0)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
                            // Offset 0 of the block is 0 when the word at 0x514D30+988 is zero and
                            // 2 (register 5) otherwise.
                            if (!condTaken17)
                            {
                                bool condTaken18 = true;
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                                if (condTaken18)
                                {
                                    goto L_00160870;
                                }
                            }
                        }
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));
L_00160870:
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                        // Register 16 switches from the code to 0x490000. The word at
                        // 0x490000+8156 is a pointer slot read on every pass through this path.
                        ctx->SetS32(16, 0x490000);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8156u)));
                        // Offsets 4, 8 and 12 receive the record's first word and two zeros, which
                        // completes the block at sp+0..19.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(0));
                        {
                            var condTaken19 = ((ctx->GetU64(3) != ctx->GetU64(0)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
                            // An empty slot is filled here: sub_003C03B0 is called with 0x50 (80),
                            // its result goes in register 4 to sub_0014FD60, and that call's
                            // result is stored in the slot. A later pass reuses the stored value
                            // unless it is zero.
                            if (!condTaken19)
                            {
                                ctx->SetU64(31, 0x160720u);
                                ctx->SetS32(4, 0x50);
                                sub_003C03B0(ctx, ram);
                                ctx->SetU64(31, 0x160728u);
                                ctx->SetU64(4, (ulong)((long)(ctx->GetU64(2) + ctx->GetU64(0))));
                                sub_0014FD60(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8156u, ctx->GetU32(2));
                            }
                        }
                        // Register 17 now holds the slot's pointer instead of the record. Register
                        // 19 keeps the frame base as the source for the block copy.
                        ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8156u)));
                        ctx->SetU64(19, (ulong)((long)(ctx->GetU64(29) + ctx->GetU64(0))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                        {
                            var condTaken20 = ((ctx->GetU64(2) != ctx->GetU64(0)));
                            // Register 16 now holds the index, read back from sp+4 (the record's
                            // first word).
                            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
                            if (condTaken20)
                            {
                                // Register 2 ends as 1 only when the word at the pointer is
                                // nonzero, the index is 0 or more, the index is below the word at
                                // pointer+4, and the index is below 8; every other case leaves 0.
                                // Example: index 3 with 5 at pointer+4 gives 1, but index 8 with
                                // 10 at pointer+4 gives 0.
                                var condTaken21 = ((ctx->GetS64(16) < 0L));
                                ctx->SetU64(2, (ulong)((long)(ctx->GetU64(0) + ctx->GetU64(0))));
                                if (condTaken21)
                                {
                                    goto L_00160900;
                                }
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
                                ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(2)) ? 1UL : 0UL);
                                {
                                    var condTaken22 = ((ctx->GetU64(2) != ctx->GetU64(0)));
                                    // The index < 8 result replaces register 2 before the bound
                                    // comparison is acted on. The outer branch therefore uses the
                                    // bound check, and the inner branch uses the < 8 check.
                                    ctx->SetU64(2, ((ctx->GetS64(16) < 8L)) ? 1UL : 0UL);
                                    if (condTaken22)
                                    {
                                        var condTaken23 = ((ctx->GetU64(2) != ctx->GetU64(0)));
                                        ctx->SetS32(2, 1);
                                        if (condTaken23)
                                        {
                                            goto L_00160900;
                                        }
                                    }
                                }
                            }
                        }
                        ctx->SetU64(2, (ulong)((long)(ctx->GetU64(0) + ctx->GetU64(0))));
L_00160900:
                        {
                            var condTaken24 = ((ctx->GetU64(2) != ctx->GetU64(0)));
                            ctx->SetS32(2, 1);
                            if (condTaken24)
                            {
                                ctx->SetZ32(4, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 60u)));
                                // The byte at pointer+60 is used as a bitmask over indices 0–7. 1
                                // << (index & 31), cut to 8 bits, selects the index's bit; for
                                // example, index 3 gives 0x08.
                                ctx->SetS32(2, (int)((uint)ctx->GetS32(2) << ((int)(ctx->GetU32(16) & 31))));
                                ctx->SetU64(2, ctx->GetU64(2) & 0xFFUL);
                                ctx->SetU64(3, ctx->GetU64(4) & ctx->GetU64(2));
                                {
                                    var condTaken25 = ((ctx->GetU64(3) != ctx->GetU64(0)));
                                    // Only a clear bit leads on; a set bit skips the copy and the
                                    // table store.
                                    if (!condTaken25)
                                    {
                                        // The bit is set and written back before sub_003C03B0 is
                                        // called with 0x14 (20). Its result in register 2 is the
                                        // destination that receives the 20 bytes copied below.
                                        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                                        ctx->SetS32(4, 0x14);
                                        ctx->SetU64(31, 0x160794u);
                                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 60u, (byte)(ctx->GetU32(2)));
                                        sub_003C03B0(ctx, ram);
                                        // Register 3 recomputes 0x4B16D8 from register 21.
                                        // Register 5 = index * 8 is the byte offset of an 8-byte
                                        // table entry; for example, index 3 gives 24.
                                        ctx->SetS32(3, ctx->GetS32(21) + 0x16D8);
                                        ctx->SetS32(5, (int)((uint)ctx->GetS32(16) << 3));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(3));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetU32(3));
                                        // The Left/Right load pairs at +7/+0 and +15/+8 move bytes
                                        // 0–15 of the stack block into registers 4 and 6 without
                                        // needing alignment, and the matching store pairs write
                                        // them to the result. The word at offset 16 is copied
                                        // next, and the final store leaves 0x4B16D8 there.
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(19) + 7u);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(19));
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(19) + 15u);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(19) + 8u);
                                        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16u)));
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 7u);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2));
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 15u);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 8u);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetU32(7));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetU32(3));
                                        // Register 3 = word at pointer+44 plus index*8, which
                                        // addresses the table entry. The pair (the copied block's
                                        // first word, the block's address) is staged at sp+48..55
                                        // and also at sp+64..71.
                                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u)));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(4));
                                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(2));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(4));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(2));
                                        // The 8 bytes at sp+48 are loaded into register 2 and
                                        // stored at the entry. In little-endian memory, the
                                        // entry's low word is the block's first word and its high
                                        // word is the block address.
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 55u);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 48u);
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7u);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3));
                                    }
                                }
                            }
                        }
                        // When the word at 0x514BB0+80 is nonzero, sub_002E1BC0 is called with it
                        // in register 4 and 0 in register 5. Register 16 is set to 0x514D30 on
                        // both paths for the checks that follow.
                        ctx->SetS32(2, ctx->GetS32(22) + 0x4BB0);
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 80u)));
                        {
                            var condTaken26 = ((ctx->GetU64(4) != ctx->GetU64(0)));
                            ctx->SetS32(16, ctx->GetS32(20) + 0x4D30);
                            if (condTaken26)
                            {
                                ctx->SetU64(31, 0x160814u);
                                ctx->SetU64(5, (ulong)((long)(ctx->GetU64(0) + ctx->GetU64(0))));
                                sub_002E1BC0(ctx, ram);
                                ctx->SetS32(16, ctx->GetS32(20) + 0x4D30);
                            }
                        }
                        // Every route into L_001609F0 arrives with register 2 = 0x4B16D8, which is
                        // then stored at sp+16. A nonzero word at 0x514D30+988 goes there
                        // directly.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 988u)));
                        {
                            var condTaken27 = ((ctx->GetU64(2) != ctx->GetU64(0)));
                            ctx->SetS32(2, ctx->GetS32(21) + 0x16D8);
                            if (!condTaken27)
                            {
                                {
                                    // When register 18 is zero, the same store happens and the
                                    // function returns without calling anything.
                                    var condTaken28 = ((ctx->GetU64(18) == ctx->GetU64(0)));
                                    if (condTaken28)
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
                                        goto L_0016081C;
                                    }
                                }
                                ctx->SetU64(31, 0x160834u);
                                ctx->SetU64(4, (ulong)((long)(ctx->GetU64(18) + ctx->GetU64(0))));
                                // If sub_001DD450(register 18) is nonzero and the word at
                                // 0x514D30+996 is zero, the remaining calls are skipped.
                                sub_001DD450(ctx, ram);
                                {
                                    var condTaken29 = ((ctx->GetU64(2) != ctx->GetU64(0)));
                                    if (condTaken29)
                                    {
                                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 996u)));
                                        {
                                            var condTaken30 = ((ctx->GetU64(2) == ctx->GetU64(0)));
                                            ctx->SetS32(2, ctx->GetS32(21) + 0x16D8);
                                            if (condTaken30)
                                            {
                                                goto L_001609F0;
                                            }
                                        }
                                    }
                                }
                                ctx->SetU64(31, 0x160850u);
                                ctx->SetU64(4, (ulong)((long)(ctx->GetU64(18) + ctx->GetU64(0))));
                                // Otherwise sub_001DD3F8 chooses between sub_001DCAB8 on a nonzero
                                // result and sub_001AEA10 on zero; each receives register 18 in
                                // register 4.
                                sub_001DD3F8(ctx, ram);
                                {
                                    var condTaken31 = ((ctx->GetU64(2) != ctx->GetU64(0)));
                                    if (condTaken31)
                                    {
                                        ctx->SetU64(31, 0x160860u);
                                        ctx->SetU64(4, (ulong)((long)(ctx->GetU64(18) + ctx->GetU64(0))));
                                        sub_001DCAB8(ctx, ram);
                                        bool condTaken32 = true;
                                        ctx->SetS32(2, ctx->GetS32(21) + 0x16D8);
                                        if (condTaken32)
                                        {
                                            goto L_001609F0;
                                        }
                                    }
                                }
                                ctx->SetU64(31, 0x160870u);
                                ctx->SetU64(4, (ulong)((long)(ctx->GetU64(18) + ctx->GetU64(0))));
                                sub_001AEA10(ctx, ram);
                                // Register 2 is set again after the call, so L_001609F0 stores
                                // 0x4B16D8 whatever the call left in that register.
                                ctx->SetS32(2, ctx->GetS32(21) + 0x16D8);
                            }
                        }
L_001609F0:
                        {
                            bool condTaken33 = true;
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
                            if (condTaken33)
                            {
                                goto L_0016081C;
                            }
                        }
                    }
                }
                {
                    // Code 18: register 16 is reused as a flag that starts at 1, and only the
                    // tests below clear it.
                    var condTaken34 = ((ctx->GetU64(16) != ctx->GetU64(2)));
                    ctx->SetS32(2, 4);
                    if (!condTaken34)
                    {
                        {
                            ctx->SetS32(2, ctx->GetS32(20) + 0x4D30);
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 464u)));
                            var condTaken35 = ((ctx->GetU64(4) != ctx->GetU64(0)));
                            ctx->SetS32(16, 1);
                            if (condTaken35)
                            {
                                // Register 5 becomes 1 when the word at (word at 0x514D30+464)+688
                                // is nonzero and not 8, because XOR with 8 gives zero only for 8.
                                // Example: 3 ^ 8 = 11, so register 5 stays 1; 8 ^ 8 = 0, so it is
                                // cleared.
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 688u)));
                                {
                                    var condTaken36 = ((ctx->GetU64(2) != ctx->GetU64(0)));
                                    ctx->SetU64(5, (ulong)((long)(ctx->GetU64(0) + ctx->GetU64(0))));
                                    if (condTaken36)
                                    {
                                        ctx->SetU64(2, ctx->GetU64(2) ^ 0x08UL);
                                        ctx->SetU64(5, (ulong)((long)(ctx->GetU64(16) + ctx->GetU64(0))));
                                        {
                                            var condTaken37 = (ctx->GetU64(2) == 0UL);
                                            if (condTaken37)
                                            {
                                                ctx->SetU64(5, (ulong)((long)(ctx->GetU64(0) + ctx->GetU64(0))));
                                            }
                                        }
                                    }
                                }
                                {
                                    var condTaken38 = ((ctx->GetU64(5) != ctx->GetU64(0)));
                                    if (condTaken38)
                                    {
                                        // With register 5 set, a zero word at +684 clears the
                                        // flag, which ends code 18 with no effect. A nonzero word
                                        // instead calls sub_0030ED20 with the same pointer still
                                        // in register 4.
                                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 684u)));
                                        {
                                            var condTaken39 = ((ctx->GetU64(2) != ctx->GetU64(0)));
                                            if (!condTaken39)
                                            {
                                                ctx->SetU64(16, (ulong)((long)(ctx->GetU64(0) + ctx->GetU64(0))));
                                            }
                                            else
                                            {
                                                ctx->SetU64(31, 0x1608C8u);
                                                sub_0030ED20(ctx, ram);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        {
                            // Code 18 continues only when the flag is set and the word at
                            // 0x514BB0+84 is nonzero.
                            var condTaken40 = ((ctx->GetU64(16) == ctx->GetU64(0)));
                            ctx->SetS32(2, 0x510000);
                            if (condTaken40)
                            {
                                goto L_0016081C;
                            }
                            ctx->SetS32(4, ctx->GetS32(2) + 0x4BB0);
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 84u)));
                            {
                                var condTaken41 = ((ctx->GetU64(3) == ctx->GetU64(0)));
                                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
                                if (condTaken41)
                                {
                                    goto L_00160850;
                                }
                            }
                            // A nonzero word at 0x514BB0+184 or at record+336 ends the path.
                            // Registers 16 and 17 are reloaded before the jump to L_00160854,
                            // which restores only from register 18 onward.
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 184u)));
                            {
                                var condTaken42 = ((ctx->GetU64(2) != ctx->GetU64(0)));
                                if (condTaken42)
                                {
                                    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
                                    goto L_00160854;
                                }
                            }
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 336u)));
                            {
                                var condTaken43 = ((ctx->GetU64(2) != ctx->GetU64(0)));
                                if (condTaken43)
                                {
                                    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
                                    goto L_00160854;
                                }
                            }
                            // Otherwise record+340 gets 0x1E (30) and record+336 gets 1, which
                            // arms the code-20 early exit at the top of a later call. sub_002BBCB0
                            // is then called with the word at 0x514BB0+84.
                            ctx->SetS32(3, 1);
                            ctx->SetS32(2, 0x1E);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 340u, ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 336u, ctx->GetU32(3));
                            ctx->SetU64(31, 0x160910u);
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 84u)));
                            sub_002BBCB0(ctx, ram);
                            {
                                bool condTaken44 = true;
                                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
                                if (condTaken44)
                                {
                                    goto L_00160850;
                                }
                            }
                        }
                    }
                }
                {
                    // Code 4 is the last case. Any code not matched by now returns here without
                    // writing anything.
                    var condTaken45 = ((ctx->GetU64(16) != ctx->GetU64(2)));
                    if (condTaken45)
                    {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
                        goto L_00160850;
                    }
                }
                ctx->SetU64(31, 0x160928u);
                // sub_002E8BA8 is called; a nonzero result together with a zero word at
                // 0x514D30+996 ends the path before the indirect call.
                sub_002E8BA8(ctx, ram);
                {
                    var condTaken46 = ((ctx->GetU64(2) != ctx->GetU64(0)));
                    ctx->SetS32(2, ctx->GetS32(20) + 0x4D30);
                    if (condTaken46)
                    {
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 996u)));
                        {
                            var condTaken47 = ((ctx->GetU64(3) == ctx->GetU64(0)));
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
                            if (condTaken47)
                            {
                                goto L_00160850;
                            }
                        }
                    }
                }
                // The word at register 18+80 points to a table. The target address comes from its
                // +460 and a signed 16-bit adjustment from its +456, and register 4 = register 18
                // + adjustment is passed in. Example: adjustment -8 with register 18 = 0x1000
                // passes 0xFF8.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u)));
                ctx->SetS32(4, (int)(unchecked((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 456u)))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 460u)));
                ctx->SetU64(31, 0x160950u);
                {
                    var v0 = ctx->GetU32(2);
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(v0, ctx, ram);
                }
            }
        }
// The epilogue has three entry points: L_0016081C reloads from register 16, L_00160850 from 17 and
// L_00160854 from 18. Paths that already reloaded the lower registers join further down.
L_0016081C:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
L_00160850:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
L_00160854:
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        // Register 31 is reloaded before the frame is released because OnReturn takes the return
        // address from it.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        // Adding 208 undoes the entry adjustment and returns register 29 to the caller's value.
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
