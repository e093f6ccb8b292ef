/*
 * Clamps four floats, held in two pairs pointed to by the second and third arguments, into the
 * range 0.0 to 1.0. It then picks one of eight three-float values from the remainder of the fourth
 * argument divided by 8 and passes them to two function pointers read through the first argument.
 * Guest CPU state lives in ctx and guest memory in ram; the method allocates a 128-byte frame
 * below register 29, saves registers 16-19 and 31 there, and restores them before OnReturn. The
 * value is chosen through a jump table in guest memory, whose loaded target is matched against
 * seven known addresses, and resumeStage lets each case skip stores it already made. Any other
 * target is handed to RuntimeDispatcher.JumpIndirect.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00300BE0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the body is skipped, so no frame is allocated and no guest
        // state is changed here.
        if (RuntimeDispatcher.CheckEntry(0x00300be0u, ctx, ram)) return;
        // Reserves 128 bytes on the guest stack: offsets 0-36 hold the scratch floats built below
        // and offsets 48-127 hold the saved registers, all released by the matching add of 128
        // near the end.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + (int)-0x80));
        // F2 gets the bits of register 0, the zero register, so it holds 0.0, the lower bound for
        // every clamp below.
        ctx->SetFpuBits(2, ctx->GetU32(0));
        // Registers 16-19 are saved as full 128-bit values because the body reuses them for the
        // argument pointers and the scratch pointer.
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(18));
        // Register 17 keeps the third argument pointer and register 18 the second, so both survive
        // the first indirect call and can be passed to the second one.
        ctx->SetU64(17, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(19));
        ctx->SetU64(18, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetU64(31));
        // First of four two-sided clamps, on the floats at offsets 0 and 4 of the blocks in
        // registers 18 and 17: a value below 0.0 becomes 0.0 and one above 1.0 becomes 1.0, so
        // -0.2 gives 0.0, 1.5 gives 1.0 and 0.6 is kept.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[2]);
        bool clampFirst = ctx->Cop1Condition;
        // Register 19 keeps the first argument pointer; it is set between the comparison and the
        // branch, so both paths see it.
        ctx->SetU64(19, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        if (clampFirst)
        {
            // F0 is reloaded after the store so the upper-bound test compares against the clamped
            // value.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetFpuBits(2));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        }
        // 0x3f800000 is the IEEE 754 bit pattern of 1.0; F1 keeps it as the upper bound, and the
        // fallback path later reuses it.
        ctx->SetS32(1, unchecked((int)0x3f800000u));
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
        if (ctx->Cop1Condition)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetFpuBits(1));
        }
        // Each test re-reads memory rather than reusing F0, so a value just raised to 0.0 is
        // checked as stored.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4)));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[2]);
        if (ctx->Cop1Condition)
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 4), ctx->GetFpuBits(2));
        }
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4)));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
        if (ctx->Cop1Condition)
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 4), ctx->GetFpuBits(1));
        }
        // The two floats of the register 17 block are clamped the same way.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[2]);
        if (ctx->Cop1Condition)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetFpuBits(2));
        }
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
        if (ctx->Cop1Condition)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetFpuBits(1));
        }
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[2]);
        if (ctx->Cop1Condition)
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), ctx->GetFpuBits(2));
        }
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
        if (ctx->Cop1Condition)
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), ctx->GetFpuBits(1));
        }
        // This computes the signed remainder of register 7 divided by 8, truncating toward zero. A
        // bias of 7 is kept only for a negative value, the low 3 bits are cleared by shifting
        // right then left, and the result is subtracted from register 7. For 13 this gives
        // 13>>3<<3 = 8, remainder 5; for -3 it gives -3+7 = 4, 4>>3<<3 = 0, remainder -3.
        ctx->SetS32(2, -1);
        ctx->SetS32(3, unchecked(ctx->GetS32(7) + (int)7));
        // Register 2 becomes 1 when -1 < register 7, that is for zero or positive values, and then
        // the biased value is replaced by register 7 itself.
        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(7) ? 1UL : 0UL);
        // F3 receives the bits of 0.25, which becomes the fourth float of both four-float groups
        // built on the stack.
        ctx->SetS32(1, unchecked((int)0x3e800000u));
        ctx->SetFpuBits(3, ctx->GetU32(1));
        if (ctx->GetU64(2) != 0UL)
        {
            ctx->SetU64(3, ctx->GetU64(7));
        }
        ctx->SetS32(3, unchecked(ctx->GetS32(3) >> (int)3));
        ctx->SetS32(3, unchecked((int)((uint)ctx->GetS32(3) << (int)3)));
        ctx->SetS32(3, unchecked(ctx->GetS32(7) - ctx->GetS32(3)));
        // The unsigned compare admits only remainders 0 to 6. A remainder of 7, or a negative one
        // read as a huge unsigned value, takes the fallback with resumeStage 0.
        ctx->SetU64(2, (ctx->GetU64(3) < 7UL) ? 1UL : 0UL);
        bool useJumpTable = ctx->GetU64(2) != ctx->GetU64(0);
        // This is the upper half of the jump table address; the offset 28096 is added only on the
        // table path.
        ctx->SetS32(2, unchecked((int)0x004d0000u));
        // 0: run the fallback path, 1: resume at the shared tail, 2: only store the last word, 3: skip to the calls
        int resumeStage = 0;
        if (useJumpTable)
        {
            // Table entries are 32-bit, so the remainder is scaled by 4 and added to 0x004D0000 +
            // 28096; remainder 5 reads the word at offset 20.
            ctx->SetS32(3, unchecked((int)((uint)ctx->GetS32(3) << (int)2)));
            ctx->SetS32(2, unchecked((int)((uint)ctx->GetS32(2) + (uint)28096)));
            ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3))));
            // Every listed case leaves three floats at stack offset 16 with register 16 pointing
            // to them, then sets the stage that matches the stores it has already done.
            switch (ctx->GetU32(4))
            {
                // This case builds (1.0, 0.0, 0.0) at offset 16. It also writes the copy at
                // offsets 0-12 and the 0.25 at offset 28 itself, so stage 3 skips every shared
                // store.
                case 0x00300cfcu:
                {
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20), ctx->GetU32(0));
                    ctx->SetS32(16, unchecked((int)((uint)ctx->GetS32(29) + (uint)16)));
                    ctx->SetS32(1, unchecked((int)0x3f800000u));
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 20)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetFpuBits(3));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 28), ctx->GetFpuBits(3));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetFpuBits(1));
                    resumeStage = 3;
                    break;
                }
                // This case builds (0.0, 1.0, 0.0), then fills the copy at offsets 0-12 by
                // re-reading the three floats just stored; stage 2 leaves only offset 28 to the
                // shared code.
                case 0x00300d30u:
                {
                    ctx->SetS32(1, unchecked((int)0x3f800000u));
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->SetS32(2, unchecked((int)((uint)ctx->GetS32(29) + (uint)16)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU32(0));
                    ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4), ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24), ctx->GetU32(0));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 20)));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 24)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetFpuBits(3));
                    resumeStage = 2;
                    break;
                }
                // This case writes (0.0, 0.0, 1.0); stage 1 leaves the 0.25 at offset 12, the copy
                // and offset 28 to the shared tail.
                case 0x00300d6cu:
                {
                    ctx->SetS32(1, unchecked((int)0x3f800000u));
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->SetS32(2, unchecked((int)((uint)ctx->GetS32(29) + (uint)16)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU32(0));
                    ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 8), ctx->GetFpuBits(0));
                    resumeStage = 1;
                    break;
                }
                // This case builds (1.0, 1.0, 0.0) together with its copy, then takes stage 2.
                case 0x00300d8cu:
                {
                    ctx->SetS32(1, unchecked((int)0x3f800000u));
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->SetS32(2, unchecked((int)((uint)ctx->GetS32(29) + (uint)16)));
                    ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4), ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24), ctx->GetU32(0));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 20)));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 24)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetFpuBits(3));
                    resumeStage = 2;
                    break;
                }
                // This case writes (0.0, 1.0, 1.0) and takes stage 1.
                case 0x00300dc8u:
                {
                    ctx->SetS32(1, unchecked((int)0x3f800000u));
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->SetS32(2, unchecked((int)((uint)ctx->GetS32(29) + (uint)16)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU32(0));
                    ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 8), ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4), ctx->GetFpuBits(0));
                    resumeStage = 1;
                    break;
                }
                // This case writes (1.0, 0.0, 1.0) and takes stage 1.
                case 0x00300de8u:
                {
                    ctx->SetS32(1, unchecked((int)0x3f800000u));
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->SetS32(2, unchecked((int)((uint)ctx->GetS32(29) + (uint)16)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20), ctx->GetU32(0));
                    ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 8), ctx->GetFpuBits(0));
                    resumeStage = 1;
                    break;
                }
                case 0x00300e08u:
                {
                    // 0x3f400000 is the bit pattern of 0.75, so this case fills all three floats
                    // with 0.75 and takes stage 1.
                    ctx->SetS32(1, unchecked((int)0x3f400000u));
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->SetS32(2, unchecked((int)((uint)ctx->GetS32(29) + (uint)16)));
                    ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 8), ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4), ctx->GetFpuBits(0));
                    resumeStage = 1;
                    break;
                }
                // An unlisted target goes to JumpIndirect and this method returns at once, with
                // register 29 still lowered by 128 and the saved registers not restored here.
                default: RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram); return;
            }
        }
        // This fallback serves a remainder of 7 or a negative one: all three floats get F1, which
        // still holds 1.0 from the clamps, giving (1.0, 1.0, 1.0).
        if (resumeStage == 0)
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetFpuBits(1));
            ctx->SetS32(2, unchecked((int)((uint)ctx->GetS32(29) + (uint)16)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 8), ctx->GetFpuBits(1));
            ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4), ctx->GetFpuBits(1));
        }
        if (resumeStage <= 1)
        {
            // The shared tail sets offset 12 to 0.25 and copies offsets 16-24 to 0-8, so the group
            // at offset 0 holds (x, y, z, 0.25).
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetFpuBits(3));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 20)));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 24)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetFpuBits(2));
        }
        if (resumeStage <= 2)
        {
            // Offset 28 is the fourth float of the second group, set to match offset 12.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 28), ctx->GetFpuBits(3));
        }
        // The word at offset 96 of the first argument points to a record that holds a signed
        // 16-bit offset at 296 and a function address at 300. The offset is added to register 19
        // to form the callee's first argument, and registers 5 and 6 are zeroed.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 96))));
        ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 296))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 300))));
        uint callTarget0 = ctx->GetU32(2);
        // Register 31 gets a fixed return address value before each indirect call; this method's
        // own value was saved at offset 48 and is restored before OnReturn.
        ctx->SetU64(31, 3149432UL);
        ctx->SetS32(4, unchecked(ctx->GetS32(19) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(callTarget0, ctx, ram);
        // The record pointer is read again because the call may have changed register 3; this time
        // the offset comes from 408 and the address from 412.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 96))));
        // For the second call, registers 5 and 6 get the two clamped blocks and register 7 the
        // three-float block at offset 16.
        ctx->SetU64(5, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetS32(1, unchecked((int)0x3f800000u));
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetU64(6, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 408))));
        ctx->SetU64(7, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        // These stores set the first two floats at offset 16 to 0.0 and 1.0 after register 7
        // already points there, so the callee sees (0.0, 1.0, z); the copy at offset 0 is passed
        // in register 9.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU32(0));
        // Register 8 points to a two-float block at offset 32 holding (1.0, 0.0), and F12 is
        // loaded with the 0.0 just stored at offset 36.
        ctx->SetS32(8, unchecked((int)((uint)ctx->GetS32(29) + (uint)32)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetFpuBits(0));
        ctx->SetS32(4, unchecked(ctx->GetS32(19) + ctx->GetS32(4)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ctx->GetU32(0));
        ctx->SetU64(9, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetFpuBits(0));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 412))));
        uint callTarget1 = ctx->GetU32(2);
        ctx->SetU64(31, 3149500UL);
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36)));
        RuntimeDispatcher.CallIndirect(callTarget1, ctx, ram);
        // Registers 16-19 and 31 are restored from the frame and the 128 bytes released before
        // OnReturn is given register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetS32(29, unchecked((int)((uint)ctx->GetS32(29) + (uint)128)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
