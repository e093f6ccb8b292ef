// Contains recompiled PPC function code

#pragma warning disable CS0162 // Unreachable code
#pragma warning disable CS0219 // Variable is assigned but never used

using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Recompiled function at 0x1B4F68: sub_001B4F68
        /// </summary>
        /// <param name="ctx">A pointer to the CPU context.</param>
        /// <param name="ram">A pointer to the memory space.</param>
        public static void sub_001B4F68(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports that it handled this entry, the routine returns before
            // the frame is allocated, so nothing below may assume the stack pointer was adjusted.
            if (RuntimeDispatcher.CheckEntry(0x001B4F68, ctx, ram)) return;
            // addi r1, r1, -256
            ctx->SetS32(29, ctx->GetS32(29) + -256);
            // lis r3, 81
            ctx->SetS32(3, 5308416);
            // stvx128 v19, r1, r3:-64
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(19));
            // stvx128 v21, r1, r3:-96
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(21));
            // add r19, r4, r0
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            // stvx128 v16, r1, r3:-16
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(16));
            // stvx128 v17, r1, r3:-32
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(17));
            // stvx128 v18, r1, r3:-48
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(18));
            // stvx128 v20, r1, r3:-80
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(20));
            // std r31, r1, r3:-112
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144, ctx->GetU64(31));
            // lwz r2, r4, 320
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 320));
            // cmpldi cr6, r2, 0
            if (ctx->GetU64(2) != 0)
            {
                // ori r19, r2, 0
                ctx->SetU64(19, ctx->GetU64(2));
            }
            // cmpld cr6, r19, r0
            bool listEmpty = ctx->GetU64(19) == ctx->GetU64(0);
            // The address wraps in 32 bits: 5308416 + 4294944416 is 5285536 mod 2^32, which is
            // 22880 below the lis value. This word is loaded before the emptiness test, so r21 is
            // set even when the loop never runs. The grid limits at offsets 16 and 20 and the
            // final update all come from it.
            ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944416));
            // The chain starts at the word at offset 320 when it is nonzero, otherwise at r4
            // itself. Whichever is chosen is compared against r0 before entering the loop.
            if (!listEmpty)
            {
                // The body runs at least once. Each path that stays in the routine ends by loading
                // the next link from offset 316, and the loop stops when that link equals r0.
                do
                {
                    // lwz r3, r19, 80
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 80));
                    // lha r4, r3, 8
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8));
                    // lwz r2, r3, 12
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
                    // The indirect target is the word at offset 12 of the object's table (the
                    // pointer at offset 80). r4 becomes the object plus the signed 16-bit
                    // adjustment at offset 8.
                    uint callTarget = ctx->GetU32(2);
                    // Index 31 carries the return address that OnReturn reads at the end. It is
                    // set before every call and is saved at frame+144 in the prologue.
                    ctx->SetU64(31, 1789880UL);
                    // add r4, r19, r4
                    ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                    // bctrl 
                    RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                    // add r16, r2, r0
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    // lwz r2, r16, 232
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 232));
                    // lha r17, r2, 92
                    ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 92));
                    // A zero sign-extended halfword at offset 92 skips this object. A nonzero one
                    // becomes the default category code in r17.
                    if (ctx->GetU64(17) == ctx->GetU64(0))
                    {
                        // lwz r19, r19, 316
                        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 316));
                    }
                    else
                    {
                        // A zero result from this lookup skips the object. A nonzero result is
                        // kept in r18 for the update calls below.
                        ctx->SetU64(31, 1789908UL);
                        // add r4, r16, r0
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        // bl 0x253d00
                        sub_00253D00(ctx, ram);
                        // add r18, r2, r0
                        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                        if (ctx->GetU64(18) == ctx->GetU64(0))
                        {
                            // lwz r19, r19, 316
                            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 316));
                        }
                        else
                        {
                            // add r5, r16, r0
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            // The callee gets the frame base in r4 and writes the two signed cell
                            // bytes read at frame+0 and frame+1.
                            ctx->SetU64(31, 1789932UL);
                            // add r4, r29, r0
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            // bl 0x253ed0
                            sub_00253ED0(ctx, ram);
                            // The byte is read as signed, so 0x80-0xFF are negative and fail the
                            // <= 0 test.
                            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 0));
                            bool firstNotPositive = ctx->GetS64(3) <= 0;
                            // r2 == 1 is the skip flag. Every failed bounds check leaves or sets
                            // it.
                            ctx->SetS32(2, 1);
                            if (!firstNotPositive)
                            {
                                // lwz r2, r21, 16
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 16));
                                // A coordinate passes only if 0 < c < limit - 1. With a limit of
                                // 10, cells 1..8 pass and the border cells 0 and 9 are rejected.
                                ctx->SetS32(2, ctx->GetS32(2) + -1);
                                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                                bool firstOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                                // The second byte is loaded before branching. An out-of-range
                                // first coordinate then overwrites r2 with 1.
                                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 1));
                                if (firstOutOfRange)
                                {
                                    ctx->SetS32(2, 1);
                                }
                                else
                                {
                                    // slwi r2, r2, 24
                                    ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
                                    // Shifting left 24 and arithmetically right 24 sign-extends
                                    // the byte, giving the same signed reading as the first
                                    // coordinate.
                                    ctx->SetS32(3, ctx->GetS32(2) >> 24);
                                    bool secondNotPositive = ctx->GetS64(3) <= 0;
                                    ctx->SetS32(2, 1);
                                    if (!secondNotPositive)
                                    {
                                        // lwz r2, r21, 20
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 20));
                                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                                        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                                        bool secondInRange = ctx->GetU64(2) != ctx->GetU64(0);
                                        // Only a cell passing both checks reaches this assignment.
                                        // Every failing path sets r2 to 1 instead.
                                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                        if (!secondInRange)
                                        {
                                            ctx->SetS32(2, 1);
                                        }
                                    }
                                }
                            }
                            // A skipped object still gets the call at the end and still advances.
                            // r4 is set to the frame base on both paths.
                            bool skipUpdate = ctx->GetU64(2) != ctx->GetU64(0);
                            // add r4, r29, r0
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            if (!skipUpdate)
                            {
                                // addi r16, r29, 16
                                ctx->SetS32(16, ctx->GetS32(29) + 16);
                                // add r5, r21, r0
                                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                                // add r4, r16, r0
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                // Callees get pointers into the frame at offsets 0, 16 and 80. The
                                // save area begins at 144.
                                ctx->SetU64(31, 1790032UL);
                                // add r6, r29, r0
                                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                                // bl 0x1c5470
                                sub_001C5470(ctx, ram);
                                // add r20, r16, r0
                                ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
                                // add r4, r16, r0
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 1790048UL);
                                // add r5, r18, r0
                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                // bl 0x1e2b78
                                sub_001E2B78(ctx, ram);
                                // A zero result skips the category update, but the r5 = 2 call
                                // below still runs.
                                bool noResult = ctx->GetU64(2) == ctx->GetU64(0);
                                // add r4, r20, r0
                                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                if (!noResult)
                                {
                                    ctx->SetU64(31, 1790064UL);
                                    // add r5, r18, r0
                                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                    // bl 0x1e2e40
                                    sub_001E2E40(ctx, ram);
                                    // addi r3, r2, -2
                                    ctx->SetS32(3, ctx->GetS32(2) + -2);
                                    // Codes 2..21 give table indices 0..19. Any other code leaves
                                    // r17 at the halfword from offset 92.
                                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 20UL ? 1 : 0));
                                    bool outsideTable = ctx->GetU64(2) == ctx->GetU64(0);
                                    // The table base is 4915200 + 25392 = 4940592, with four bytes
                                    // per entry. Code 5 gives index 3, which reads the word at
                                    // 4940604.
                                    ctx->SetS32(2, 4915200);
                                    if (!outsideTable)
                                    {
                                        // slwi r3, r3, 2
                                        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                                        // addi r2, r2, 25392
                                        ctx->SetS32(2, ctx->GetS32(2) + 25392);
                                        // add r3, r3, r2
                                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                        // lwz r4, r3, 0
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
                                        // bctr 
                                        uint target = ctx->GetU32(4);
                                        // Known table targets map to category codes 17..21.
                                        // 0x001B50BC keeps the current r17.
                                        switch (target)
                                        {
                                            case 0x001B5098:
                                                ctx->SetS32(17, 17);
                                                break;
                                            case 0x001B50A0:
                                                ctx->SetS32(17, 18);
                                                break;
                                            case 0x001B50A8:
                                                ctx->SetS32(17, 19);
                                                break;
                                            case 0x001B50B0:
                                                ctx->SetS32(17, 20);
                                                break;
                                            case 0x001B50B8:
                                                ctx->SetS32(17, 21);
                                                break;
                                            case 0x001B50BC:
                                                break;
                                            default:
                                                // Any other target is passed to the dispatcher, and
                                                // the routine ends here without running the restore
                                                // sequence below.
                                                RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                                                return;
                                        }
                                    }
                                    // add r6, r18, r0
                                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                                    // add r5, r17, r0
                                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                    // The category code goes in r5, with the lookup result in r6
                                    // and frame+16 in r4.
                                    ctx->SetU64(31, 1790156UL);
                                    // add r4, r20, r0
                                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                    // bl 0x1e2eb8
                                    sub_001E2EB8(ctx, ram);
                                    // addi r16, r29, 80
                                    ctx->SetS32(16, ctx->GetS32(29) + 80);
                                    // add r5, r20, r0
                                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                                    ctx->SetU64(31, 1790172UL);
                                    // add r4, r16, r0
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    // bl 0x1e2af0
                                    sub_001E2AF0(ctx, ram);
                                    // add r6, r16, r0
                                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                                    // add r4, r21, r0
                                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                                    ctx->SetU64(31, 1790188UL);
                                    // add r5, r29, r0
                                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                                    // bl 0x1c5910
                                    sub_001C5910(ctx, ram);
                                }
                                // add r4, r20, r0
                                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                // This runs for every in-range cell, whether or not a category was
                                // derived.
                                ctx->SetU64(31, 1790200UL);
                                // li r5, 2
                                ctx->SetS32(5, 2);
                                // bl 0x1e2b20
                                sub_001E2B20(ctx, ram);
                                // add r4, r29, r0
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            }
                            // This runs for every object that reached the second lookup, in range
                            // or not, with the frame base in r4.
                            ctx->SetU64(31, 1790212UL);
                            // li r5, 2
                            ctx->SetS32(5, 2);
                            // bl 0x248be0
                            sub_00248BE0(ctx, ram);
                            // lwz r19, r19, 316
                            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 316));
                        }
                    }
                    // cmpld cr6, r19, r0
                } while (ctx->GetU64(19) != ctx->GetU64(0));
            }
            // lvx128 v16, r1, r3:-16
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
            // lvx128 v17, r1, r3:-32
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
            // lvx128 v18, r1, r3:-48
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
            // lvx128 v19, r1, r3:-64
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
            // lvx128 v20, r1, r3:-80
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
            // lvx128 v21, r1, r3:-96
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
            // ld r31, r1, r3:-112
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144));
            // addi r1, r1, 256
            ctx->SetS32(29, ctx->GetS32(29) + 256);
            // blr 
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            // Vector registers 16-21 and index 31 have been reloaded from the frame before
            // OnReturn reads index 31.
            return;
        }
    }
}
#pragma warning restore CS0162
#pragma warning restore CS0219
