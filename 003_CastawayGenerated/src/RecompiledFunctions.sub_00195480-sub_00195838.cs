/*
 * Routines that work on a register context and emulated memory. One turns a pair of float
 * coordinates into a cell of a 63 by 63 grid and looks up a key byte in that cell. One zeroes a
 * 32-byte block. The rest set up, reset and update fields of a large object passed in R[4], at
 * offsets such as +72, +576, +704 and +880. Arguments arrive in R[4]–R[8] and results leave in
 * R[2]. R[29] is the stack pointer: routines move it down to spill R[16]–R[19] and R[31] and move
 * it back before returning through RuntimeDispatcher.OnReturn with R[31]. Two entries,
 * sub_00195538 and sub_001955A0, change one register and then continue straight into the next
 * routine.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Reads two floats from the pointer in R[5] and turns them into indices clamped to 0..62. It
    /// then scans the four key bytes of the selected 36-byte cell, which starts at R[4]+31964, for
    /// the key in R[6]. R[2] returns the address of the 8-byte slot for the matching key, or a
    /// fixed value when no key matches.
    /// </summary>
    public static void sub_00195480(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped; every routine below starts the
        // same way.
        if (RuntimeDispatcher.CheckEntry(0x195480, ctx, ram))
        {
            return;
        }

        // The constant bit pattern goes through R[1] into FPU register 2 and is added to both
        // coordinates before CvtWS converts them to integers.
        ctx->R[1].S32_0 = 1056964608;
        ctx->SetFpuBits(2, ctx->R[1].U32_0);
        // The coordinates are raw words at R[5] and R[5]+4. The first ends up in R[5], overwriting
        // the pointer, and the second in R[7].
        ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->R[5].U32_0));
        ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->R[5].U32_0 + 4u));
        ctx->F[1] = Castaway.Core.Ps2Float.Add(ctx->F[1], ctx->F[2]);
        ctx->F[0] = Castaway.Core.Ps2Float.Add(ctx->F[0], ctx->F[2]);
        ctx->SetFpuBits(2, (uint)Castaway.Core.Ps2Float.CvtWS(ctx->F[1]));
        ctx->R[5].S32_0 = (int)ctx->GetFpuBits(2);
        ctx->SetFpuBits(1, (uint)Castaway.Core.Ps2Float.CvtWS(ctx->F[0]));
        ctx->R[7].S32_0 = (int)ctx->GetFpuBits(1);

        // Clamps the first index into R[3]: negative gives 0, 63 or more gives 62, anything else
        // stays. For example -3→0, 10→10, 70→62. The comparison with 63 is made before the branch
        // but only used on the non-negative path.
        bool columnNegative = ctx->R[5].S64_0 < 0L;
        ctx->R[2].U64_0 = (ulong)((long)ctx->R[5].S64_0 < (long)63 ? 1 : 0);
        if (!columnNegative)
        {
            ctx->R[3].S32_0 = 62;
            if (ctx->R[2].U64_0 != 0ul)
            {
                ctx->R[3].U64_0 = ctx->R[5].U64_0;
            }
        }
        else
        {
            ctx->R[3].U64_0 = ctx->R[0].U64_0 + ctx->R[0].U64_0;
        }

        // The second index in R[7] is clamped the same way into R[8].
        bool rowNegative = ctx->R[7].S64_0 < 0L;
        ctx->R[5].U64_0 = ctx->R[3].U64_0 + ctx->R[0].U64_0;
        if (rowNegative)
        {
            ctx->R[8].U64_0 = ctx->R[0].U64_0 + ctx->R[0].U64_0;
        }
        else
        {
            ctx->R[2].U64_0 = (ulong)((long)ctx->R[7].S64_0 < (long)63 ? 1 : 0);
            ctx->R[8].S32_0 = 62;
            if (ctx->R[2].U64_0 != 0ul)
            {
                ctx->R[8].U64_0 = ctx->R[7].U64_0;
            }
        }

        // The first index is scaled by 2268, which is 63×36, so it picks a row of 63 cells; the
        // second is scaled by the 36-byte cell size. LO and HI are left as a multiply sets them.
        // Example: indices 10 and 5 give 22680+180+31964, so the cell starts at R[4]+54824.
        ctx->R[2].S32_0 = 2268;
        ctx->R[3].S32_0 = 36;
        long rowProduct = (long)ctx->R[5].S32_0 * (long)ctx->R[2].S32_0;
        ctx->LO = (ulong)(int)rowProduct;
        ctx->HI = (ulong)(int)(rowProduct >> 32);
        ctx->R[2].S32_0 = (int)rowProduct;
        long columnProduct = (long)ctx->R[8].S32_0 * (long)ctx->R[3].S32_0;
        ctx->LO = (ulong)(int)columnProduct;
        ctx->HI = (ulong)(int)(columnProduct >> 32);
        ctx->R[3].S32_0 = (int)columnProduct;
        // R[7] counts key slots 0..3 and R[5] walks the key bytes; R[3] keeps the cell start for
        // building the result.
        ctx->R[7].U64_0 = ctx->R[0].U64_0 + ctx->R[0].U64_0;
        ctx->R[2].S32_0 = ctx->R[2].S32_0 + 31964;
        ctx->R[2].S32_0 = ctx->R[4].S32_0 + ctx->R[2].S32_0;
        ctx->R[3].S32_0 = ctx->R[2].S32_0 + ctx->R[3].S32_0;
        ctx->R[5].U64_0 = ctx->R[3].U64_0 + ctx->R[0].U64_0;

        bool continueSearch;
        do
        {
            // Each key byte is sign-extended before the 64-bit compare with R[6], so R[6] must
            // hold the key in the same sign-extended form to match.
            ctx->R[2].S32_0 = (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->R[5].U32_0);
            bool found = ctx->R[2].U64_0 == ctx->R[6].U64_0;
            ctx->R[2].S32_0 = (int)ctx->R[7].U32_0 << 3;
            // A hit at slot i returns cell+4+i×8. Four key bytes are followed by four 8-byte
            // slots, filling the 36-byte cell exactly; slot 2 gives cell+20.
            if (found)
            {
                ctx->R[2].S32_0 = ctx->R[2].S32_0 + 4;
                ctx->R[2].S32_0 = ctx->R[3].S32_0 + ctx->R[2].S32_0;
                Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->R[31].U32_0);
                return;
            }
            // The loop stops after the fourth miss.
            ctx->R[7].S32_0 = ctx->R[7].S32_0 + 1;
            ctx->R[2].U64_0 = (ulong)((long)ctx->R[7].S64_0 < (long)4 ? 1 : 0);
            continueSearch = !(ctx->R[2].U64_0 == ctx->R[0].U64_0);
            ctx->R[5].S32_0 = ctx->R[5].S32_0 + 1;
        } while (continueSearch);

        // No key matched, so R[2] gets a fixed value built from two constants instead of a cell
        // address.
        ctx->R[2].S32_0 = 5308416;
        ctx->R[2].S32_0 = ctx->R[2].S32_0 + -16208;
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->R[31].U32_0);
    }

    public static void sub_00195538(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x195538, ctx, ram))
        {
            return;
        }

        // Clears R[2] and continues into sub_00195540 without setting R[31], so that routine
        // returns straight to this routine's caller with R[2] still zero.
        ctx->R[2].U64_0 = ctx->R[0].U64_0 + ctx->R[0].U64_0;
        sub_00195540(ctx, ram);
    }

    /// <summary>
    /// Zeroes the 32 bytes from R[4] to R[4]+31, using a 16-byte stack scratch area as the source.
    /// </summary>
    public static void sub_00195540(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x195540, ctx, ram))
        {
            return;
        }

        // Zeroes 12 scratch bytes, then reads them back: the left/right double loads cover exactly
        // sp..sp+7 into R[2], and the word at sp+8 goes into R[3], so both hold zero.
        ctx->R[29].S32_0 = ctx->R[29].S32_0 + -16;
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->R[29].U32_0 + 8u, ctx->R[0].U32_0);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->R[29].U32_0 + 4u, ctx->R[0].U32_0);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->R[29].U32_0, ctx->R[0].U32_0);
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->R[29].U32_0 + 7u);
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->R[29].U32_0);
        ctx->R[3].S32_0 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->R[29].U32_0 + 8u);
        // The left/right double stores write R[4]..R[4]+7 whatever its alignment, and the word
        // store covers +8..+11.
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->R[4].U32_0 + 7u);
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->R[4].U32_0);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->R[4].U32_0 + 8u, ctx->R[3].U32_0);
        // Repeats the same sequence for R[4]+16..27.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->R[29].U32_0 + 8u, ctx->R[0].U32_0);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->R[29].U32_0 + 4u, ctx->R[0].U32_0);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->R[29].U32_0, ctx->R[0].U32_0);
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->R[29].U32_0 + 7u);
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->R[29].U32_0);
        ctx->R[3].S32_0 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->R[29].U32_0 + 8u);
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->R[4].U32_0 + 23u);
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->R[4].U32_0 + 16u);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->R[4].U32_0 + 24u, ctx->R[3].U32_0);
        // Clears +28 and +12 directly; the 12-byte copies skip these two words, and this completes
        // all 32 bytes.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->R[4].U32_0 + 28u, ctx->R[0].U32_0);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->R[4].U32_0 + 12u, ctx->R[0].U32_0);
        // Releases the scratch area before returning.
        ctx->R[29].S32_0 = ctx->R[29].S32_0 + 16;
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->R[31].U32_0);
    }

    public static void sub_001955A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1955a0, ctx, ram))
        {
            return;
        }

        // Moves the stack pointer up 32 bytes and continues into sub_001955A8, so that routine's
        // 80-byte frame sits 32 bytes higher than on a direct call.
        ctx->R[29].S32_0 = ctx->R[29].S32_0 + 32;
        sub_001955A8(ctx, ram);
    }

    /// <summary>
    /// Resets the object in R[4]. Stores a fixed value at +20, clears +880 and +928, and walks the
    /// list whose head is at +940. It then calls sub_003DD0C0 on the +936 block and sub_00403270
    /// with 2 on the +704 block. Bit 0 of R[5] adds calls to sub_003BD250 and sub_003BFF60.
    /// </summary>
    public static void sub_001955A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1955a8, ctx, ram))
        {
            return;
        }

        // Saves R[16]–R[19] as 128-bit values and R[31] in the frame, and reloads them from the
        // same slots at the end. The body keeps the next node, the object, the +936 block and the
        // flags in those registers across calls.
        ctx->R[29].S32_0 = ctx->R[29].S32_0 + -80;
        ctx->R[2].S32_0 = 4915200;
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->R[29].U32_0 + 48u, ctx->GetVec(17));
        ctx->R[2].S32_0 = ctx->R[2].S32_0 + 13080;
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->R[29].U32_0 + 32u, ctx->GetVec(18));
        ctx->R[17].U64_0 = ctx->R[4].U64_0 + ctx->R[0].U64_0;
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->R[29].U32_0 + 16u, ctx->GetVec(19));
        ctx->R[18].S32_0 = ctx->R[17].S32_0 + 936;
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->R[29].U32_0 + 64u, ctx->GetVec(16));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->R[29].U32_0, ctx->R[31].U64_0);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->R[17].U32_0 + 20u, ctx->R[2].U32_0);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->R[17].U32_0 + 880u, ctx->R[0].U32_0);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->R[17].U32_0 + 928u, ctx->R[0].U32_0);
        ctx->R[3].S32_0 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->R[18].U32_0 + 4u);
        // A zero head at +940 skips the walk entirely.
        bool listEmpty = ctx->R[3].U64_0 == ctx->R[0].U64_0;
        ctx->R[19].U64_0 = ctx->R[5].U64_0 + ctx->R[0].U64_0;
        if (!listEmpty)
        {
            // The word at +944 decides whether a node gets a call; it is read again after every
            // node.
            ctx->R[2].S32_0 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->R[18].U32_0 + 8u);
            while (true)
            {
                // Each node holds a value in its first word and the next-node pointer in its
                // second. The next pointer is kept in R[16] so it is still there after the call.
                ctx->R[4].S32_0 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->R[3].U32_0);
                bool isZero = ctx->R[2].U64_0 == ctx->R[0].U64_0;
                ctx->R[16].S32_0 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->R[3].U32_0 + 4u);
                if (!isZero)
                {
                    bool entryEmpty = ctx->R[4].U64_0 == ctx->R[0].U64_0;
                    ctx->R[3].U64_0 = ctx->R[16].U64_0 + ctx->R[0].U64_0;
                    // Calls sub_00115A88 with a node's first word and mode 3 only when that word
                    // is nonzero.
                    if (!entryEmpty)
                    {
                        ctx->R[31].U64_0 = (ulong)1660428;
                        ctx->R[5].S32_0 = 3;
                        sub_00115A88(ctx, ram);
                        ctx->R[3].U64_0 = ctx->R[16].U64_0 + ctx->R[0].U64_0;
                    }
                }
                else
                {
                    ctx->R[3].U64_0 = ctx->R[16].U64_0 + ctx->R[0].U64_0;
                }

                // A zero next pointer ends the walk.
                if (ctx->R[3].U64_0 == ctx->R[0].U64_0)
                {
                    break;
                }
                ctx->R[2].S32_0 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->R[18].U32_0 + 8u);
            }
        }
        ctx->R[31].U64_0 = (ulong)1660448;
        ctx->R[4].U64_0 = ctx->R[18].U64_0 + ctx->R[0].U64_0;
        sub_003DD0C0(ctx, ram);
        ctx->R[31].U64_0 = (ulong)1660456;
        // R[4] is rebuilt after the first call, so both calls receive the +936 address.
        ctx->R[4].S32_0 = ctx->R[17].S32_0 + 936;
        sub_003DD0C0(ctx, ram);
        ctx->R[4].S32_0 = ctx->R[17].S32_0 + 704;
        ctx->R[31].U64_0 = (ulong)1660468;
        ctx->R[5].S32_0 = 2;
        sub_00403270(ctx, ram);
        // Bit 0 of the flags from R[5] selects the extra step: R[5]=3 runs it and R[5]=2 skips it.
        // The result of sub_003BD250 becomes the first argument to sub_003BFF60, and the object
        // the second.
        ctx->R[2].U64_0 = ctx->R[19].U64_0 & 1ul;
        bool flagClear = ctx->R[2].U64_0 == ctx->R[0].U64_0;
        // R[16] is reloaded here for the path without the extra calls, and again after those
        // calls.
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->R[29].U32_0 + 64u));
        if (!flagClear)
        {
            ctx->R[31].U64_0 = (ulong)1660488;
            sub_003BD250(ctx, ram);
            ctx->R[4].U64_0 = ctx->R[2].U64_0 + ctx->R[0].U64_0;
            ctx->R[31].U64_0 = (ulong)1660500;
            ctx->R[5].U64_0 = ctx->R[17].U64_0 + ctx->R[0].U64_0;
            sub_003BFF60(ctx, ram);
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->R[29].U32_0 + 64u));
        }
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->R[29].U32_0 + 48u));
        ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->R[29].U32_0 + 32u));
        ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->R[29].U32_0 + 16u));
        ctx->R[31].U64_0 = Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->R[29].U32_0);
        ctx->R[29].S32_0 = ctx->R[29].S32_0 + 80;
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->R[31].U32_0);
    }

    /// <summary>
    /// Unpacks the value in R[5] into three fields, depending on the state at +884. It writes when
    /// the state is below 6, from 9 to 13, or 19 and up, and leaves the fields unchanged for 6..8
    /// and 14..18.
    /// </summary>
    public static void sub_00195670(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x195670, ctx, ram))
        {
            return;
        }

        ctx->R[6].U64_0 = ctx->R[4].U64_0 + ctx->R[0].U64_0;
        ctx->R[4].S32_0 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->R[6].U32_0 + 884u);
        ctx->R[2].U64_0 = (ulong)((long)ctx->R[4].S64_0 < (long)6 ? 1 : 0);
        bool belowSix = !(ctx->R[2].U64_0 == ctx->R[0].U64_0);
        ctx->R[2].U64_0 = ctx->R[5].U64_0 & 65280;
        bool store = true;
        if (!belowSix)
        {
            // States 6..8 stop here without writing.
            ctx->R[2].U64_0 = (ulong)((long)ctx->R[4].S64_0 < (long)9 ? 1 : 0);
            bool belowNine = !(ctx->R[2].U64_0 == ctx->R[0].U64_0);
            ctx->R[2].U64_0 = (ulong)((long)ctx->R[4].S64_0 < (long)19 ? 1 : 0);
            if (belowNine)
            {
                store = false;
            }
            else
            {
                // From 9 on, 19 and up writes; below 19 it writes only when the state is also
                // below 14.
                bool notBelowNineteen = ctx->R[2].U64_0 == ctx->R[0].U64_0;
                ctx->R[2].U64_0 = (ulong)((long)ctx->R[4].S64_0 < (long)14 ? 1 : 0);
                if (!notBelowNineteen && ctx->R[2].U64_0 == ctx->R[0].U64_0)
                {
                    store = false;
                }
                else
                {
                    ctx->R[2].U64_0 = ctx->R[5].U64_0 & 65280;
                }
            }
        }

        if (store)
        {
            // Bits 16 and up go to +892, bits 8..15 to +888 and bits 0..7 to +884, so the state is
            // replaced by the low byte. Example: state 3 with R[5]=0x00120A05 writes 0x12, 0x0A
            // and 5.
            ctx->R[4].S32_0 = (int)(ctx->R[5].U32_0 >> 16);
            ctx->R[2].S32_0 = (int)(ctx->R[2].U32_0 >> 8);
            ctx->R[3].U64_0 = ctx->R[5].U64_0 & 255;
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->R[6].U32_0 + 892u, ctx->R[4].U32_0);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->R[6].U32_0 + 884u, ctx->R[3].U32_0);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->R[6].U32_0 + 888u, ctx->R[2].U32_0);
        }
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->R[31].U32_0);
    }

    /// <summary>
    /// Looks up the word at +56 into +72, calls the object through the table at +20, and then runs
    /// the +576 and +72 updates.
    /// </summary>
    public static void sub_001956C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1956c8, ctx, ram))
        {
            return;
        }

        ctx->R[29].S32_0 = ctx->R[29].S32_0 + -32;
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->R[29].U32_0 + 16u, ctx->GetVec(16));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->R[29].U32_0, ctx->R[31].U64_0);
        ctx->R[16].U64_0 = ctx->R[4].U64_0 + ctx->R[0].U64_0;
        // When +56 is zero, no lookup happens and +72 keeps its earlier value, but the update
        // steps still run.
        ctx->R[5].S32_0 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->R[16].U32_0 + 56u);
        bool noName = ctx->R[5].U64_0 == ctx->R[0].U64_0;
        ctx->R[6].U64_0 = ctx->R[0].U64_0 + ctx->R[0].U64_0;
        bool skipUpdate = false;
        if (!noName)
        {
            // sub_004127D8 gets a fixed value, the +56 word, and zero in R[6] and R[7]. Its result
            // is stored at +72 even when zero, and a zero result skips every remaining step except
            // the register restore.
            ctx->R[4].S32_0 = 5832704;
            ctx->R[4].S32_0 = ctx->R[4].S32_0 + -16576;
            ctx->R[31].U64_0 = (ulong)1660660;
            ctx->R[7].U64_0 = ctx->R[0].U64_0 + ctx->R[0].U64_0;
            sub_004127D8(ctx, ram);
            bool notFound = ctx->R[2].U64_0 == ctx->R[0].U64_0;
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->R[16].U32_0 + 72u, ctx->R[2].U32_0);
            if (notFound)
            {
                skipUpdate = true;
            }
            else
            {
                ctx->R[31].U64_0 = (ulong)1660676;
                ctx->R[4].U64_0 = ctx->R[16].U64_0 + ctx->R[0].U64_0;
                sub_00182340(ctx, ram);
            }
        }

        if (!skipUpdate)
        {
            // The word at +20 points to a table entry. The signed halfword at +120 is added to the
            // object to form R[4], and the word at +124 is the CallIndirect target; a halfword of
            // -8 passes object-8.
            ctx->R[2].S32_0 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->R[16].U32_0 + 20u);
            ctx->R[4].S32_0 = (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->R[2].U32_0 + 120u);
            ctx->R[3].S32_0 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->R[2].U32_0 + 124u);
            uint target = ctx->R[3].U32_0;
            ctx->R[31].U64_0 = (ulong)1660696;
            ctx->R[4].S32_0 = ctx->R[16].S32_0 + ctx->R[4].S32_0;
            Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
            ctx->R[2].S32_0 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->R[16].U32_0 + 880u);
            ctx->R[3].S32_0 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->R[2].U32_0 + 36u);
            // Runs only when the word at +36 of the record pointed to by +880 is zero. FPU
            // register 12 is set to a constant, or to the float at +152 of the +72 object when +72
            // is nonzero, and sub_003DB1D8 gets +576 in both R[4] and R[5].
            if (ctx->R[3].U64_0 == ctx->R[0].U64_0)
            {
                ctx->R[2].S32_0 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->R[16].U32_0 + 72u);
                ctx->R[1].S32_0 = 1065353216;
                ctx->SetFpuBits(12, ctx->R[1].U32_0);
                if (!(ctx->R[2].U64_0 == ctx->R[0].U64_0))
                {
                    ctx->SetFpuBits(12, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->R[2].U32_0 + 152u));
                }
                ctx->R[4].S32_0 = ctx->R[16].S32_0 + 576;
                ctx->R[31].U64_0 = (ulong)1660744;
                ctx->R[5].U64_0 = ctx->R[4].U64_0 + ctx->R[0].U64_0;
                sub_003DB1D8(ctx, ram);
            }
            ctx->R[31].U64_0 = (ulong)1660752;
            ctx->R[4].S32_0 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->R[16].U32_0 + 72u);
            // sub_00454A28 receives the +72 word; a nonzero result clears +60.
            sub_00454A28(ctx, ram);
            if (!(ctx->R[2].U64_0 == ctx->R[0].U64_0))
            {
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->R[16].U32_0 + 60u, ctx->R[0].U32_0);
            }
        }

        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->R[29].U32_0 + 16u));
        ctx->R[31].U64_0 = Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->R[29].U32_0);
        ctx->R[29].S32_0 = ctx->R[29].S32_0 + 32;
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->R[31].U32_0);
    }

    /// <summary>
    /// Runs only when the +880 record's word at +36 is nonzero. Calls sub_003ED388 with the +704
    /// block, that word, 1 and 0, then copies the float at +152 of the +72 object into +96 of the
    /// +704 block, which is object+800.
    /// </summary>
    public static void sub_00195768(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x195768, ctx, ram))
        {
            return;
        }

        ctx->R[29].S32_0 = ctx->R[29].S32_0 + -48;
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->R[29].U32_0 + 16u, ctx->GetVec(17));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->R[29].U32_0 + 32u, ctx->GetVec(16));
        ctx->R[17].U64_0 = ctx->R[4].U64_0 + ctx->R[0].U64_0;
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->R[29].U32_0, ctx->R[31].U64_0);
        ctx->R[2].S32_0 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->R[17].U32_0 + 880u);
        ctx->R[5].S32_0 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->R[2].U32_0 + 36u);
        bool isZero = ctx->R[5].U64_0 == ctx->R[0].U64_0;
        // R[16] holds object+704 across the call, so the copy after it still targets the +704
        // block.
        ctx->R[16].S32_0 = ctx->R[17].S32_0 + 704;
        if (!isZero)
        {
            ctx->R[6].S32_0 = 1;
            ctx->R[4].U64_0 = ctx->R[16].U64_0 + ctx->R[0].U64_0;
            ctx->R[31].U64_0 = (ulong)1660828;
            ctx->R[7].U64_0 = ctx->R[0].U64_0 + ctx->R[0].U64_0;
            sub_003ED388(ctx, ram);
            ctx->R[2].S32_0 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->R[17].U32_0 + 72u);
            ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->R[2].U32_0 + 152u));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->R[16].U32_0 + 96u, ctx->GetFpuBits(0));
        }

        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->R[29].U32_0 + 32u));
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->R[29].U32_0 + 16u));
        ctx->R[31].U64_0 = Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->R[29].U32_0);
        ctx->R[29].S32_0 = ctx->R[29].S32_0 + 48;
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->R[31].U32_0);
    }

    /// <summary>
    /// Calls sub_003F19B0 and then sub_00404368 on the +704 block. It copies the +152 float of the
    /// +72 object into object+800 when +72 is nonzero, and clears +932 in both cases.
    /// </summary>
    public static void sub_001957C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1957c0, ctx, ram))
        {
            return;
        }

        ctx->R[29].S32_0 = ctx->R[29].S32_0 + -48;
        // FPU register 12 is set from a constant bit pattern for the first call. R[4]–R[8] carry
        // the +704 block, 1, the word at +44 of the +880 record, -1 and 0.
        ctx->R[1].S32_0 = -1082130432;
        ctx->SetFpuBits(12, ctx->R[1].U32_0);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->R[29].U32_0 + 32u, ctx->GetVec(16));
        ctx->R[5].S32_0 = 1;
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->R[29].U32_0 + 16u, ctx->GetVec(17));
        ctx->R[16].U64_0 = ctx->R[4].U64_0 + ctx->R[0].U64_0;
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->R[29].U32_0, ctx->R[31].U64_0);
        ctx->R[17].S32_0 = ctx->R[16].S32_0 + 704;
        ctx->R[4].U64_0 = ctx->R[17].U64_0 + ctx->R[0].U64_0;
        ctx->R[7].S32_0 = -1;
        ctx->R[2].S32_0 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->R[16].U32_0 + 880u);
        ctx->R[8].U64_0 = ctx->R[0].U64_0 + ctx->R[0].U64_0;
        ctx->R[31].U64_0 = (ulong)1660924;
        ctx->R[6].S32_0 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->R[2].U32_0 + 44u);
        sub_003F19B0(ctx, ram);
        // R[4] and R[5] are set again after the call; the third argument is object+576.
        ctx->R[4].U64_0 = ctx->R[17].U64_0 + ctx->R[0].U64_0;
        ctx->R[5].S32_0 = 1;
        ctx->R[31].U64_0 = (ulong)1660940;
        ctx->R[6].S32_0 = ctx->R[16].S32_0 + 576;
        sub_00404368(ctx, ram);
        ctx->R[2].S32_0 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->R[16].U32_0 + 72u);
        if (ctx->R[2].U64_0 == ctx->R[0].U64_0)
        {
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->R[16].U32_0 + 932u, ctx->R[0].U32_0);
        }
        else
        {
            ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->R[2].U32_0 + 152u));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->R[17].U32_0 + 96u, ctx->GetFpuBits(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->R[16].U32_0 + 932u, ctx->R[0].U32_0);
        }

        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->R[29].U32_0 + 32u));
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->R[29].U32_0 + 16u));
        ctx->R[31].U64_0 = Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->R[29].U32_0);
        ctx->R[29].S32_0 = ctx->R[29].S32_0 + 48;
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->R[31].U32_0);
    }

    /// <summary>
    /// When the +880 record's word at +36 is nonzero and the word at +948 is zero, it passes three
    /// stack floats to sub_003EDC78 and then calls sub_00182540. sub_001831B8 on the object runs in
    /// every case.
    /// </summary>
    public static void sub_00195838(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x195838, ctx, ram))
        {
            return;
        }

        ctx->R[29].S32_0 = ctx->R[29].S32_0 + -48;
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->R[29].U32_0 + 32u, ctx->GetVec(16));
        // R[31] is saved at +16 rather than +0 because the bottom 12 bytes of the frame hold the
        // floats passed by pointer.
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->R[29].U32_0 + 16u, ctx->R[31].U64_0);
        ctx->R[16].U64_0 = ctx->R[4].U64_0 + ctx->R[0].U64_0;
        ctx->R[2].S32_0 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->R[16].U32_0 + 880u);
        ctx->R[3].S32_0 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->R[2].U32_0 + 36u);
        if (!(ctx->R[3].U64_0 == ctx->R[0].U64_0))
        {
            ctx->R[2].S32_0 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->R[16].U32_0 + 948u);
            bool isNonZero = !(ctx->R[2].U64_0 == ctx->R[0].U64_0);
            ctx->R[4].S32_0 = ctx->R[16].S32_0 + 704;
            if (!isNonZero)
            {
                // The same FPU bits are stored at sp, sp+4 and sp+8, R[7] points at them, and R[5]
                // and R[6] are zero.
                ctx->R[1].S32_0 = 1065353216;
                ctx->SetFpuBits(0, ctx->R[1].U32_0);
                ctx->R[5].U64_0 = ctx->R[0].U64_0 + ctx->R[0].U64_0;
                ctx->R[6].U64_0 = ctx->R[0].U64_0 + ctx->R[0].U64_0;
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->R[29].U32_0, ctx->GetFpuBits(0));
                ctx->R[7].U64_0 = ctx->R[29].U64_0 + ctx->R[0].U64_0;
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->R[29].U32_0 + 8u, ctx->GetFpuBits(0));
                ctx->R[31].U64_0 = (ulong)1661064;
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->R[29].U32_0 + 4u, ctx->GetFpuBits(0));
                sub_003EDC78(ctx, ram);
                ctx->R[31].U64_0 = (ulong)1661072;
                ctx->R[4].U64_0 = ctx->R[16].U64_0 + ctx->R[0].U64_0;
                sub_00182540(ctx, ram);
            }
        }
        // Runs whether or not the branch above was taken.
        ctx->R[31].U64_0 = (ulong)1661080;
        ctx->R[4].U64_0 = ctx->R[16].U64_0 + ctx->R[0].U64_0;
        sub_001831B8(ctx, ram);
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->R[29].U32_0 + 32u));
        ctx->R[31].U64_0 = Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->R[29].U32_0 + 16u);
        ctx->R[29].S32_0 = ctx->R[29].S32_0 + 48;
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->R[31].U32_0);
    }
}
