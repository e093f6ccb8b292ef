/*
 * Updates an object, whose address arrives in register 4, through a fixed chain of guarded steps
 * on the CPU context and RAM. No work is done when the field at +0x2AC equals 2 or the low bit of
 * +0x2A0 is set. Otherwise it clears two fields, fills the 64-byte block at +0x80 (from
 * sub_003DB680 or by copying from memory reached through register 5), sets the float at +0x288,
 * and may pass that block through sub_003DB2C8 once or twice. When +0x2A4 is zero and +0x254 is
 * set, a chain of calls can produce a value that is stored in +0x2A4.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0030EE50(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher handles this entry, the body is skipped before the frame is built, so
        // there is nothing to restore.
        if (RuntimeDispatcher.CheckEntry(0x0030EE50, ctx, ram)) return;
        ctx->SetS32(29, unchecked((int)((uint)ctx->GetS32(29) + unchecked((uint)-112))));
        ctx->SetS32(2, 0x00000002);
        // Registers 16, 17 and 31 are saved here because the body overwrites them, and they are
        // reloaded from the same offsets at exit.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000060u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000050u, ctx->GetVec(17));
        // Register 16 keeps the object pointer for the whole body, because register 4 is reused
        // for call arguments.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000040u, ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x000002ACu));
        if (ctx->GetU64(3) != ctx->GetU64(2))
        {
            // The XOR and AND leave 1 only when bit 0 of +0x2A0 is clear: 0x4 gives 0x5&1=1 and
            // continues, while 0x5 gives 0x4&1=0 and skips.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x000002A0u));
            ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
            ctx->SetU64(2, ctx->GetU64(2) & 1UL);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000294u, ctx->GetU32(0));
                // The test on register 5 is taken before the store on the next line, so that store
                // happens on both branches.
                var t0447 = ctx->GetU64(5) != ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000002C8u, ctx->GetU32(0));
                // delay slot
                if (!t0447)
                {
                    // Register 31 holds this value during the call; its entry value is already
                    // saved at sp+0x40.
                    ctx->SetU64(31, 0x0030EE9CUL);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + 0x00000080u));
                    sub_003DB680(ctx, ram);
                    // The float at +0x288 is built from two immediates, upper half then lower
                    // half, and its bit pattern is moved into FPU register 0.
                    ctx->SetS32(1, 0x3F5F0000);
                    ctx->SetU64(1, ctx->GetU64(1) | 0x000066F4UL);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000288u, ctx->GetFpuBits(0));
                }
                else
                {
                    // Loads a source pointer from +0x48 of the register 5 object; the four 128-bit
                    // moves that follow copy source+0x10..+0x4F into object+0x80..+0xBF.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000048u));
                    ctx->SetS32(17, unchecked((int)((uint)ctx->GetS32(16) + 0x00000080u)));
                    ctx->SetFpuBits(1, ctx->GetU32(0));
                    ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 0x00000010u));
                    ctx->SetS32(4, unchecked((int)((uint)ctx->GetS32(4) + 0x00000010u)));
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 0x00000080u, ctx->GetVec(3));
                    ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 0x00000010u));
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 0x00000010u, ctx->GetVec(2));
                    ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 0x00000020u));
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 0x00000020u, ctx->GetVec(3));
                    ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 0x00000030u));
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 0x00000030u, ctx->GetVec(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000048u));
                    // The source pointer is read again from +0x48 because register 3 was used for
                    // the copies.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000050u));
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
                    var t0497 = ctx->Cop1Condition == false;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000288u, ctx->GetFpuBits(0));
                    // delay slot
                    if (!t0497)
                    {
                        ctx->SetS32(1, 0x3F490000);
                        ctx->SetU64(1, ctx->GetU64(1) | 0x00000FDCUL);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000288u, ctx->GetFpuBits(0));
                    }
                    // A nonzero +0x24C sends the 64-byte block through sub_003DB2C8, with register
                    // 4 pointing at the stack scratch area and register 5 at the block.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000024Cu));
                    var t0517 = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    // delay slot
                    if (!t0517)
                    {
                        ctx->SetU64(31, 0x0030EF20UL);
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_003DB2C8(ctx, ram);
                        // The 64 bytes the callee left at sp+0..0x3F are copied back over
                        // object+0x80..+0xBF.
                        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000000u));
                        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010u));
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 0x00000080u, ctx->GetVec(2));
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 0x00000010u, ctx->GetVec(3));
                        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020u));
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 0x00000020u, ctx->GetVec(2));
                        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000030u));
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 0x00000030u, ctx->GetVec(3));
                    }
                    // The same pass runs again when +0x250 is nonzero, so the block at +0x80 can
                    // go through sub_003DB2C8 twice.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000250u));
                    var t0527 = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    // delay slot
                    if (!t0527)
                    {
                        ctx->SetU64(31, 0x0030EF54UL);
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_003DB2C8(ctx, ram);
                        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000000u));
                        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010u));
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 0x00000080u, ctx->GetVec(2));
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 0x00000010u, ctx->GetVec(3));
                        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020u));
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 0x00000020u, ctx->GetVec(2));
                        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000030u));
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 0x00000030u, ctx->GetVec(3));
                    }
                    // +0x2B0 is set to 3 and +0x258 cleared whenever this branch is reached,
                    // whatever +0x2A4 holds.
                    ctx->SetS32(2, 0x00000003);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x000002A4u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000002B0u, ctx->GetU32(2));
                    var t0547 = ctx->GetU64(3) != ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000258u, ctx->GetU32(0));
                    // delay slot
                    if (!t0547)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000254u));
                        var t0564 = ctx->GetU64(2) == ctx->GetU64(0);
                        // Register 17 now holds the base 0x004A0000; the word at its +0x680 is the
                        // first argument for each of the three calls below.
                        ctx->SetS32(17, 0x004A0000);
                        // delay slot
                        if (!t0564)
                        {
                            ctx->SetU64(31, 0x0030EF9CUL);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000680u));
                            sub_00411188(ctx, ram);
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetU64(31, 0x0030EFACUL);
                                // The argument is loaded again after each call, as the called code
                                // may change register 4.
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000680u));
                                sub_004111B8(ctx, ram);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000680u));
                                ctx->SetU64(31, 0x0030EFB8UL);
                                // The result of sub_004111B8 becomes the second argument to
                                // sub_00411190.
                                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                sub_00411190(ctx, ram);
                                var t0616 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(6, 0x004D0000);
                                // delay slot
                                if (!t0616)
                                {
                                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                    // Register 6 becomes 0x004D0000+0x7118 = 0x004D7118, and
                                    // register 7 holds 100.
                                    ctx->SetS32(6, unchecked((int)((uint)ctx->GetS32(6) + 0x00007118u)));
                                    ctx->SetS32(5, 0x000F0000);
                                    ctx->SetU64(31, 0x0030EFD4UL);
                                    ctx->SetS32(7, 0x00000064);
                                    sub_00462CF0(ctx, ram);
                                    // +0x2A4 is set only on this path, and this block runs only
                                    // while +0x2A4 is zero.
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000002A4u, ctx->GetU32(2));
                                }
                            }
                        }
                    }
                }
            }
        }
        // The saved registers and the stack pointer are restored before control returns through
        // the address in register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000060u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000050u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000040u));
        ctx->SetS32(29, unchecked((int)((uint)ctx->GetS32(29) + 0x00000070u)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
