/*
 * Runs a per-object update step on the structure whose address arrives in register 4 and is kept
 * in register 18 for the whole body. It first makes an indirect call through a table reached from
 * a global pointer, then passes fields of the structure (+4, +8, +20, +28) to helpers. When the
 * word at +0 is zero, it walks a cursor over a collection, keeps the largest 16-bit value found,
 * and stores that value plus one at +44. Both paths end by writing 1 to +24 and calling
 * sub_0011D480 with a zero argument. Registers 16–20 and 31 are saved in a 176-byte stack frame
 * and restored before returning.
 */
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_003174E8(Core.CpuContext* ctx, byte* ram)
    {
        // If the dispatcher returns true, the whole body, including the frame setup, is skipped.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x003174E8, ctx, ram)) return;
        // Opens a 176-byte frame; offsets 80..175 hold the saved registers, and lower offsets are
        // scratch buffers passed to helpers.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        ctx->SetS32(3, 4849664); // lui $v1
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128U, ctx->GetVec(18)); // sq
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160U, ctx->GetVec(16)); // sq
        // Adding register 0, which is always zero, copies the structure pointer into register 18
        // so it survives the calls below.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); // daddu
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144U, ctx->GetVec(17)); // sq
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetVec(19)); // sq
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(20)); // sq
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetU64(31)); // sd
        // Loads a pointer from the global word at 0x4A0000 + 1832; the word it points at is a
        // table address.
        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1832U)); // lw
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // lw
        // The call argument becomes the global pointer plus the signed 16-bit value at table+64,
        // and the call goes to the address stored at table+68.
        ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 64U)); // lh
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 68U)); // lw
        var target = ctx->GetU32(3);
        // Register 31 gets the address after the call, as the call convention expects, before each
        // call.
        ctx->SetU64(31, 0x317524UL);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // addu
        Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28U)); // lw
        ctx->SetU64(31, 0x317530UL);
        // Passes the stack buffer at sp+0 together with the word at +28.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // daddu
        sub_00186F18(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // daddu
        ctx->SetU64(31, 0x31753CUL);
        ctx->SetS32(5, ctx->GetS32(29) + 32); // addiu
        sub_003C5AA0(ctx, ram);
        ctx->SetS32(2, 1);
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20U)); // lw
        var isFieldZero = ctx->GetU64(3) == ctx->GetU64(0);
        // The flag at +16 is set to 1 before the +20 test, so it is written whatever that test
        // decides.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16U, ctx->GetU32(2)); // sw
        if (!isFieldZero)
        {
            ctx->SetU64(31, 0x317554UL);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // daddu
            sub_00347898(ctx, ram);
        }
        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4U)); // lw
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28U)); // lw
        }
        else
        {
            ctx->SetU64(31, 0x317568UL);
            sub_0034D080(ctx, ram);
            ctx->SetU64(31, 0x317570UL);
            // Argument registers are not preserved across calls, so the word at +4 is read again
            // for the second helper.
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4U)); // lw
            sub_0034D230(ctx, ram);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28U)); // lw
        }
        ctx->SetS32(2, 131072); // lui $v0
        ctx->SetU64(2, ctx->GetU64(2) | 32768UL);
        ctx->SetS32(4, -1);
        // 131072 | 32768 is 0x28000, so the two -1 words land at field28 + 0x2D684 and field28 +
        // 0x2D680.
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 22148U, ctx->GetU32(4)); // sw
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 22144U, ctx->GetU32(4)); // sw
        ctx->SetU64(31, 0x317594UL);
        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8U)); // lw
        sub_0031E138(ctx, ram);
        ctx->SetU64(31, 0x31759CUL);
        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28U)); // lw
        sub_0018B860(ctx, ram);
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))); // lw
        var hasOwner = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 2 is 1 on both paths, so +24 always receives 1.
        ctx->SetS32(2, 1);
        if (!hasOwner)
        {
            ctx->SetS32(17, ctx->GetS32(29) + 64); // addiu
            ctx->SetS32(2, 5308416); // lui $v0
            // The uint addition wraps: 0x510000 + 4294944408 gives 0x50A698, and the word there is
            // held in register 20.
            ctx->SetS32(20, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944408U)); // lw
            ctx->SetU64(31, 0x3175BCUL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // daddu
            sub_001E5620(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0)); // daddu
            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8U)); // lw
            ctx->SetS32(16, ctx->GetS32(29) + 68); // addiu
            ctx->SetU64(31, 0x3175D0UL);
            ctx->SetS32(4, ctx->GetS32(29) + 48); // addiu
            sub_001E5630(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu
            ctx->SetU64(31, 0x3175DCUL);
            ctx->SetS32(5, ctx->GetS32(29) + 48); // addiu
            sub_001E5640(ctx, ram);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68U)); // lw
            // The cursor word at sp+64 is initialised from the value built at sp+68, which comes
            // from the word at register 20 + 8 by way of sp+48.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetU32(3)); // sw
            while (true)
            {
                ctx->SetS32(4, ctx->GetS32(29) + 48); // addiu
                ctx->SetU64(31, 0x317640UL);
                ctx->SetS32(5, ctx->GetS32(20) + 4); // addiu
                sub_001E5630(ctx, ram);
                // Each pass rebuilds sp+48 from register 20 + 4 and stops when the cursor word
                // equals it.
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64U)); // lw
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48U)); // lw
                var hasMore = ctx->GetU64(3) != ctx->GetU64(2);
                // Taken before the exit test, so after the loop register 2 holds the running
                // maximum masked to 16 bits.
                ctx->SetU64(2, ctx->GetU64(19) & 65535UL);
                if (!hasMore) break;
                ctx->SetU64(31, 0x3175F0UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // daddu
                sub_0017BEC0(ctx, ram);
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4U)); // lw
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 60U)); // lw
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 0x317610UL);
                        // Reached only when the entry's word at +4 and that object's word at +60
                        // are both nonzero; register 4 still holds the entry's +4 word as the
                        // argument.
                        sub_001BA7E8(ctx, ram);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 0x317620UL);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // daddu
                            sub_0017BEC0(ctx, ram);
                            ctx->SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))); // lhu
                            // Keeps the largest unsigned halfword seen; e.g. values 3, 7 and 5
                            // leave register 19 at 7.
                            ctx->SetU64(2, (ulong)(ctx->GetU64(19) < ctx->GetU64(3) ? 1 : 0));
                            if (ctx->GetU64(2) != 0UL)
                            {
                                ctx->SetU64(19, ctx->GetU64(3));
                            }
                        }
                    }
                }
                ctx->SetU64(31, 0x317634UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // daddu
                sub_001E5650(ctx, ram);
            }
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28U)); // lw
            // With a maximum of 7 this stores 8 at +44; if no entry qualifies it stores 1.
            ctx->SetS32(5, ctx->GetS32(2) + 1); // addiu
            ctx->SetS32(3, 131072); // lui $v1
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 44U, ctx->GetU32(5)); // sw
            ctx->SetU64(3, ctx->GetU64(3) | 32768UL);
            ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 13944U)); // lw
            // sub_0018A4E8 runs only when the new value differs from the word at field28 + 0x28000
            // + 13944, with the +28 word and the new value as arguments.
            if (ctx->GetU64(5) != ctx->GetU64(2))
            {
                ctx->SetU64(31, 0x31767CUL);
                sub_0018A4E8(ctx, ram);
            }
            ctx->SetU64(31, 0x317684UL);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // daddu
            sub_00318310(ctx, ram);
            ctx->SetS32(2, 1);
        }
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0)); // daddu
        ctx->SetU64(31, 0x317694UL);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 24U, ctx->GetU32(2)); // sw
        sub_0011D480(ctx, ram);
        // Restores the saved registers from the same offsets they were stored at, then releases
        // the frame.
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160U)); // lq
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144U)); // lq
        ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128U)); // lq
        ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U)); // lq
        ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U)); // lq
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80U)); // ld
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
