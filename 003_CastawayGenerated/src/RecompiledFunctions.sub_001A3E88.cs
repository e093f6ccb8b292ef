/*
 * Applies one setting to an object, with the object in $a0, a selector in $a1 and a value in $a2.
 * It first calls sub_001DBB90(object, value, 0). For selectors 1 to 17 it then reads a 32-bit
 * target from a table at 0x4B0000 + 20288 and either stores the value into an object field or
 * forwards it to another routine. The result in $v0 is 1 unless a handler's call to sub_001DBD70
 * or sub_001DBC18 yields zero. In that case sub_001DBA30 runs on the object and 0 is returned.
 * Targets outside the listed cases go to RuntimeDispatcher.JumpIndirect.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001A3E88(CpuContext* ctx, byte* ram)
    {
        // An entry handled by the dispatcher skips the whole body, frame setup included.
        if (RuntimeDispatcher.CheckEntry(0x1A3E88, ctx, ram)) return;
        // 80-byte frame: $ra at sp+0, and $s3, $s2, $s1 and $s0 at +16, +32, +48 and +64. The
        // epilogue reads the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 64, ctx->GetVec(16) /* $s0 */);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 48, ctx->GetVec(17) /* $s1 */);
        // $s0 = object, $s1 = value and $s2 = selector, so all three survive the call to
        // sub_001DBB90.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));                                               // daddu $s0, $a0, $zero
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32, ctx->GetVec(18) /* $s2 */);
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));                                               // daddu $s1, $a2, $zero
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));                                               // daddu $s2, $a1, $zero
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetVec(19) /* $s3 */);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));                                               // daddu $a1, $s1, $zero
        ctx->SetU64(31, 0x1A3EB8);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));                                                // daddu $a2, $zero, $zero
        // This call happens for every selector, including those that are out of range.
        sub_001DBB90(ctx, ram);
        // Selector minus one is compared unsigned against 17, which accepts 1 to 17. Selector 0
        // sign-extends to all ones and is rejected like any selector above 17, so the result stays
        // 1.
        ctx->SetS32(3, (int)ctx->GetU32(18) + -1);
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 17 ? 1 : 0));
        bool beq8 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(19, 1);                                                         // addiu $s3, $zero, 1
        if (!beq8)
        {
            ctx->SetS32(2, 0x4b0000);                                               // lui $v0, 0x4b
            // Table entry address = 0x4B0000 + 20288 + (selector - 1) * 4. Example: selector 9
            // reads the word 32 bytes into the table.
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + 20288);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 0));
            uint bj12c = ctx->GetU32(4);
            switch (bj12c)
            {
                // Stores the value into the word array starting at object+84, at index selector -
                // 1. The caller's sub_0047C480(object+84, 0, 32) call covers the same 32 bytes,
                // which is eight words.
                case 0x1A3EE4:
                    ctx->SetS32(2, ctx->GetS32(18) + -1);
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2) + 84, (uint)ctx->GetU32(17));
                    break;
                case 0x1A3EF8:
                case 0x1A3F00:
                    // Both targets store the value, one at +116 and the other at +120. Both then
                    // keep the result of sub_001DBD70 on the object as this function's result.
                    if (bj12c == 0x1A3EF8)
                    {
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 116, (uint)ctx->GetU32(17));
                    }
                    else
                    {
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 120, (uint)ctx->GetU32(17));
                    }
                    ctx->SetU64(31, 0x1A3F0C);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                                       // daddu $a0, $s0, $zero
                    sub_001DBD70(ctx, ram);
                    ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));                                       // daddu $s3, $v0, $zero
                    break;
                case 0x1A3F14:
                    // The float at object+76 is passed in $f12; sub_001A3C40 stores its own $f12
                    // argument there beforehand. A nonzero result from sub_001DBC18 also runs
                    // sub_001DBD70, whose result is not kept.
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 124, (uint)ctx->GetU32(17));
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));                                       // daddu $a1, $s1, $zero
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 76) /* $f12 */);
                    ctx->SetU64(31, 0x1A3F28);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                                       // daddu $a0, $s0, $zero
                    sub_001DBC18(ctx, ram);
                    ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));                                       // daddu $s3, $v0, $zero
                    if (ctx->GetU64(19) != ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 0x1A3F3C);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                                   // daddu $a0, $s0, $zero
                        sub_001DBD70(ctx, ram);
                    }
                    break;
                case 0x1A3F44:
                    // object+128 becomes 1 only when both object+48 and the value are nonzero;
                    // otherwise it becomes 0.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 48));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 128, (uint)ctx->GetU32(0));
                    }
                    else
                    {
                        bool bc4dc = ctx->GetU64(17) == ctx->GetU64(0);
                        ctx->SetS32(2, 1);                                                  // addiu $v0, $zero, 1
                        if (!bc4dc)
                        {
                            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 128, (uint)ctx->GetU32(2));
                        }
                        else
                        {
                            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 128, (uint)ctx->GetU32(0));
                        }
                    }
                    break;
                case 0x1A3F68:
                    // These four targets store the value unchanged at +132, +136, +140 or +144,
                    // and the result stays 1.
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 132, (uint)ctx->GetU32(17));
                    break;
                case 0x1A3F70:
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 136, (uint)ctx->GetU32(17));
                    break;
                case 0x1A3F78:
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 140, (uint)ctx->GetU32(17));
                    break;
                case 0x1A3F80:
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 144, (uint)ctx->GetU32(17));
                    break;
                case 0x1A3F88:
                    // Forwards to sub_001A3820 with the word at 0x510000 + 1424, the object and
                    // the value. The result stays 1.
                    ctx->SetS32(2, 0x510000);                                               // lui $v0, 0x51
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));                                       // daddu $a2, $s1, $zero
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 1424));
                    ctx->SetU64(31, 0x1A3F9C);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));                                       // daddu $a1, $s0, $zero
                    sub_001A3820(ctx, ram);
                    break;
                default:
                    // An unlisted target passes control to the dispatcher and returns at once, so
                    // the register and sp restores below are not run here.
                    RuntimeDispatcher.JumpIndirect(bj12c, ctx, ram);
                    return;
            }
        }
        // A zero result triggers sub_001DBA30 on the object. $v0 is set from $s3 again after that
        // call, because the callee may overwrite $v0.
        bool bc218 = !(ctx->GetU64(19) == ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));                                               // daddu $v0, $s3, $zero
        if (!bc218)
        {
            ctx->SetU64(31, 0x1A3FAC);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                                           // daddu $a0, $s0, $zero
            sub_001DBA30(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));                                           // daddu $v0, $s3, $zero
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 64) /* $s0 */);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 48) /* $s1 */);
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32) /* $s2 */);
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16) /* $s3 */);
        // $ra comes back from sp+0 before sp is raised, so OnReturn receives this function's
        // return address and not the one set for the inner calls.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
