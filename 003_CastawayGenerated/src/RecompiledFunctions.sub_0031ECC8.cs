/*
 * Computes a result code of 0, 1, 2 or 3 in register 2 from two arguments in registers 4 and 5,
 * working only through the register context and the stack frame it builds in ram. A first pass
 * walks a range reached through a global pointer, keeping the largest 16-bit value among
 * qualifying entries, and returns 1 if that value reaches 40. A second pass over a related range
 * counts qualifying entries and returns 1 at 20 or more. Otherwise a nonzero second argument leads
 * to a two-index walk that counts matching codes, giving 2 at 200 or more and 0 below. A zero
 * second argument instead fills two totals through sub_0031E240 and sub_0031E508 and returns 3
 * when they pass 500 or 999. Every exit joins one epilogue that restores the registers saved on
 * entry.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in registers 4 and 5, and callees likewise read arguments from registers 4
    /// to 8 set just before them and leave results in register 2, so register 2 is re-read after
    /// every call rather than trusted across one.
    /// </summary>
    public static unsafe void sub_0031ECC8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check for this routine's address returns true, the routine
        // exits before building its frame, so no register is saved and the epilogue does not run.
        if (RuntimeDispatcher.CheckEntry(3271880u, ctx, ram)) return;
        // Reserves a 368-byte frame by moving the stack pointer in register 29 down; every stack
        // offset below is relative to this new value, and the epilogue adds 368 back.
        ctx->SetS32(29, (ctx->GetS32(29) + -368));
        // Registers 16 to 23 and 30 are saved as full 128-bit values at offsets 224 to 352, and
        // the return address at 208, because the body reuses them; the saves are interleaved with
        // setup but all finish before the first call.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(23));
        // Register 18 keeps the base 5308416; adding 4294944416u wraps in 32-bit unsigned
        // arithmetic, so the read lands 22880 bytes below the base. The same word is read again
        // later from this register.
        ctx->SetS32(18, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(30));
        // The first argument moves to register 23 and the second to register 30 so both survive
        // the calls below; adding register 0, which reads as zero, is a plain register copy.
        ctx->SetU64(23, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294944416u)));
        ctx->SetU64(30, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352u, ctx->GetVec(16));
        // Registers 5, 20 and 22 are cleared: 5 is the second argument of the first call, 20 holds
        // the running maximum of the first scan and 22 the counter of the second scan.
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(21));
        ctx->SetU64(20, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetU64(31));
        // Register 31 is loaded with the address the callee returns to before each call, in the
        // same way this routine's own epilogue passes register 31 to RuntimeDispatcher.OnReturn.
        ctx->SetU64(31, 3271956ul);
        ctx->SetU64(22, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_001C64E8(ctx, ram);
        ctx->SetS32(2, 5308416);
        ctx->SetS32(4, (ctx->GetS32(29) + 144));
        // Register 21 keeps a pointer read from 22888 bytes below the base; its fields at +4 and
        // +8 feed both scans below.
        ctx->SetS32(21, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944408u)));
        ctx->SetU64(31, 3271976ul);
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8u)));
        // Fills sp+144 from the field at register 21 + 8; that word is copied to sp+160, which
        // becomes the cursor of the second scan.
        sub_0017BF68(ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u)));
        ctx->SetS32(17, (ctx->GetS32(29) + 148));
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 3271996ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU32(3));
        // These three calls produce the value at sp+152 that is copied into sp+148, the cursor the
        // first scan advances.
        sub_001E5620(ctx, ram);
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8u)));
        ctx->SetS32(16, (ctx->GetS32(29) + 152));
        ctx->SetU64(31, 3272012ul);
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        sub_001E5630(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 3272024ul);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
        sub_001E5640(ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 152u)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetU32(3));
        // Jumps to the loop test first, so an empty range runs no body.
        goto label_3272076;
        label_3272060:;
        // First-scan body: sub_0017BEC0 on the cursor yields an entry whose field at +4 points to
        // an object; entries with a null object or a zero word at object + 60 skip straight to the
        // advance.
        ctx->SetU64(31, 3272048ul);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_0017BEC0(ctx, ram);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u)));
        if (!(ctx->GetU64(4) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 60u)));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetU64(31, 3272080ul);
                // sub_001BA7E8 receives the object in register 4; only a zero result lets the
                // entry's leading 16-bit value compete for the maximum.
                sub_001BA7E8(ctx, ram);
                if ((ctx->GetU64(2)) == ctx->GetU64(0))
                {
                    ctx->SetU64(31, 3272096ul);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_0017BEC0(ctx, ram);
                    ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))));
                    // The unsigned comparison keeps the larger value in register 20; for example
                    // values 12, 45 and 30 leave 45.
                    ctx->SetU64(2, (ctx->GetU64(20) < ctx->GetU64(3)) ? 1UL : 0UL);
                    if ((ctx->GetU64(2)) != 0u)
                    {
                        ctx->SetU64(20, (ctx->GetU64(3)));
                    }
                }
            }
        }
        ctx->SetU64(31, 3272116ul);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        // Advances the cursor at sp+148; every body path reaches this call, including skipped
        // entries.
        sub_001E5650(ctx, ram);
        label_3272076:;
        // Loop test: sub_001E5630 writes an end value for register 21 + 4 at sp+0, compared below
        // with the cursor; register 19 keeps register 21 + 4 for the second scan.
        ctx->SetS32(5, (ctx->GetS32(21) + 4));
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetU64(31, 3272132ul);
        ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0)));
        sub_001E5630(ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 148u)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u)));
        bool scanNext = !(ctx->GetU64(3) == ctx->GetU64(2));
        // The low 16 bits of the maximum are taken before the branch so the value is ready when
        // the loop ends.
        ctx->SetU64(2, ctx->GetU64(20) & 65535UL);
        if (scanNext)
        {
            goto label_3272060;
        }
        // A maximum of 40 or more skips the second scan and returns 1; below 40, such as 39,
        // continues to the counting pass.
        ctx->SetU64(2, (ctx->GetS64(2)) < 40L ? 1UL : 0UL);
        bool notBelowLimit = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(17, (ctx->GetS32(29) + 164));
        if (!notBelowLimit)
        {
            // Second scan: the cursor lives at sp+160 and its end, recomputed on each test by
            // sub_0017BF68 from register 19, at sp+164; entering at the test handles an empty
            // range.
            ctx->SetS32(16, (ctx->GetS32(29) + 160));
            goto label_3272224;
            label_3272168:;
            ctx->SetU64(31, 3272176ul);
            // The cursor is copied to sp+156, whose address is already in register 4, and
            // sub_0017BEC0 reads the current entry through that copy.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 156u, ctx->GetU32(3));
            sub_0017BEC0(ctx, ram);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 60u)));
            if ((ctx->GetU64(2)) == ctx->GetU64(0))
            {
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            }
            else
            {
                ctx->SetU64(31, 3272200ul);
                sub_001BA7E8(ctx, ram);
                // Register 22 counts entries whose object has a nonzero word at +60 and for which
                // sub_001BA7E8 returns zero; the increment is computed first and kept only on that
                // zero result.
                ctx->SetS32(3, (ctx->GetS32(22) + 1));
                if ((ctx->GetU64(2) == 0u))
                {
                    ctx->SetU64(22, (ctx->GetU64(3)));
                }
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            }
            ctx->SetU64(31, 3272220ul);
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            // sub_0017BF78, given the cursor address and 0, is reached by both branches before the
            // next test.
            sub_0017BF78(ctx, ram);
            label_3272224:;
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 3272232ul);
            ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_0017BF68(ctx, ram);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 164u)));
            bool countNext = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(4, (ctx->GetS32(29) + 156));
            if (countNext)
            {
                goto label_3272168;
            }
            // Fewer than 20 counted entries lead to the second-argument branch; 20 or more fall
            // through to return 1.
            ctx->SetU64(2, (ctx->GetS64(22)) < 20L ? 1UL : 0UL);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                goto label_3272180;
            }
        }
        // Result 1 shared by both limit checks; the exit label restores the saved registers.
        ctx->SetS32(2, 1);
        goto label_3272792;
        label_3272180:;
        // The second argument in register 30 chooses the two-index count when nonzero and the
        // totals path when zero; register 18 is reloaded from the same global word on both paths.
        bool noGrid = ctx->GetU64(30) == ctx->GetU64(0);
        ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294944416u)));
        if (!noGrid)
        {
            ctx->SetS32(2, 1);
            // Frame slots for this branch: sp+192 holds the outer index starting at 1, sp+180 the
            // object from register 18, sp+176 the match counter starting at 0, and sp+184 and
            // sp+188 the outer and inner limits.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 180u, ctx->GetU32(18));
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetU64(31, 3272300ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetU32(0));
            sub_001E4378(ctx, ram);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 180u)));
            // Each limit is one less than what sub_001E4378 or sub_001E4380 returns, and both
            // indices start at 1, so they visit 1 to size minus 2; a size of 4 visits 1 and 2, and
            // a size of 2 or less visits nothing.
            ctx->SetS32(2, (ctx->GetS32(2) + -1));
            ctx->SetU64(31, 3272316ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 184u, ctx->GetU32(2));
            sub_001E4380(ctx, ram);
            ctx->SetS32(2, (ctx->GetS32(2) + -1));
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 3272332ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 188u, ctx->GetU32(2));
            // sub_00248AC0 is given sp+0 and sub_001E2AC0 sp+16; register 23 now points to sp+16,
            // replacing the first argument, which this branch no longer reads.
            sub_00248AC0(ctx, ram);
            ctx->SetS32(4, (ctx->GetS32(29) + 16));
            ctx->SetU64(31, 3272344ul);
            ctx->SetU64(23, (ctx->GetU64(4) + ctx->GetU64(0)));
            sub_001E2AC0(ctx, ram);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 192u)));
            ctx->SetS32(3, 1);
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 184u)));
            ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(5)) ? 1UL : 0UL);
            bool noRows = ctx->GetU64(2) == ctx->GetU64(0);
            // Byte sp+2 is set to 1, while bytes sp+0 and sp+1 receive the current outer and inner
            // index before each sub_001C5470 call, which gets sp+0 in register 6.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 2u, (byte)(ctx->GetU32(3)));
            if (!noRows)
            {
                bool moreRows;
                do
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 192u)));
                    ctx->SetS32(16, 1);
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 188u)));
                    // The next outer index is parked at sp+196 because register 4 is reused by the
                    // inner loop.
                    ctx->SetS32(2, (ctx->GetS32(2) + 1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 196u, ctx->GetU32(2));
                    ctx->SetU64(2, (ctx->GetS64(16)) < ctx->GetS64(3) ? 1UL : 0UL);
                    // When the inner limit is 1 or less the inner loop is skipped and register 4
                    // takes the next outer index directly.
                    if ((ctx->GetU64(2)) == ctx->GetU64(0))
                    {
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 196u)));
                    }
                    else
                    {
                        ctx->SetU64(18, (ctx->GetU64(23) + ctx->GetU64(0)));
                        ctx->SetS32(17, (ctx->GetS32(29) + 80));
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 192u)));
                        bool moreColumns;
                        do
                        {
                            ctx->SetU64(6, (ctx->GetU64(29) + ctx->GetU64(0)));
                            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 180u)));
                            // Register 21 holds the next inner index because register 16 is reused
                            // for the walked values below.
                            ctx->SetS32(21, (ctx->GetS32(16) + 1));
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 0u, (byte)(ctx->GetU32(4)));
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1u, (byte)(ctx->GetU32(16)));
                            ctx->SetU64(31, 3272444ul);
                            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                            // Per position, sub_001C5470 fills sp+80 from the object and the index
                            // bytes, sub_001E2B48 takes sp+16 and sp+80, sub_001E2B20 takes sp+80
                            // and 2, and sub_001E2FC8 returns the first value of a walk, zero
                            // meaning none.
                            sub_001C5470(ctx, ram);
                            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                            ctx->SetU64(31, 3272456ul);
                            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                            sub_001E2B48(ctx, ram);
                            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                            ctx->SetU64(31, 3272468ul);
                            ctx->SetS32(5, 2);
                            sub_001E2B20(ctx, ram);
                            ctx->SetU64(31, 3272476ul);
                            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                            sub_001E2FC8(ctx, ram);
                            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                            bool cellEmpty = ctx->GetU64(16) == ctx->GetU64(0);
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 188u)));
                            if (!cellEmpty)
                            {
                                // Codes 12, 13, 14 and 16 are held in registers for the
                                // comparisons; register 30 can be overwritten because the second
                                // argument was only needed for the branch above.
                                ctx->SetS32(30, 12);
                                ctx->SetS32(22, 13);
                                ctx->SetS32(20, 14);
                                ctx->SetS32(19, 16);
                                ctx->SetS32(2, (ctx->GetS32(16) + -1));
                                bool moreCells;
                                do
                                {
                                    // The unsigned test on value minus one skips values 1 and 2,
                                    // which go straight to sub_001E3030; value 0 never reaches
                                    // here because the walk stops on it.
                                    ctx->SetU64(2, (ctx->GetU64(2)) < 2UL ? 1UL : 0UL);
                                    bool skipCell = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                                    if (!skipCell)
                                    {
                                        ctx->SetU64(31, 3272532ul);
                                        ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
                                        // sub_001E2E40 returns a code for the current value; codes
                                        // 2, 12, 13, 14 and 16 set register 3 to 1 and any other
                                        // code leaves 0, which is then added to sp+176. For
                                        // example codes 2, 5 and 14 raise the counter by 2.
                                        sub_001E2E40(ctx, ram);
                                        ctx->SetS32(5, 2);
                                        bool isTypeTwo = ctx->GetU64(2) == ctx->GetU64(5);
                                        ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
                                        if (!isTypeTwo)
                                        {
                                            if ((ctx->GetU64(2) == ctx->GetU64(30)))
                                            {
                                                ctx->SetS32(3, 1);
                                                goto label_3272660;
                                            }
                                            if ((ctx->GetU64(2) == ctx->GetU64(22)))
                                            {
                                                ctx->SetS32(3, 1);
                                                goto label_3272660;
                                            }
                                            if ((ctx->GetU64(2) == ctx->GetU64(20)))
                                            {
                                                ctx->SetS32(3, 1);
                                                goto label_3272660;
                                            }
                                            bool notTypeSixteen = !(ctx->GetU64(2) == ctx->GetU64(19));
                                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u)));
                                            if (notTypeSixteen)
                                            {
                                                goto label_3272668;
                                            }
                                        }
                                        ctx->SetS32(3, 1);
                                        label_3272660:;
                                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u)));
                                        label_3272668:;
                                        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetU32(2));
                                        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                                    }
                                    ctx->SetU64(31, 3272604ul);
                                    ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
                                    // sub_001E3030 returns the value after register 16; zero ends
                                    // the walk.
                                    sub_001E3030(ctx, ram);
                                    ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                                    moreCells = !(ctx->GetU64(16) == ctx->GetU64(0));
                                    ctx->SetS32(2, (ctx->GetS32(16) + -1));
                                } while (moreCells);
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 188u)));
                            }
                            // Indices are masked to 8 bits because they are stored in single
                            // bytes; the inner loop repeats while the next index is below the
                            // inner limit.
                            ctx->SetU64(16, (ctx->GetU64(21) & 255UL));
                            ctx->SetU64(2, (ctx->GetS64(16)) < ctx->GetS64(3) ? 1UL : 0UL);
                            moreColumns = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 192u)));
                        } while (moreColumns);
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 196u)));
                    }
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 184u)));
                    // The next outer index, masked to 8 bits, is written back to sp+192 for the
                    // next pass to read.
                    ctx->SetU64(4, (ctx->GetU64(4) & 255UL));
                    ctx->SetU64(2, (ctx->GetS64(4)) < ctx->GetS64(5) ? 1UL : 0UL);
                    moreRows = !(ctx->GetU64(2) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192u, (uint)ctx->GetU64(4));
                } while (moreRows);
            }
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u)));
            // A counter below 200 gives 0 and 200 or more gives 2; both branches first call
            // sub_001E2B20 on sp+16 and sub_00248BE0 on sp+0, each with 2.
            ctx->SetU64(2, (ctx->GetS64(3)) < 200L ? 1UL : 0UL);
            bool underThreshold = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
            if (!underThreshold)
            {
                ctx->SetU64(31, 3272684ul);
                ctx->SetS32(5, 2);
                sub_001E2B20(ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(31, 3272696ul);
                ctx->SetS32(5, 2);
                sub_00248BE0(ctx, ram);
                // Result 2 is set after the calls, since register 2 receives their return values.
                ctx->SetS32(2, 2);
                goto label_3272792;
            }
            ctx->SetU64(31, 3272712ul);
            ctx->SetS32(5, 2);
            sub_001E2B20(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 3272724ul);
            ctx->SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            goto label_3272792;
        }
        // Totals path: words at sp+168 and sp+172 start at zero, and their addresses go to each of
        // the three calls together with the first argument still in register 23.
        ctx->SetS32(16, (ctx->GetS32(29) + 168));
        ctx->SetS32(17, (ctx->GetS32(29) + 172));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168u, ctx->GetU32(0));
        ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 172u, ctx->GetU32(0));
        ctx->SetS32(5, 1);
        ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(7, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 3272772ul);
        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
        // sub_0031E240 runs twice, with 1 and then 0 as its second argument, before sub_0031E508
        // takes both totals' addresses.
        sub_0031E240(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(7, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 3272796ul);
        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_0031E240(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 3272816ul);
        ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_0031E508(ctx, ram);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 168u)));
        // The result is 3 when the first total is 500 or more, or when it is below 500 and the
        // second exceeds 999; otherwise 0. For example 300 and 1000 give 3, while 300 and 999 give
        // 0.
        ctx->SetU64(2, (ctx->GetS64(2)) < 500L ? 1UL : 0UL);
        bool noScore = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 172u)));
        if (!noScore)
        {
            ctx->SetS32(4, 999);
            ctx->SetS32(2, 3);
            // Register 4 is reused for the flag 999 < second total; a zero flag replaces the
            // preloaded 3 with 0.
            ctx->SetU64(4, (ctx->GetS64(4)) < ctx->GetS64(3) ? 1UL : 0UL);
            if (ctx->GetU64(4) == 0UL)
            {
                ctx->SetU64(2, ctx->GetU64(0));
            }
            goto label_3272792;
        }
        ctx->SetS32(2, 3);
        // Common exit: every path arrives with its result in register 2, which the restores below
        // leave untouched.
        label_3272792:;
        // Restores the saved registers and return address from the slots written at entry; the
        // return address is reloaded before the frame is released because its slot lies inside the
        // frame.
        ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352u)));
        ctx->SetVec(17, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336u)));
        ctx->SetVec(18, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u)));
        ctx->SetVec(19, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u)));
        ctx->SetVec(20, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u)));
        ctx->SetVec(21, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u)));
        ctx->SetVec(22, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u)));
        ctx->SetVec(23, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u)));
        ctx->SetVec(30, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u)));
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 208u)));
        // Releases the 368-byte frame, then passes the restored return address to
        // RuntimeDispatcher.OnReturn.
        ctx->SetS32(29, (ctx->GetS32(29) + 368));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
