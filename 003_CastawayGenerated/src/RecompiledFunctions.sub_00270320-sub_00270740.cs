using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // sub_00270320 @ 0x270320 [203 bytes]
    public static unsafe void sub_00270320(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims entry at this address, the body is skipped, so no frame is
        // pushed.
        if (RuntimeDispatcher.CheckEntry(0x270320u, ctx, ram)) return;
        // The 32-byte frame holds ra at sp+0 and all 128 bits of s0 at sp+16. Every exit adds the
        // same 32 back.
        ctx->SetS32(29, ctx->GetS32(29) + -32); // 0x00270320: addiu sp, sp, -0x20
        // lui 0x49 gives 0x49 << 16 = 4784128. Adding 10500 (0x2904) makes the global word read
        // below sit at 0x492904.
        ctx->SetS32(2, 4784128); // 0x00270324: lui v0, 0x49
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16)); // 0x00270328: sq s0, 16(sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // 0x0027032C: sd ra, 0(sp)
        // s0 keeps the first argument, because s0 survives the call and a0 does not.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // 0x00270330: addu s0, a0, zero
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10500)); // 0x00270334: lw v1, 0x2904(v0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 120)); // 0x00270338: lw a0, 0x78(v1)
        // 0x0027033C: beq s0, zero, 0x0027036C
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8)); // 0x00270340: lw v0, 8(s0)
        }
        else
        {
            // 0x00270344: jal 0x338948
            ctx->SetU64(31, 2556748ul);
            // ra was set to 2556748 (0x27034C), the jal address plus 8, so the callee resumes past
            // the delay slot.
            sub_00338948(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8)); // 0x0027034C: lw v0, 8(s0)
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 136)); // 0x00270354: lw v0, 0x88(v0)
        // The lw sign-extends, so a negative 64-bit value means bit 31 of the word is set and the
        // word does not fit a signed convert.
        var r5 = ctx->GetS64(2) < 0;
        // The halved value is computed before the branch but only used on the bit-31 path.
        ctx->SetS32(3, (int)(ctx->GetU32(2) >> 1));
        // 0x0027035C: bltz v0, 0x270388
        if (!r5)
        {
            //0x00270364: j 0x27039C
            ctx->SetFpuBits(0, ctx->GetU32(2));
            // With bit 31 clear, the word fits a signed int and converts directly.
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        }
        else
        {
            // When bit 31 is set, the word is converted as unsigned. It is halved with the low bit
            // kept so rounding still sees it, converted as signed, then doubled. Example:
            // 0x80000001 becomes 0x40000001 = 1073741825, which doubles to about 2147483649.
            ctx->SetU64(2, ctx->GetU64(2) & 1);
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
            ctx->SetFpuBits(0, ctx->GetU32(2));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
        }

        // The bits of $zero moved into $f12 make +0.0, the value compared against.
        ctx->SetFpuBits(12, ctx->GetU32(0)); // 0x00270398: mtc1 zero, $f12
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[12]); // 0x0027039C: c.eq.s $f0, $f12
        // A zero value skips the call. Any other value calls sub_0026EDC8 with a0 from offset 8 of
        // s0 and a1 = 3.
        if (ctx->Cop1Condition) // 0x002703A0: bc1fl 0x2703C0
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // 0x0027039C: lq s0, 16(sp)
        }
        else
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8)); // 0x002703A4: lw a0, 8(s0)
            // 0x002703A8: jal 0x26edc8
            ctx->SetU64(31, 2556844ul);
            ctx->SetS32(5, 3); // 0x002703B0: li a1, 0x3
            sub_0026EDC8(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // 0x002703B8: lq s0, 16(sp)
        }

        // ra is reloaded before the frame is released because the jal path replaced it.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32); // 0x002703BC: addiu sp, sp, 0x20
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_002703C0 @ 0x2703C0 [65 bytes]
    public static unsafe void sub_002703C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2703C0u, ctx, ram)) return;
        // The 64-byte frame holds ra at 0, s1 at 16, s0 at 32 and $f20 at 48. The exit restores
        // all four from the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -64); // 0x002703C0: addiu sp, sp, -0x40
        ctx->SetS32(3, 4784128); // 0x002703C4: lui v1, 0x49
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17)); // 0x002703C8: sq s1, 16(sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // 0x002703CC: sd ra, 0(sp)
        // $f20 is saved because it carries 1.0 across both calls below.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(20)); // 0x002703D0: swc1 $f20, 0x30(sp)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10500)); // 0x002703D4: lw v0, 0x2904(v1)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16)); // 0x002703D8: sq s0, 32(sp)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 120)); // 0x002703DC: lw s0, 0x78(v0)
        // A null word at offset 0x78 of the global object skips both calls, but the saved
        // registers are still restored.
        var r6 = ctx->GetU64(16) == ctx->GetU64(0);
        // s1 keeps a1 so the second call gets the caller's value whatever the first call leaves in
        // a1.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // 0x002703E4: beq s0, zero, 0x270438
        if (!r6)
        {
            // 0x3F80 << 16 = 1065353216 = 0x3F800000, the IEEE-754 single bits of 1.0.
            ctx->SetS32(1, 1065353216); // 0x002703E8: lui at, 0x3f80
            ctx->SetFpuBits(20, ctx->GetU32(1)); // 0x002703F0: mtc1 at, $f20
            ctx->SetS32(4, 4980736); // 0x002703F4: lui a0, 0x4c
            // 0x4C0000 - 0x17C0 = 4974656 (0x4BE840), the a0 passed to sub_002721D8.
            ctx->SetS32(4, ctx->GetS32(4) + -6080); // 0x002703F8: addiu a0, a0, -0x17c0
            // 0x002703FC: jal 0x2721d8
            ctx->SetU64(31, 2556928ul);
            // This is set after ra in the delay slot, so $f12 = 1.0 is in place when the callee
            // starts.
            ctx->SetFpuBits(12, ctx->GetFpuBits(20)); // 0x00270404: mov.s $f12, $f20
            sub_002721D8(ctx, ram);
            // The second call gets the object from 0x78, the saved a1, and again $f12 = 1.0.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // 0x0027040C: addu a0, s0, zero
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // 0x00270410: addu a1, s1, zero
            // 0x00270414: jal 0x338ac8
            ctx->SetU64(31, 2556944ul);
            ctx->SetFpuBits(12, ctx->GetFpuBits(20)); // 0x0027041C: mov.s $f12, $f20
            sub_00338AC8(ctx, ram);
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // 0x00270424: lq s0, 32(sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // 0x00270428: lq s1, 16(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // 0x0027042C: ld ra, 0(sp)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48)); // 0x00270430: lwc1 $f20, 0x30(sp)
        ctx->SetS32(29, ctx->GetS32(29) + 64); // 0x00270434: addiu sp, sp, 0x40
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00270428 @ 0x270428 [65 bytes]
    public static unsafe void sub_00270428(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x270428u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 60)); // 0x00270428: lw v0, 0x3c(a0)
        var r4 = ctx->GetU64(2) == ctx->GetU64(0);
        // v1 starts at -1, so a null pointer at offset 0x3c never matches 1.
        ctx->SetS32(3, -1);
        // 0x00270430: beq v0, zero, 0x27043c
        if (!r4)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // 0x00270434: lw v1, 0(v0)
        }

        // When v1 equals 1, the routine returns v0 = 1 without looking at offset 0x80.
        ctx->SetS32(2, 1); // 0x0027043C: li v0, 1
        // 0x00270440: beq v1, v0, 0x270468
        if (!(ctx->GetU64(3) == ctx->GetU64(2)))
        {
            // Otherwise the result is the word at 0xa0 of the object at 0x80, or 0 when that
            // object is null.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 128)); // 0x00270444: lw a0, 0x80(a0)
            // 0x00270448: beq a0, zero, 0x270454
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 160)); // 0x0027044C: lw v0, 0xa0(a0)
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // 0x00270450: addu v0, zero, zero
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00270470 @ 0x270470 [33 bytes]
    public static unsafe void sub_00270470(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x270470u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16); // 0x00270470: addiu sp, sp, -0x10
        // ra is saved only because the jal below overwrites it.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // 0x00270474: sd ra, 0(sp)
        // 0x00270478: jal 0x264268
        ctx->SetU64(31, 2557056ul);
        sub_00264268(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // 0x00270480: ld ra, 0(sp)
        ctx->SetS32(29, ctx->GetS32(29) + 16); // 0x00270484: addiu sp, sp, 0x10
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00270498 @ 0x270498 [16 bytes]
    public static unsafe void sub_00270498(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x270498u, ctx, ram)) return;
        // Returns the word at offset 0x84 of a0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 132)); // 0x00270498: lw v0, 0x84(a0)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_002704A8 @ 0x2704A8 [48 bytes]
    public static unsafe void sub_002704A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2704A8u, ctx, ram)) return;
        ctx->SetS32(2, 4784128); // 0x002704A8: lui v0, 0x49
        // a1 takes the caller's a0 before a0 is replaced by the global at 0x492904.
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0)); // 0x002704AC: addu a1, a0, zero
        ctx->SetS32(29, ctx->GetS32(29) + -16); // 0x002704B0: addiu sp, sp, -0x10
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10500)); // 0x002704B4: lw a0, 0x2904(v0)
        // A null global skips the call, but ra is still reloaded from the frame.
        var r5 = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // 0x002704B8: sd ra, 0(sp)
        // 0x002704BC: beq a0, zero, 0x2704cc
        if (!r5)
        {
            // 0x002704C0: jal 0x26a170
            ctx->SetU64(31, 2557128ul);
            // a2 = 0 is set in the delay slot, so sub_0026A170 gets the global, the original a0
            // and 0.
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // 0x002704C4: addu a2, zero, zero
            sub_0026A170(ctx, ram);
        }

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // 0x002704CC: ld ra, 0(sp)
        ctx->SetS32(29, ctx->GetS32(29) + 16); // 0x002704D0: addiu sp, sp, 0x10
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_002704D8 @ 0x2704D8 [32 bytes]
    public static unsafe void sub_002704D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2704D8u, ctx, ram)) return;
        ctx->SetS32(2, 4784128); // 0x002704D8: lui v0, 0x49
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10500)); // 0x002704DC: lw v1, 0x2904(v0)
        var r4 = ctx->GetU64(3) == ctx->GetU64(0);
        // v0 = 1 is returned either way. The store to offset 0x88 only happens for a non-null
        // global.
        ctx->SetS32(2, 1); // 0x002704E4: li v0, 1
        // 0x002704E8: beq v1, zero, 0x2704f0
        if (!r4)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 136, ctx->GetU32(2)); // 0x002704EC: sw v0, 0x88(v1)
        }

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_002704F8 @ 0x2704F8 [80 bytes]
    public static unsafe void sub_002704F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2704F8u, ctx, ram)) return;
        ctx->SetS32(2, 4784128); // 0x002704F8: lui v0, 0x49
        // A null global returns 0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10500)); // 0x002704FC: lw v0, 0x2904(v0)
        // 0x00270500: beq v0, zero, 0x27052c
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60)); // 0x00270504: lw v1, 0x3c(v0)
            var r8 = ctx->GetU64(3) == ctx->GetU64(0);
            // a0 holds the result and starts at 0.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            // 0x0027050C: beq v1, zero, 0x27051c
            if (!r8)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // 0x00270510: lw v1, 0(v1)
            }
            else
            {
                // A null pointer at 0x3c gives -1.
                ctx->SetS32(3, -1); // 0x0027051C: li v1, -1
            }

            // 0x00270520: beq v1, v0, 0x270530
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, 1); // 0x00270524: move v1, zero
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 132)); // 0x00270528: lw v0, 0x84(v0)
                // 0x0027052C: bne v0, zero, 0x270534
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(4, 1); // 0x00270530: li v1, 1
                }
            }

            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // 0x00270534: addu v0, v1, zero
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // 0x00270538: addu v0, zero, zero
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00270548 @ 0x270548 [65 bytes]
    public static unsafe void sub_00270548(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x270548u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32); // 0x00270548: addiu sp, sp, -0x20
        ctx->SetS32(2, 4784128); // 0x0027054C: lui v0, 0x49
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16)); // 0x00270550: sq s0, 16(sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // 0x00270554: sd ra, 0(sp)
        // s0 keeps the global pointer so the store after both calls goes to the same object.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10500)); // 0x00270558: lw s0, 0x2904(v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 128)); // 0x0027055C: lw v1, 0x80(s0)
        // 0x00270560: bne v1, zero, 0x270580
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            // 0x00270564: jal 0x3c03b0
            ctx->SetU64(31, 2557296ul);
            // Only an empty field at 0x80 is filled. sub_003C03B0 gets 180, its v0 goes to
            // sub_002F7380, and that result is stored. A repeat call finds the field set and does
            // nothing.
            ctx->SetS32(4, 180); // 0x00270568: li a0, 0xb4
            sub_003C03B0(ctx, ram);
            // 0x00270570: jal 0x2f7380
            ctx->SetU64(31, 2557304ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // 0x00270574: addu a0, v0, zero
            sub_002F7380(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 128, ctx->GetU32(2)); // 0x0027057C: sw v0, 0x80(s0)
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // 0x00270580: lq s0, 16(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // 0x00270584: ld ra, 0(sp)
        ctx->SetS32(29, ctx->GetS32(29) + 32); // 0x00270588: addiu sp, sp, 0x20
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00270590 @ 0x270590 [8 bytes]
    public static unsafe void sub_00270590(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x270590u, ctx, ram)) return;
        // Returns to ra at once.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00270598 @ 0x270598 [121 bytes]
    public static unsafe void sub_00270598(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x270598u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48); // 0x00270598: addiu sp, sp, -0x30
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17)); // 0x0027059C: sq s1, 16(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16)); // 0x002705A0: sq s0, 32(sp)
        ctx->SetS32(17, 4784128); // 0x002705A4: lui s1, 0x49
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // 0x002705A8: sd ra, 0(sp)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10500)); // 0x002705AC: lw s0, 0x2904(s1)
        // An object already at 0x80 is handed to an indirect call and the field is cleared. The
        // field is then refilled as in sub_00270548.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 128)); // 0x002705B0: lw a2, 0x80(s0)
        var r12 = ctx->GetU64(6) == ctx->GetU64(0);
        // a1 = 3 is set before the branch and is the second argument of the indirect call.
        ctx->SetS32(5, 3); // 0x002705B8: li a1, 0x3
        // 0x002705BC: beq a2, zero, 0x270634
        if (!r12)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132)); // 0x002705C0: lw v0, 0x84(a2)
            // The word at 0x84 points to a record with a signed 16-bit offset at +8 and a target
            // address at +12. a0 becomes the object plus that offset; an offset of -8 gives a2 -
            // 8.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12)); // 0x002705D0: lw v1, 0xc(v0)
            // The target is latched before a0 is adjusted in the delay slot.
            var t4 = ctx->GetU32(3);
            // 0x002705D8: jalr v1
            ctx->SetU64(31, 2557392ul);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); // 0x002705DC: addu a0, a2, a0
            RuntimeDispatcher.CallIndirect(t4, ctx, ram);
            // The field is cleared only after the call returns, so the callee still sees the old
            // value at 0x80.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 128, ctx->GetU32(0)); // 0x002705E4: sw zero, 0x80(s0)
            // The global is read again rather than reusing s0, so the refill targets whatever
            // 0x492904 holds now.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10500)); // 0x002705E8: lw s0, 0x2904(s1)
        }

        // The refill runs only when the field at 0x80 of the current global object is empty.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 128)); // 0x002705F0: lw v0, 0x80(s0)
        // 0x002705F4: beq v0, zero, 0x27061c
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // 0x002705F8: lq s0, 32(sp)
        }
        else
        {
            // 0x002705FC: jal 0x3c03b0
            ctx->SetU64(31, 2557420ul);
            ctx->SetS32(4, 180); // 0x00270600: li a0, 0xb4
            sub_003C03B0(ctx, ram);
            // 0x00270608: jal 0x2f7380
            ctx->SetU64(31, 2557428ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // 0x0027060C: addu a0, v0, zero
            sub_002F7380(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 128, ctx->GetU32(2)); // 0x00270614: sw v0, 0x80(s0)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // 0x00270618: lq s0, 32(sp)
        }

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // 0x0027061C: lq s1, 16(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // 0x00270620: ld ra, 0(sp)
        ctx->SetS32(29, ctx->GetS32(29) + 48); // 0x00270624: addiu sp, sp, 0x30
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00270610 @ 0x270610 [97 bytes]
    public static unsafe void sub_00270610(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x270610u, ctx, ram)) return;
        ctx->SetS32(3, 4784128); // 0x00270610: lui v1, 0x49
        ctx->SetS32(29, ctx->GetS32(29) + -16); // 0x00270614: addiu sp, sp, -0x10
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // 0x00270618: sd ra, 0(sp)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10500)); // 0x0027061C: lw v0, 0x2904(v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 128)); // 0x00270620: lw v0, 0x80(v0)
        var r4 = ctx->GetU64(2) == ctx->GetU64(0);
        // a0 keeps the 0x490000 base so the global can be re-read after v0 is overwritten.
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        // 0x00270628: bne v0, zero, 0x270638
        if (!r4)
        {
            // The result is the word at 0xa8 of the object at 0x80, or 0 when that object is null.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 168)); // 0x0027062C: lw v0, 0xa8(v0)
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // 0x00270638: addu v0, zero, zero
        }

        var r8 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // ra is restored early. The call path reloads it again because jal replaces it.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0x00270640: bne v0, zero, 0x270668
        if (!r8)
        {
            // Only a zero result gets here. A non-null object at 0x78 of the global then gets
            // sub_00338AC8 with $f12 = 1.0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 10500)); // 0x00270644: lw v0, 0x2904(a0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 120)); // 0x00270648: lw a0, 0x78(v0)
            // 0x0027064C: beq a0, zero, 0x270668
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetS32(1, 1065353216); // 0x00270650: lui at, 0x3f80
                ctx->SetFpuBits(12, ctx->GetU32(1)); // 0x00270654: mtc1 at, $f12
                // 0x00270658: jal 0x338ac8
                ctx->SetU64(31, 2557536ul);
                sub_00338AC8(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // 0x00270660: ld ra, 0(sp)
            }
        }

        ctx->SetS32(29, ctx->GetS32(29) + 16); // 0x00270668: addiu sp, sp, 0x10
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00270670 @ 0x270670 [97 bytes]
    public static unsafe void sub_00270670(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x270670u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32); // 0x00270670: addiu sp, sp, -0x20
        ctx->SetS32(2, 4784128); // 0x00270674: lui v0, 0x49
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16)); // 0x00270678: sq s0, 16(sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // 0x0027067C: sd ra, 0(sp)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10500)); // 0x00270680: lw s0, 0x2904(v0)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 128)); // 0x00270684: lw a2, 0x80(s0)
        var r12 = ctx->GetU64(6) == ctx->GetU64(0);
        // Same steps as the first half of sub_00270598: the object at 0x80 goes to the indirect
        // call and the field is cleared, with no refill.
        ctx->SetS32(5, 3); // 0x0027068C: li a1, 0x3
        // 0x00270690: beq a2, zero, 0x270708
        if (!r12)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132)); // 0x00270694: lw v0, 0x84(a2)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12)); // 0x002706A4: lw v1, 0xc(v0)
            var t4 = ctx->GetU32(3);
            // 0x002706AC: jalr v1
            ctx->SetU64(31, 2557604ul);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); // 0x002706B0: addu a0, a2, a0
            RuntimeDispatcher.CallIndirect(t4, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 128, ctx->GetU32(0)); // 0x002706B8: sw zero, 0x80(s0)
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // 0x002706BC: lq s0, 16(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // 0x002706C0: ld ra, 0(sp)
        ctx->SetS32(29, ctx->GetS32(29) + 32); // 0x002706C4: addiu sp, sp, 0x20
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_002706B8 @ 0x2706B8 [8 bytes]
    public static unsafe void sub_002706B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2706B8u, ctx, ram)) return;
        // Clears the word at 0x10, then continues into sub_002706C0 with the same a0 and a1.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU32(0)); // 0x002706B8: sw zero, 0x10(a0)

        sub_002706C0(ctx, ram); // fallthrough to 0x2706c0
    }

    // sub_002706C0 @ 0x2706C0 [33 bytes]
    public static unsafe void sub_002706C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2706C0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16); // 0x002706C0: addiu sp, sp, -0x10
        ctx->SetS32(2, 4980736); // 0x002706C4: lui v0, 0x4c
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // 0x002706C8: sd ra, 0(sp)
        // 0x4C0000 - 0x8D8 = 4978472 (0x4BF728). It is stored at offset 0x18 of a0 on every path.
        ctx->SetS32(2, ctx->GetS32(2) + -2264); // 0x002706CC: addiu v0, v0, -0x8d8
        // Only bit 0 of a1 decides the call, so a1 = 2 skips it.
        ctx->SetU64(5, ctx->GetU64(5) & 1);
        var r7 = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24, ctx->GetU32(2)); // 0x002706D4: sw v0, 0x18(a0)
        // 0x002706D8: beq a1, zero, 0x2706e4
        if (!r7)
        {
            // 0x002706DC: jal 0x3c0480
            ctx->SetU64(31, 2557668ul);
            // a0 still holds the object whose offset 0x18 was just written.
            sub_003C0480(ctx, ram);
        }

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // 0x002706E4: ld ra, 0(sp)
        ctx->SetS32(29, ctx->GetS32(29) + 16); // 0x002706E8: addiu sp, sp, 0x10
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_002706F0 @ 0x2706F0 [8 bytes]
    public static unsafe void sub_002706F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2706F0u, ctx, ram)) return;
        // Clears the word at 0x10, then continues into sub_002706F8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU32(0)); // 0x002706F0: sw zero, 0x10(a0)

        sub_002706F8(ctx, ram); // fallthrough to 0x2706f8
    }

    // sub_002706F8 @ 0x2706F8 [33 bytes]
    public static unsafe void sub_002706F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2706F8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16); // 0x002706F8: addiu sp, sp, -0x10
        ctx->SetS32(2, 4980736); // 0x002706FC: lui v0, 0x4c
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // 0x00270700: sd ra, 0(sp)
        // 0x4C0000 - 0x8D8 = 4978472 (0x4BF728), stored at offset 0x18 before the bit-0 test on
        // a1.
        ctx->SetS32(2, ctx->GetS32(2) + -2264); // 0x00270704: addiu v0, v0, -0x8d8
        ctx->SetU64(5, ctx->GetU64(5) & 1);
        var r7 = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24, ctx->GetU32(2)); // 0x0027070C: sw v0, 0x18(a0)
        // 0x00270710: bne a1, zero, 0x27071c
        if (!r7)
        {
            // 0x00270714: jal 0x3c0480
            ctx->SetU64(31, 2557724ul);
            sub_003C0480(ctx, ram);
        }

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // 0x0027071C: ld ra, 0(sp)
        ctx->SetS32(29, ctx->GetS32(29) + 16); // 0x00270720: addiu sp, sp, 0x10
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00270728 @ 0x270728 [16 bytes]
    public static unsafe void sub_00270728(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x270728u, ctx, ram)) return;
        // Clears the word at offset 0x1c of a0 and returns.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28, ctx->GetU32(0)); // 0x00270728: sw zero, 0x1c(a0)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00270730 @ 0x270730 [8 bytes]
    public static unsafe void sub_00270730(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x270730u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00270738 @ 0x270738 [8 bytes]
    public static unsafe void sub_00270738(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x270738u, ctx, ram)) return;
        // Clears the word at 0x10, then continues into sub_00270740.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU32(0)); // 0x00270738: sw zero, 0x10(a0)

        sub_00270740(ctx, ram); // fallthrough to 0x270740
    }

    // sub_00270740 @ 0x270740 [33 bytes]
    public static unsafe void sub_00270740(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x270740u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16); // 0x00270740: addiu sp, sp, -0x10
        ctx->SetS32(2, 4980736); // 0x00270744: lui v0, 0x4c
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // 0x00270748: sd ra, 0(sp)
        // 0x4C0000 - 0x8D8 = 4978472 (0x4BF728). Only bit 0 of a1 decides whether sub_003C0480
        // runs.
        ctx->SetS32(2, ctx->GetS32(2) + -2264); // 0x0027074C: addiu v0, v0, -0x8d8
        ctx->SetU64(5, ctx->GetU64(5) & 1);
        var r7 = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24, ctx->GetU32(2)); // 0x00270754: sw v0, 0x18(a0)
        // 0x00270758: bne a1, zero, 0x270764
        if (!r7)
        {
            // 0x0027075C: jal 0x3c0480
            ctx->SetU64(31, 2557796ul);
            sub_003C0480(ctx, ram);
        }

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // 0x00270764: ld ra, 0(sp)
        ctx->SetS32(29, ctx->GetS32(29) + 16); // 0x00270768: addiu sp, sp, 0x10
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
