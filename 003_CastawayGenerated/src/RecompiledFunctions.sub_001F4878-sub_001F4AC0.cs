/*
 * Three routines run guest MIPS code against a CpuContext register file and a guest RAM buffer,
 * using the conventions visible in the code: r29 is the stack pointer, r31 the link register,
 * r4–r7 carry arguments and r2 the result, and saved registers are spilled to a stack frame and
 * reloaded before RuntimeDispatcher.OnReturn. sub_001F49E0 clamps a value into field 0x28 of the
 * object passed in r4 and records it in field 0x3C; sub_001F4878 later passes that 0x3C value to
 * sub_0024B8B0 for the same object. Both build a small parameter block at the bottom of their
 * frame and pass it, with the value in field 0x24, to table slot 0xC0 of the object whose pointer
 * is stored at guest address 0x4A0670. sub_001F4AC0 stores the object passed in r4 into word 0x0C
 * of the record pointed to from 0x5108F8 when that word and word 0x10 are both zero and a byte
 * flag elsewhere is set, then makes three calls on the 0x4A0670 object. Every routine that gets
 * past CheckEntry returns 1 in r2.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object pointer in r4, sets its field 0x14 to 0 or 1 from two tests, and otherwise
    /// may fill field 0x24 through two table calls before building a parameter block and passing it
    /// to slot 0xC0 of the 0x4A0670 object.
    /// </summary>
    public static unsafe void sub_001F4878(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher returns true for this entry address the body is skipped entirely: no
        // frame is pushed, no field is written and r2 is not set by this routine.
        if (RuntimeDispatcher.CheckEntry(0x1F4878u, ctx, ram)) return;

        // 001f4878 addiu r29, r29, -0x70
        ctx->SetS32(29, (ctx->GetS32((29)) + -112));
        // 001f487c lui r2, 0x59
        ctx->SetS32(2, unchecked((int)5832704));
        // 001f4880 sq r16, 0x60(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32((29)) + 96), ctx->GetVec((16)));
        // 001f4884 sq r17, 0x50(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32((29)) + 80), ctx->GetVec((17)));
        // 001f4888 daddu r16, r4, r0
        ctx->SetU64(16, (ctx->GetU64((4)) + ctx->GetU64((0))));
        // 001f488c sq r18, 0x40(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32((29)) + 64), ctx->GetVec((18)));
        // 001f4890 ori r17, r0, 0x1
        ctx->SetS32(17, ((0 | (1))));
        // 001f4894 sd r31, 0x30(r29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32((29)) + 48), ctx->GetU64((31)));
        // 001f4898 lw r4, 0x6ff0(r2)
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((2)) + 28656))));
        // 001f489c sw r17, 0x18(r16)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32((16)) + 24), ctx->GetU32((17)));
        // 001f48a4 sw r0, 0x14(r16)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32((16)) + 20), ctx->GetU32((0)));
        // 001f48ac jal 0x40d9c0
        // 001f48b0 lw r5, 0x20(r16)
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((16)) + 32))));
        // r31 is loaded with a return address before every direct or indirect call, standing in
        // for the link-register write of jal.
        ctx->SetU64(31, 2050220ul);
        // Arguments are r4 = the word at 0x596FF0 (0x59 << 16 plus 0x6FF0) and r5 = field 0x20 of
        // the object; only the r2 result is used afterwards.
        sub_0040D9C0(ctx, ram);
        // The test is taken before the lui below overwrites r2, as the branch reads r2 ahead of
        // its delay-slot instruction.
        bool condition_825746 = !((ctx->GetU64((2)) == ctx->GetU64((0))));
        // 001f48b4 lui r2, 0x4a
        ctx->SetS32(2, unchecked((int)4849664));
        // A zero result sets field 0x14 to 1 (r17) and jumps to the epilogue; any other result
        // goes on to the float test.
        if (!condition_825746)
        {
            // 001f48bc sw r17, 0x14(r16)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32((16)) + 20), ctx->GetU32((17)));
        }
        else
        {
            // 001f48c0 lui r5, 0x58
            ctx->SetS32(5, unchecked((int)5767168));
            // 001f48c8 lw r6, 0x678(r2)
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((2)) + 1656))));
            // 001f48cc addiu r5, r5, -0x4d18
            ctx->SetS32(5, (ctx->GetS32((5)) + -19736));
            // 001f48d0 lw r2, 0x0(r6)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((6)) + 0))));
            // 001f48d4 lh r4, 0x28(r2)
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetS64((2)) + 40))));
            // 001f48d8 lw r3, 0x2c(r2)
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((2)) + 44))));
            // Indirect call pattern used throughout: the word at the object pointer is a table
            // pointer, the signed halfword at a slot is added to the object pointer to form r4,
            // and the word after it is the call target; a halfword of 0 leaves r4 equal to the
            // object pointer.
            uint jmpTarget_825728 = ctx->GetU32((3));
            // 001f48e4 addu r4, r6, r4
            ctx->SetS32(4, unchecked((int)(ctx->GetU32((6)) + ctx->GetU32((4)))));
            ctx->SetU64(31, 2050268ul);
            // Slot 0x28/0x2C of the object at 0x4A0670, with r5 pointing at a fixed address built
            // from 0x58 << 16 minus 19736.
            RuntimeDispatcher.CallIndirect(jmpTarget_825728, ctx, ram);
            // 001f48e8 lwc1 $f1, 0x4(r16)
            ctx->SetFpuBits(1, unchecked((uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((16)) + 4))));
            // 001f48ec c.lt.s $f0, $f1
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
            // f0 is not written in this routine before this compare, so it holds whatever the
            // indirect call left there; f1 is the float in field 4 of the object.
            bool condition_760337 = ctx->Cop1Condition;
            // If f0 is less than field 4, for example 0.5 against 1.0, field 0x14 becomes 1 and
            // the rest is skipped; equal or larger values take the else path.
            if (condition_760337)
            {
                // 001f48f8 sw r17, 0x14(r16)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32((16)) + 20), ctx->GetU32((17)));
            }
            else
            {
                // 001f48fc lw r2, 0x24(r16)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((16)) + 36))));
                // A zero field 0x24 means a value must first be obtained through slot 0x98 before
                // the parameter block is sent.
                bool condition_798111 = !((ctx->GetU64((2)) == ctx->GetU64((0))));
                // 001f4900 lui r18, 0x4a
                ctx->SetS32(18, unchecked((int)4849664));
                // Cleared when the value obtained for field 0x24 is zero, so the block-building
                // stage below is skipped on that failure.
                bool continueBody = true;
                if (!condition_798111)
                {
                    // r5 carries the raw 0x4A0670 object pointer, so the callee receives it both
                    // adjusted in r4 and unadjusted in r5.
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((18)) + 1648))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((5)) + 0))));
                    ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetS64((3)) + 152))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((3)) + 156))));
                    uint jmpTarget_541916 = ctx->GetU32((2));
                    ctx->SetS32(4, unchecked((int)(ctx->GetU32((5)) + ctx->GetU32((4)))));
                    ctx->SetU64(31, 2050324ul);
                    RuntimeDispatcher.CallIndirect(jmpTarget_541916, ctx, ram);
                    // The zero test is captured before the store, but the store runs on both
                    // outcomes, so a zero result is written to field 0x24 as well.
                    bool condition_543457 = (ctx->GetU64((2)) == ctx->GetU64((0)));
                    // 001f496c sw r2, 0x24(r16)
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32((16)) + 36), ctx->GetU32((2)));
                    if (condition_543457)
                    {
                        continueBody = false;
                    }
                    else
                    {
                        // 001f4978 lw r7, 0x670(r18)
                        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((18)) + 1648))));
                        // 001f497c daddu r5, r2, r0
                        ctx->SetU64(5, (ctx->GetU64((2)) + ctx->GetU64((0))));
                        // 001f4980 lw r6, 0x20(r16)
                        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((16)) + 32))));
                        // 001f4984 lw r2, 0x0(r7)
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((7)) + 0))));
                        // 001f4988 lh r4, 0xa8(r2)
                        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetS64((2)) + 168))));
                        // 001f498c lw r3, 0xac(r2)
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((2)) + 172))));
                        // Slot 0xA8/0xAC is called with r5 = the newly obtained value and r6 =
                        // field 0x20 of the object.
                        uint jmpTarget_555469 = ctx->GetU32((3));
                        // 001f4998 addu r4, r7, r4
                        ctx->SetS32(4, unchecked((int)(ctx->GetU32((7)) + ctx->GetU32((4)))));
                        ctx->SetU64(31, 2050364ul);
                        RuntimeDispatcher.CallIndirect(jmpTarget_555469, ctx, ram);
                        // 001f499c lw r2, 0x24(r16)
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((16)) + 36))));
                        // Field 0x24 is read back from memory rather than reusing r5, so any
                        // change made by the slot 0xA8 callee decides whether to continue.
                        bool condition_787867 = (ctx->GetU64((2)) == ctx->GetU64((0)));
                        // 001f49a0 addiu r2, r0, 0x1
                        ctx->SetS32(2, ((0 + (1))));
                        if (condition_787867)
                        {
                            continueBody = false;
                        }
                    }
                }
                // Reached when field 0x24 was already nonzero on entry, or was just filled and is
                // still nonzero after the slot 0xA8 call.
                if (continueBody)
                {
                    // r5 is field 0x3C, the value last recorded by sub_001F49E0 for this object.
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((16)) + 60))));
                    ctx->SetU64(4, (ctx->GetU64((16)) + ctx->GetU64((0))));
                    // The flags word at sp+0 is cleared before sub_0024B8B0, which receives sp+32
                    // and sp+36 in r6 and r7; the floats read back from those addresses become
                    // block words +4 and +8.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32((29)) + 0), ctx->GetU32((0)));
                    ctx->SetS32(6, (ctx->GetS32((29)) + 32));
                    ctx->SetU64(31, 2050400ul);
                    ctx->SetS32(7, (ctx->GetS32((29)) + 36));
                    sub_0024B8B0(ctx, ram);
                    // The flags word is read again from memory after the call instead of assuming
                    // it is still zero.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((29)) + 0))));
                    ctx->SetU64(4, (ctx->GetU64((16)) + ctx->GetU64((0))));
                    ctx->SetFpuBits(1, unchecked((uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((29)) + 32))));
                    ctx->SetU64(5, (ctx->GetU64((29)) + ctx->GetU64((0))));
                    ctx->SetFpuBits(0, unchecked((uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((29)) + 36))));
                    // OR with 0xB sets bits 0, 1 and 3 of the flags, so a cleared word becomes
                    // 0xB.
                    ctx->SetU64(2, (ctx->GetU64((2)) | 11UL));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32((29)) + 0), ctx->GetU32((2)));
                    // Block layout at sp: +0 flags, +4 and +8 the two floats, +12 a word, +16 set
                    // to 1 from r17.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32((29)) + 16), ctx->GetU32((17)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32((29)) + 4), ctx->GetFpuBits(1));
                    ctx->SetU64(31, 2050444ul);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32((29)) + 8), ctx->GetFpuBits(0));
                    // sub_0024B5A8 receives the object in r4 and the block address in r5.
                    sub_0024B5A8(ctx, ram);
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((16)) + 28))));
                    bool condition_802315 = (ctx->GetU64((2)) == ctx->GetU64((0)));
                    // The flags are reloaded after sub_0024B5A8, so bits it set are kept in the OR
                    // below.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((29)) + 0))));
                    // A nonzero field 0x1C clears block word +12 and adds bit 2, turning 0xB into
                    // 0xF.
                    if (!condition_802315)
                    {
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32((29)) + 12), ctx->GetU32((0)));
                        ctx->SetU64(2, (ctx->GetU64((2)) | 4UL));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32((29)) + 0), ctx->GetU32((2)));
                    }
                    ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((18)) + 1648))));
                    ctx->SetU64(6, (ctx->GetU64((29)) + ctx->GetU64((0))));
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((16)) + 36))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((7)) + 0))));
                    ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetS64((2)) + 192))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((2)) + 196))));
                    uint jmpTarget_809744 = ctx->GetU32((3));
                    ctx->SetS32(4, unchecked((int)(ctx->GetU32((7)) + ctx->GetU32((4)))));
                    ctx->SetU64(31, 2050500ul);
                    // Slot 0xC0/0xC4 of the 0x4A0670 object receives r5 = field 0x24 and r6 = the
                    // block address; sub_001F49E0 ends with the same call.
                    RuntimeDispatcher.CallIndirect(jmpTarget_809744, ctx, ram);
                }
            }
        }
        // 001f4a84 ori r2, r0, 0x1
        ctx->SetS32(2, ((0 | (1))));
        // 001f4a88 lq r16, 0x60(r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32((29)) + 96)));
        // 001f4a8c lq r17, 0x50(r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32((29)) + 80)));
        // 001f4a90 lq r18, 0x40(r29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32((29)) + 64)));
        // 001f4a94 ld r31, 0x30(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32((29)) + 48)));
        // 001f4a98 jr r31
        // 001f4a9c addiu r29, r29, 0x70
        ctx->SetS32(29, (ctx->GetS32((29)) + 112));
        // The restored r31 is handed to the dispatcher as the address to resume at after this
        // routine.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((31)));

    }

    /// <summary>
    /// Clamps the r5 argument into field 0x28 of the object in r4, and when it differs from field
    /// 0x3C and field 0x38 is zero, possibly sends it to slot 0xC0 before recording it in 0x3C.
    /// </summary>
    public static unsafe void sub_001F49E0(CpuContext* ctx, byte* ram)
    {
        // A true result from the dispatcher for this entry address skips the body, so the frame
        // save and the field writes below do not happen.
        if (RuntimeDispatcher.CheckEntry(0x1F49E0u, ctx, ram)) return;

        // 001f49e0 addiu r29, r29, -0x50
        ctx->SetS32(29, (ctx->GetS32((29)) + -80));
        // 001f49e4 sq r16, 0x40(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32((29)) + 64), ctx->GetVec((16)));
        // 001f49e8 sd r31, 0x30(r29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32((29)) + 48), ctx->GetU64((31)));
        // 001f49ec daddu r16, r4, r0
        ctx->SetU64(16, (ctx->GetU64((4)) + ctx->GetU64((0))));
        // 001f49f0 bgez r5, 0x1f49fc
        bool condition_832317 = ctx->GetS64((5)) >= 0L;
        // The sign test uses the full 64-bit r5; the result is a clamp to 0..1024, so -5 stores 0,
        // 300 stores 300 and 2000 stores 1024.
        if (!condition_832317)
        {
            // 001f49f4 sw r0, 0x28(r16)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32((16)) + 40), ctx->GetU32((0)));
        }
        else
        {
            // 001f49fc slti r2, r5, 0x401
            ctx->SetU64(2, (ctx->GetS64((5)) < 1025L ? 1UL : 0UL));
            // 001f4a00 bne r2, r0, 0x1f4a0c
            if (!((ctx->GetU64((2)) == ctx->GetU64((0)))))
            {
                // 001f4a08 sw r5, 0x28(r16)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32((16)) + 40), ctx->GetU32((5)));
            }
            else
            {
                // 001f4a0c ori r2, r0, 0x400
                ctx->SetS32(2, ((0 | (1024))));
                // 001f4a10 sw r2, 0x28(r16)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32((16)) + 40), ctx->GetU32((2)));
            }
        }
        // 001f4a14 lw r2, 0x3c(r16)
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((16)) + 60))));
        // 001f4a18 beql r2, r5, 0x1f4a88
        if (ctx->GetU64((2)) == ctx->GetU64((5)))
        {
            // 001f4a88 lq r16, 0x40(r29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS64((29)) + 64)));
        }
        else
        {
            // 001f4a1c lw r2, 0x38(r16)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((16)) + 56))));
            // A nonzero field 0x38 ends the routine without calling out and without updating field
            // 0x3C.
            if (!((ctx->GetU64((2)) == ctx->GetU64((0)))))
            {
                // 001f4a88 lq r16, 0x40(r29)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS64((29)) + 64)));
            }
            else
            {
                // Field 0x24 decides whether the parameter block is built and sent; field 0x3C is
                // updated either way.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((16)) + 36))));
                bool condition_838854 = (ctx->GetU64((2)) == ctx->GetU64((0)));
                // r6 = sp+32 is set ahead of the branch, as in a delay slot; only the call path
                // uses it.
                ctx->SetS32(6, (ctx->GetS32((29)) + (32)));
                if (!condition_838854)
                {
                    // r5 here is the clamped field 0x28, not the raw argument that the 0x3C check
                    // compared.
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((16)) + 40))));
                    ctx->SetU64(4, (ctx->GetU64((16)) + ctx->GetU64((0))));
                    ctx->SetS32(7, (ctx->GetS32((29)) + (36)));
                    // The flags word at sp+0 is cleared before sub_0024B8B0 fills sp+32 and sp+36.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32((29)) + 0), ctx->GetU32((0)));
                    ctx->SetU64(31, 2050632ul);
                    sub_0024B8B0(ctx, ram);
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((29)) + 0))));
                    ctx->SetS32(5, unchecked((int)5308416));
                    ctx->SetFpuBits(0, unchecked((uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((29)) + 32))));
                    ctx->SetS32(4, unchecked((int)4849664));
                    // Two masks come from the same r3: flags|3 is stored first and then
                    // overwritten at the later store by flags|7, so the block ends with bits 0–2
                    // set, for example 0 becomes 7.
                    ctx->SetU64(2, (ctx->GetU64((3)) | 3UL));
                    ctx->SetFpuBits(1, unchecked((uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((29)) + 36))));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32((29)) + 0), ctx->GetU32((2)));
                    ctx->SetU64(3, (ctx->GetU64((3)) | 7UL));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32((29)) + 4), ctx->GetFpuBits(0));
                    ctx->SetU64(6, (ctx->GetU64((29)) + ctx->GetU64((0))));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32((29)) + 8), ctx->GetFpuBits(1));
                    // r5 = 0x51 << 16, so this loads the pointer stored at 0x510000 minus 22912;
                    // the float at +0x98 of that record becomes block word +12.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((5)) + -22912))));
                    ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((4)) + 1648))));
                    ctx->SetFpuBits(0, unchecked((uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((2)) + 152))));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32((29)) + (0)), ctx->GetU32((3)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS64((29)) + 12), ctx->GetFpuBits(0));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((7)) + 0))));
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((16)) + 36))));
                    ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetS64((2)) + 192))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((2)) + 196))));
                    uint jmpTarget_457009 = ctx->GetU32((3));
                    ctx->SetU64(31, 2050720ul);
                    ctx->SetS32(4, unchecked((int)(ctx->GetU32((7)) + ctx->GetU32((4)))));
                    // Slot 0xC0/0xC4 of the 0x4A0670 object receives r5 = field 0x24 and r6 = the
                    // block at sp, the same call sub_001F4878 makes.
                    RuntimeDispatcher.CallIndirect(jmpTarget_457009, ctx, ram);
                }
                // Field 0x3C takes the clamped value whether or not the call ran, so a later call
                // with the same in-range argument leaves at the 0x3C comparison; an out-of-range
                // argument such as 2000 never equals a stored 1024 and repeats the work.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((16)) + 40))));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32((16)) + 60), ctx->GetU32((2)));
                // Each path restores r16 itself; the equal-value path did so under the
                // branch-likely delay slot.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32((29)) + 64)));
            }
        }
        // All paths converge here and return 1 in r2.
        ctx->SetS32(2, ((0 | (1))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32((29)) + 48)));
        ctx->SetS32(29, (ctx->GetS32((29)) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((31)));

    }

    /// <summary>
    /// Marks field 0x10 of the object in r4, may call through the occupant of the record at
    /// 0x5108F8, and if that record's 0x0C and 0x10 words are free and a byte flag is set, stores
    /// the object there and makes three calls on the 0x4A0670 object.
    /// </summary>
    public static unsafe void sub_001F4AC0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher returns true for this address, field 0x10 is not set and nothing
        // below runs.
        if (RuntimeDispatcher.CheckEntry(0x1F4AC0u, ctx, ram)) return;

        // 001f4ac0 addiu r29, r29, -0x60
        ctx->SetS32(29, (ctx->GetS32((29)) + -96));
        // 001f4ac4 sq r16, 0x50(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32((29)) + 80), ctx->GetVec((16)));
        // 001f4acc sq r17, 0x40(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32((29)) + 64), ctx->GetVec((17)));
        // 001f4ac8 lui r16, 0x51
        ctx->SetS32(16, unchecked((int)5308416));
        // 001f4ad4 sq r18, 0x30(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32((29)) + 48), ctx->GetVec((18)));
        // 001f4ad0 daddu r17, r4, r0
        ctx->SetU64(17, (ctx->GetU64((4)) + ctx->GetU64((0))));
        // 001f4adc sd r31, 0x20(r29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32((29)) + 32), ctx->GetU64((31)));
        // 001f4ad8 ori r18, r0, 0x1
        ctx->SetS32(18, ((0 | (1))));
        // 001f4ae0 sw r18, 0x10(r17)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32((17)) + 16), ctx->GetU32((18)));
        // 001f4ae4 lw r3, 0x8f8(r16)
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((16)) + 2296))));
        // 001f4ae8 lw r2, 0x18(r3)
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((3)) + 24))));
        // A nonzero word 0x18 in the record at 0x5108F8 triggers a call on the object held in the
        // record's word 0x0C.
        bool condition_873641 = (ctx->GetU64((2)) == ctx->GetU64((0)));
        // 001f4aec lw r5, 0x8f8(r16)
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((16)) + 2296))));
        // For that object the table pointer sits at offset 8, not 0, and slot 0x30/0x34 supplies
        // the adjustment and target.
        if (!condition_873641)
        {
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((3)) + 12))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((5)) + 8))));
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetS64((3)) + 48))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((3)) + 52))));
            uint jmpTarget_450720 = ctx->GetU32((2));
            ctx->SetU64(31, 2050828ul);
            ctx->SetS32(4, unchecked((int)(ctx->GetU32((5)) + ctx->GetU32((4)))));
            RuntimeDispatcher.CallIndirect(jmpTarget_450720, ctx, ram);
            // r5 is an argument register and is not kept across the call, so the record pointer is
            // read again from 0x5108F8.
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((16)) + 2296))));
        }
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((5)) + 12))));
        // A nonzero word 0x0C means the record already holds an object, and the routine ends after
        // only marking field 0x10.
        bool condition_874102 = !((ctx->GetU64((2)) == ctx->GetU64((0))));
        // r16 is restored here for the exit paths; the claiming path reuses r16 and restores it
        // again before leaving.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32((29)) + 80)));
        if (!condition_874102)
        {
            ctx->SetS32(2, unchecked((int)5308416));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((2)) + 20264))));
            // The signed byte at +33 of the record pointed to from 0x514F28 must be nonzero for
            // the claim to proceed.
            ctx->SetS32(4, unchecked((int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetS64((3)) + 33))));
            bool condition_874131 = (ctx->GetU64((4)) == ctx->GetU64((0)));
            ctx->SetS32(2, ((0 | (1))));
            if (!condition_874131)
            {
                // Word 0x10 of the 0x5108F8 record must also be zero before the object is stored.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((5)) + 16))));
                bool condition_874157 = !((ctx->GetU64((2)) == ctx->GetU64((0))));
                ctx->SetS32(2, ((0 | (1))));
                if (!condition_874157)
                {
                    // The object in r17 is stored into word 0x0C, so a later call sees the record
                    // as occupied and stops at the earlier test.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32((5)) + 12), ctx->GetU32((17)));
                    ctx->SetU64(4, (ctx->GetU64((29)) + ctx->GetU64((0))));
                    ctx->SetU64(6, (ctx->GetU64((0)) + ctx->GetU64((0))));
                    ctx->SetS32(16, unchecked((int)4849664));
                    ctx->SetU64(31, 2050900ul);
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((17)) + 24))));
                    // sub_004315A8 receives r4 = the stack buffer at sp, r5 = field 0x18 of the
                    // object and r6 = 0.
                    sub_004315A8(ctx, ram);
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((16)) + 1648))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((5)) + 0))));
                    ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetS64((2)) + 72))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((2)) + 76))));
                    uint jmpTarget_821022 = ctx->GetU32((3));
                    ctx->SetU64(31, 2050924ul);
                    ctx->SetS32(4, unchecked((int)(ctx->GetU32((5)) + ctx->GetU32((4)))));
                    // Slot 0x48/0x4C of the 0x4A0670 object, with r5 also holding that object's
                    // unadjusted pointer.
                    RuntimeDispatcher.CallIndirect(jmpTarget_821022, ctx, ram);
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((17)) + 20))));
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((16)) + 1648))));
                    // Field 0x14 of the object overwrites buffer word +12 after sub_004315A8 has
                    // filled the buffer.
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS64((29)) + 12), ctx->GetU32((3)));
                    // f12 is zeroed before the slot 0x70/0x74 call.
                    ctx->SetFpuBits(12, ctx->GetU32((0)));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((5)) + 0))));
                    ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetS64((2)) + 112))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((2)) + 116))));
                    uint jmpTarget_911961 = ctx->GetU32((3));
                    ctx->SetU64(31, 2050960ul);
                    ctx->SetS32(4, unchecked((int)(ctx->GetU32((5)) + ctx->GetU32((4)))));
                    RuntimeDispatcher.CallIndirect(jmpTarget_911961, ctx, ram);
                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((16)) + 1648))));
                    ctx->SetU64(5, (ctx->GetU64((29)) + ctx->GetU64((0))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((6)) + 0))));
                    ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetS64((2)) + 64))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS64((2)) + 68))));
                    uint jmpTarget_884307 = ctx->GetU32((3));
                    ctx->SetU64(31, 2050988ul);
                    ctx->SetS32(4, unchecked((int)(ctx->GetU32((6)) + ctx->GetU32((4)))));
                    // Slot 0x40/0x44 receives r5 = the stack buffer just prepared.
                    RuntimeDispatcher.CallIndirect(jmpTarget_884307, ctx, ram);
                    // Field 0x28 is set to 1 only on this claiming path.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32((17)) + 40), ctx->GetU32((18)));
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32((29)) + 80)));
                }
            }
        }
        // 001f4c00 ori r2, r0, 0x1
        ctx->SetS32(2, ((0 | (1))));
        // 001f4c04 lq r17, 0x40(r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32((29)) + 64)));
        // 001f4c08 lq r18, 0x30(r29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32((29)) + 48)));
        // 001f4c0c ld r31, 0x20(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32((29)) + 32)));
        // 001f4c10 jr r31
        // 001f4c14 addiu r29, r29, 0x60
        ctx->SetS32(29, (ctx->GetS32((29)) + 96));
        // The restored r31 is passed to the dispatcher as the resume address; r16 was already
        // reloaded on every path above.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((31)));

    }
}
