/*
 * Emulates one guest MIPS routine on a CpuContext and guest RAM. a0 is an object base and a1 a
 * second object, and when a1 is non-zero the routine works on a list of 8-byte pairs whose begin,
 * end and limit words sit at a0+1436, +1440 and +1444. Calls to other routines and through guest
 * function tables first settle a status in s1. Only when that status is 2 and the list holds at
 * least two entries does it derive a new pair from the last entry, by extrapolation, by a
 * direction step or by copying a value, and append it either in place or through sub_001D11A8 when
 * end has reached the limit. All state moves through ctx registers and a 256-byte stack frame that
 * is saved on entry and restored before RuntimeDispatcher.OnReturn, and the value left in r2 is 0,
 * 1, 2 or 3.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 functions translated to C#.
/// Each function operates on a CpuContext* and the emulated RAM.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in a0 (r4) and a1 (r5) and the result leaves in v0 (r2). s0–s7 and ra are
    /// saved in the frame and reloaded at the end, so the caller sees them unchanged after a normal
    /// return.
    /// </summary>
    public static void sub_001ACA30(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry address, return before any
        // register or stack change, so no frame is pushed and nothing needs undoing.
        if (RuntimeDispatcher.CheckEntry(0x001ACA30, ctx, ram)) return;
        // Reserve 256 bytes of guest stack: 112..119 hold ra, 128..255 hold eight 128-bit
        // s-register images, and 0..103 serve as scratch for 8-byte pairs and step counters.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -256)); // addiu
        // The saves are interleaved with the moves below, but each s register reaches the frame
        // before its first overwrite; here s3 and s5 are stored ahead of the daddu copies that
        // reuse them.
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 192, ctx->GetVec(19)); // sq
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 160, ctx->GetVec(21)); // sq
        // daddu with r0 is a plain register copy: s3 keeps a1 and s5 keeps a0 for the whole
        // routine, because a0 and a1 are reused as call arguments.
        ctx->SetS64(19, (long)(ctx->GetS64(5) + ctx->GetS64(0))); // daddu
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 240, ctx->GetVec(16)); // sq
        ctx->SetS64(21, (long)(ctx->GetS64(4) + ctx->GetS64(0))); // daddu
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 224, ctx->GetVec(17)); // sq
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 208, ctx->GetVec(18)); // sq
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 176, ctx->GetVec(20)); // sq
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 144, ctx->GetVec(22)); // sq
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 128, ctx->GetVec(23)); // sq
        // A zero a1 skips all work and falls to the tail that sets v0 to 0 before the registers
        // are restored.
        bool s3IsNull = ctx->GetS64(19) == (long)(ctx->GetS64(0));
        // The full 64-bit ra is stored so the ld in the epilogue returns to the same caller even
        // though the jal sequences below overwrite r31.
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29) + 112, ctx->GetU64(31)); // sd
        if (!s3IsNull)
        {
            // Each call site writes r31 with the address that follows the call, then runs the next
            // guest instruction, then calls. So s4 is loaded from a1+76 before sub_001E5010 runs,
            // and sub_001E5010 gets a0 = a1.
            ctx->SetS64(4, (long)(ctx->GetS64(19) + ctx->GetS64(0))); // daddu
            ctx->SetS64(31, (long)(0x001ACA70UL)); // jal
            ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(19) + 76)); // lw
            sub_001E5010(ctx, ram);
            // a0 = s5+132 and a1 = 29 are the arguments for sub_00215868; s7 keeps this a0 for a
            // later second call with a1 = 1.
            ctx->SetS32(4, (int)(ctx->GetS32(21) + 132)); // addiu
            ctx->SetS32(5, (int)29); // addiu
            ctx->SetS64(23, (long)(ctx->GetS64(4) + ctx->GetS64(0))); // daddu
            ctx->SetS64(31, (long)(0x001ACA84UL)); // jal
            // This copy still reads v0 from sub_001E5010, because it runs before sub_00215868 is
            // entered. s6 holds that earlier result and is read later at +28, +30 and +52.
            ctx->SetS64(22, (long)(ctx->GetS64(2) + ctx->GetS64(0))); // daddu
            sub_00215868(ctx, ram);
            // lui forms the upper half of a global address, and the lw below adds 9172 to it to
            // fetch the word passed as a0. a1 is the unsigned 16-bit value at the address that
            // sub_00215868 returned.
            ctx->SetS32(3, (int)4784128); // lui
            ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(2))); // lhu
            ctx->SetS64(31, (long)(0x001ACA94UL)); // jal
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 9172)); // lw
            sub_001DFEA0(ctx, ram);
            // v1 is cleared first, so a zero result from sub_001DFEA0 leaves v1 = 0 and sends
            // control to the sub_001E5030 path.
            bool v0IsNull = ctx->GetS64(2) == (long)(ctx->GetS64(0));
            ctx->SetS64(3, (long)(ctx->GetS64(0) + ctx->GetS64(0))); // daddu
            if (!v0IsNull)
            {
                // a2 and s2 both become the address of the begin word (a0+1436); the end word sits
                // 4 bytes later and the limit word 8 bytes later.
                ctx->SetS32(6, (int)(ctx->GetS32(21) + 1436)); // addiu
                ctx->SetS64(18, (long)(ctx->GetS64(6) + ctx->GetS64(0))); // daddu
                // v1 = begin word and a0 = end word; a1 keeps a copy of end for the length
                // calculation.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(21) + 1436)); // lw
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(6) + 4)); // lw
                ctx->SetS64(5, (long)(ctx->GetS64(4) + ctx->GetS64(0))); // daddu
                // v0 = 1 when begin < end, that is when the list is non-empty; the stepping loop
                // runs only in that case.
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0)); // sltu
                bool noEntries = ctx->GetS64(2) == (long)(ctx->GetS64(0));
                // a3 = end - begin, the byte length. Example: begin 4096 and end 4120 give a3 =
                // 24, three 8-byte entries.
                ctx->SetS32(7, (int)(ctx->GetS32(5) - ctx->GetS32(3))); // subu
                if (!noEntries)
                {
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + 8)); // addiu
                    // Steps v1 in 8-byte strides from begin+8 until it is no longer below end,
                    // testing before each increment; with the example above it stops with v1 at
                    // 4128.
                    do
                    {
                        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0)); // sltu
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + 8)); // addiu
                    } while (ctx->GetS64(2) != 0);
                }
                // v0 = end - (end - begin) = begin, so the store below sets the end word back to
                // begin and the list becomes empty (4120 - 24 = 4096 in the example).
                ctx->SetS32(2, (int)(ctx->GetS32(5) - ctx->GetS32(7))); // subu
                ctx->SetS64(4, (long)(ctx->GetS64(19) + ctx->GetS64(0))); // daddu
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(6) + 4, ctx->GetU32(2)); // sw
                ctx->SetS64(5, (long)(ctx->GetS64(18) + ctx->GetS64(0))); // daddu
                ctx->SetS64(31, (long)(0x001ACAF0UL)); // jal
                // sub_001CC350 gets a0 = a1, a1 = the address of the just-emptied list header and
                // a2 = 1000; its v0 becomes v1 for the test that follows.
                ctx->SetS32(6, 1000); // addiu
                sub_001CC350(ctx, ram);
                ctx->SetS64(3, (long)(ctx->GetS64(2) + ctx->GetS64(0))); // daddu
            }
            // v1 is non-zero only when both sub_001DFEA0 and sub_001CC350 returned non-zero;
            // otherwise the branch goes to the sub_001E5030 call after this block.
            bool v1IsNull = ctx->GetS64(3) == (long)(ctx->GetS64(0));
            ctx->SetS64(4, (long)(ctx->GetS64(19) + ctx->GetS64(0))); // daddu
            if (!v1IsNull)
            {
                ctx->SetS64(31, (long)(0x001ACB04UL)); // jal
                // s1 = 2 is the default status. It survives only if the half-word at s0+12 is
                // zero, since every later path through this block sets s1 to 0, 1 or 3.
                ctx->SetS32(17, 2); // addiu
                sub_001E4FF0(ctx, ram);
                ctx->SetS64(31, (long)(0x001ACB0CUL)); // jal
                ctx->SetS64(4, (long)(ctx->GetS64(19) + ctx->GetS64(0))); // daddu
                sub_001E5018(ctx, ram);
                // s0 takes sub_001E5018's result; its signed half-words at +14 and +12 feed the
                // sub_001DD9B8 call and the branch below.
                ctx->SetS64(16, (long)(ctx->GetS64(2) + ctx->GetS64(0))); // daddu
                ctx->SetS32(5, (int)18); // addiu
                // sub_001DD9B8 gets a0 = s5, a1 = 18 and a2 = the sign-extended half-word at
                // s0+14.
                ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(16) + 14)); // lh
                ctx->SetS64(31, (long)(0x001ACB20UL)); // jal
                ctx->SetS64(4, (long)(ctx->GetS64(21) + ctx->GetS64(0))); // daddu
                sub_001DD9B8(ctx, ram);
                ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(16) + 12)); // lh
                // a2 is set to 2 on both branches, so the comparison at L1 tests s1 against 2
                // whichever way control arrives.
                bool a1IsZero = ctx->GetS64(5) == (long)(ctx->GetS64(0));
                ctx->SetS32(6, (int)2); // addiu
                if (a1IsZero) goto L1;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(21) + 180)); // lw
                ctx->SetS64(31, (long)(0x001ACB38UL)); // jal
                // s1 is cleared before sub_00255750 runs; every exit from the following block that
                // does not set 1 or 3 leaves it 0, which L0 turns into a write of 5 at a1+140.
                ctx->SetS64(17, (long)(ctx->GetS64(0) + ctx->GetS64(0))); // daddu
                sub_00255750(ctx, ram);
                ctx->SetS64(18, (long)(ctx->GetS64(2) + ctx->GetS64(0))); // daddu
                // A zero s2 skips both indirect calls and reaches L0 with s1 = 0.
                if (ctx->GetS64(18) != (long)(ctx->GetS64(0)))
                {
                    ctx->SetS64(31, (long)(0x001ACB4CUL)); // jal
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(18) + 236)); // lw
                    sub_0019ECD0(ctx, ram);
                    // The first word of the object returned by sub_0019ECD0 points to a table. Its
                    // signed 16-bit value at +112 is added to the object address to form a0, and
                    // its word at +116 is the call target; a1 = 26 is passed as well.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2))); // lw
                    ctx->SetS32(5, (int)26); // addiu
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(3) + 112)); // lh
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 116)); // lw
                    uint callTarget = (uint)ctx->GetU32(6); // jalr
                    ctx->SetS64(31, (long)(0x001ACB64UL)); // jalr
                    ctx->SetS32(4, (int)(ctx->GetS32(2) + ctx->GetS32(4))); // addu
                    // The dispatcher runs whatever guest routine the table word names; a zero v0
                    // on return skips sub_00253730 and leaves status 0.
                    RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                    if (ctx->GetS64(2) != (long)(ctx->GetS64(0)))
                    {
                        ctx->SetS64(31, (long)(0x001ACB74UL)); // jal
                        ctx->SetS64(4, (long)(ctx->GetS64(21) + ctx->GetS64(0))); // daddu
                        sub_00253730(ctx, ram);
                        // If sub_00253730 returns the same value as s2, status becomes 1 and the
                        // remaining calls are skipped. Otherwise s0 is reloaded from s5+80 and
                        // used as a table base below.
                        if (ctx->GetS64(2) != (long)(ctx->GetS64(18)))
                        {
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(21) + 80)); // lw
                        }
                        else
                        {
                            ctx->SetS32(17, 1); // addiu
                            goto L0;
                        }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(18) + 236)); // lw
                        // s1 = s5 + the signed half-word at s0+232, and s0 is moved to s0+232, so
                        // the target read later at s0+4 is the old s0+236.
                        ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(16) + 232)); // lh
                        ctx->SetS32(16, (int)(ctx->GetS32(16) + 232)); // addiu
                        ctx->SetS64(31, (long)(0x001ACB98UL)); // jal
                        ctx->SetS32(17, (int)(ctx->GetS32(21) + ctx->GetS32(17))); // addu
                        sub_0019ECD0(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2))); // lw
                        ctx->SetS32(5, (int)26); // addiu
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(3) + 112)); // lh
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 116)); // lw
                        uint callTargetB = (uint)ctx->GetU32(6); // jalr
                        ctx->SetS64(31, (long)(0x001ACBB0UL)); // jalr
                        ctx->SetS32(4, (int)(ctx->GetS32(2) + ctx->GetS32(4))); // addu
                        RuntimeDispatcher.CallIndirect(callTargetB, ctx, ram);
                        // sll 16 then sra 16 sign-extends the low 16 bits of v0 into a3. Example:
                        // v0 = 131071 gives a3 = -1, and v0 = 5 gives a3 = 5.
                        ctx->SetS32(7, (int)(ctx->GetU32(2) << 16)); // sll
                        ctx->SetS64(4, (long)(ctx->GetS64(17) + ctx->GetS64(0))); // daddu
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 4)); // lw
                        ctx->SetS64(5, (long)(ctx->GetS64(18) + ctx->GetS64(0))); // daddu
                        ctx->SetS32(7, (int)(ctx->GetS32(7) >> 16)); // sra
                        // The third indirect call gets a0 = s1 (the adjusted s5 address), a1 = s2,
                        // a2 = 0, a3 = the sign-extended value and t0 (r8) = 0; its target is the
                        // word at s0+4.
                        ctx->SetS64(6, (long)(ctx->GetS64(0) + ctx->GetS64(0))); // daddu
                        ctx->SetS64(8, (long)(ctx->GetS64(0) + ctx->GetS64(0))); // daddu
                        uint callTargetC = (uint)ctx->GetU32(2); // jalr
                        ctx->SetS64(31, (long)(0x001ACBD4UL)); // jalr
                        // s1 is cleared before the call runs, so a zero result leaves status 0 and
                        // a non-zero result sets it to 3 through v1.
                        ctx->SetS64(17, (long)(ctx->GetS64(0) + ctx->GetS64(0))); // daddu
                        RuntimeDispatcher.CallIndirect(callTargetC, ctx, ram);
                        ctx->SetS32(3, (int)3); // addiu
                        if (ctx->GetS64(2) != 0)
                        {
                            ctx->SetS64(17, (long)(ctx->GetS64(3)));
                        }
                    }
                }
                // Status 0 here writes 5 to the word at a1+140, while statuses 1, 2 and 3 leave
                // that word alone; both routes reach L1 with a2 = 2.
                L0:
                bool s1NonZero = ctx->GetS64(17) != (long)(ctx->GetS64(0));
                ctx->SetS32(6, (int)2); // addiu
                if (s1NonZero) goto L1;
                ctx->SetS32(2, (int)5); // addiu
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(19) + 140, ctx->GetU32(2)); // sw
                goto L1;
            }
            ctx->SetS64(31, (long)(0x001ACBF8UL)); // jal
            // Reached when sub_001DFEA0 or sub_001CC350 returned zero: sub_001E5030 gets a0 = a1
            // and a1 = a0, and status is 0.
            ctx->SetS64(5, (long)(ctx->GetS64(21) + ctx->GetS64(0))); // daddu
            sub_001E5030(ctx, ram);
            ctx->SetS64(17, (long)(ctx->GetS64(0) + ctx->GetS64(0))); // daddu
            ctx->SetS32(6, (int)2); // addiu
            // Only status 2 can lead to the append path; any other status goes to sub_001E50F0 and
            // is returned in v0.
            L1:
            bool s1NotEqualA2 = ctx->GetS64(17) != (long)(ctx->GetS64(6));
            ctx->SetS32(2, (int)(ctx->GetS32(21) + 1436)); // addiu
            if (!s1NotEqualA2)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(21) + 1436)); // lw
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + 4)); // lw
                ctx->SetS64(18, (long)(ctx->GetS64(2) + ctx->GetS64(0))); // daddu
                ctx->SetS32(4, (int)1); // addiu
                // Entry count = (end - begin) >> 3. The sltu sets a0 = 1 only for a count of 2 or
                // more, since the extrapolation path reads the last two entries; with fewer
                // entries the status drops to 0.
                ctx->SetS32(3, (int)(ctx->GetS32(3) - ctx->GetS32(5))); // subu
                ctx->SetS32(2, (int)(ctx->GetS32(3) >> 3)); // sra
                ctx->SetU64(4, (ulong)(ctx->GetU64(4) < ctx->GetU64(2) ? 1 : 0)); // sltu
                if (ctx->GetS64(4) == 0)
                {
                    ctx->SetS64(17, (long)(ctx->GetS64(0)));
                }
                bool s1EqualsA2 = ctx->GetS64(17) == (long)(ctx->GetS64(6));
                // v0 = count - 1 is the index of the last entry, used at L2.
                ctx->SetS32(2, (int)(ctx->GetS32(2) + -1)); // addiu
                if (s1EqualsA2) goto L2;
            }
            ctx->SetS64(31, (long)(0x001ACC38UL)); // jal
            ctx->SetS64(4, (long)(ctx->GetS64(19) + ctx->GetS64(0))); // daddu
            // sub_001E50F0 gets a0 = a1; v0 is then set from s1, which is 0, 1 or 3 at this point.
            sub_001E50F0(ctx, ram);
            ctx->SetS64(2, (long)(ctx->GetS64(17) + ctx->GetS64(0))); // daddu
            goto L39;
            L2:
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 3)); // sll
            ctx->SetS32(2, (int)(ctx->GetS32(5) + ctx->GetS32(2))); // addu
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)ctx->GetS32(2) + 7); // ldl
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)ctx->GetS32(2)); // ldr
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)ctx->GetS32(29) + 7); // sdl
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)ctx->GetS32(29)); // sdr
            // Bit 0 of the signed half-word at s6+30 decides whether the pair at sp+16 comes from
            // calls on s4 or is copied straight from s4+196.
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(22) + 30)); // lh
            ctx->SetS64(3, (long)(ctx->GetS64(3) & 1)); // andi
            if (!(ctx->GetS64(3) == (long)(ctx->GetS64(0))))
            {
                // s4's table pointer is the word at s4+80; its signed 16-bit value at +24 is added
                // to s4 for a0, and the word at +28 is the target.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(20) + 80)); // lw
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(3) + 24)); // lh
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 28)); // lw
                uint callTargetD = (uint)ctx->GetU32(2); // jalr
                ctx->SetS64(31, (long)(0x001ACC7CUL)); // jalr
                ctx->SetS32(4, (int)(ctx->GetS32(20) + ctx->GetS32(4))); // addu
                RuntimeDispatcher.CallIndirect(callTargetD, ctx, ram);
                // s0 = sp+32 is set on both paths, but it is used only as a0 for the final call in
                // the non-zero branch.
                bool firstResultZero = ctx->GetS64(2) == (long)(ctx->GetS64(0));
                ctx->SetS32(16, (int)(ctx->GetS32(29) + 32)); // addiu
                if (!firstResultZero)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(20) + 80)); // lw
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(3) + 24)); // lh
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 28)); // lw
                    uint callTargetE = (uint)ctx->GetU32(2); // jalr
                    ctx->SetS64(31, (long)(0x001ACC98UL)); // jalr
                    ctx->SetS32(4, (int)(ctx->GetS32(20) + ctx->GetS32(4))); // addu
                    RuntimeDispatcher.CallIndirect(callTargetE, ctx, ram);
                    // The second call's v0 is itself an object: its table at v0+80 supplies an
                    // offset at +464, added to v0 for a1, and a target at +468, with a0 pointing
                    // at sp+32. The 8 bytes found at sp+32 after that call are then copied to
                    // sp+16.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + 80)); // lw
                    ctx->SetS64(4, (long)(ctx->GetS64(16) + ctx->GetS64(0))); // daddu
                    ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(3) + 464)); // lh
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 468)); // lw
                    uint callTargetF = (uint)ctx->GetU32(6); // jalr
                    ctx->SetS64(31, (long)(0x001ACCB0UL)); // jalr
                    ctx->SetS32(5, (int)(ctx->GetS32(2) + ctx->GetS32(5))); // addu
                    RuntimeDispatcher.CallIndirect(callTargetF, ctx, ram);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)ctx->GetS32(29) + 39); // ldl
                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)ctx->GetS32(29) + 32); // ldr
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)ctx->GetS32(29) + 23); // sdl
                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)ctx->GetS32(29) + 16); // sdr
                }
                else
                {
                    // A zero result from the first table call falls back to the 8 bytes stored at
                    // s4+196..203.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)ctx->GetS32(20) + 203); // ldl
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)ctx->GetS32(20) + 196); // ldr
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)ctx->GetS32(29) + 23); // sdl
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)ctx->GetS32(29) + 16); // sdr
                }
            }
            else
            {
                // Same copy from s4+196 as the zero-result case above, only through r7; with bit 0
                // clear no table calls are made.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)ctx->GetS32(20) + 203); // ldl
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)ctx->GetS32(20) + 196); // ldr
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)ctx->GetS32(29) + 23); // sdl
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)ctx->GetS32(29) + 16); // sdr
            }
            // sp+32 starts as a copy of the last entry. Each later path either offsets this pair
            // in place or replaces it with sp+16, and the result is the candidate for appending.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)ctx->GetS32(29) + 7); // ldl
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)ctx->GetS32(29)); // ldr
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)ctx->GetS32(29) + 39); // sdl
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)ctx->GetS32(29) + 32); // sdr
            ctx->SetS32(2, (int)-3); // addiu
            // The word at s6+52 selects the method. -3 extrapolates from the last two entries; -1
            // and -2 use a direction code built from sp+16 or read from a table result; any other
            // value takes its code from sub_00215868's result plus the word. v0 = ~word is kept
            // for the -1 test below.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 52)); // lw
            bool v1NotMinusThree = ctx->GetS64(3) != (long)(ctx->GetS64(2));
            ctx->SetS64(2, (long)~(ctx->GetS64(0) | ctx->GetS64(3))); // nor
            if (!v1NotMinusThree)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(21) + 1436)); // lw
                ctx->SetS64(5, (long)(ctx->GetS64(0) + ctx->GetS64(0))); // daddu
                // Second-to-last entry address = begin + (count - 2) * 8, copied to sp+48; the
                // last entry, taken from sp+0, goes to sp+64. Count is at least 2 here, so the
                // index is not negative.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(18) + 4)); // lw
                ctx->SetS32(4, (int)(ctx->GetS32(29) + 80)); // addiu
                ctx->SetS64(6, (long)(ctx->GetS64(0) + ctx->GetS64(0))); // daddu
                ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3))); // subu
                ctx->SetS32(2, (int)(ctx->GetS32(2) >> 3)); // sra
                ctx->SetS32(2, (int)(ctx->GetS32(2) + -2)); // addiu
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 3)); // sll
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2))); // addu
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)ctx->GetS32(3) + 7); // ldl
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)ctx->GetS32(3)); // ldr
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)ctx->GetS32(29) + 55); // sdl
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)ctx->GetS32(29) + 48); // sdr
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)ctx->GetS32(29) + 7); // ldl
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)ctx->GetS32(29)); // ldr
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)ctx->GetS32(29) + 71); // sdl
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)ctx->GetS32(29) + 64); // sdr
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 64)); // lw
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 68)); // lw
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 48)); // lw
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 52)); // lw
                // The difference last - previous is stored back at sp+64/68, word by word.
                // Example: previous (10, 20) and last (14, 23) give (4, 3).
                ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(7))); // subu
                ctx->SetS32(3, (int)(ctx->GetS32(3) - ctx->GetS32(8))); // subu
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 64, ctx->GetU32(2)); // sw
                ctx->SetS64(31, (long)(0x001ACD7CUL)); // jal
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 68, ctx->GetU32(3)); // sw
                // sub_00175800 is called with a0 = sp+80 and a1 = a2 = 0; the pair at sp+80/84
                // afterwards is compared with the difference.
                sub_00175800(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 64)); // lw
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 80)); // lw
                bool a1NotEqualV0 = ctx->GetS64(5) != (long)(ctx->GetS64(2));
                // v1 ends as 1 only when both words match: the first word by the equality test,
                // the second by xor followed by sltiu 1, which yields 1 exactly when the xor is
                // zero.
                ctx->SetS64(3, (long)(ctx->GetS64(0) + ctx->GetS64(0))); // daddu
                if (!a1NotEqualV0)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 84)); // lw
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 68)); // lw
                    ctx->SetS64(2, (long)(ctx->GetS64(2) ^ ctx->GetS64(3))); // xor
                    ctx->SetU64(3, (ulong)(ctx->GetU64(2) < 1UL ? 1 : 0)); // sltiu
                }
                bool noMatch = ctx->GetS64(3) == (long)(ctx->GetS64(0));
                // v0 = the first word of sp+32 (the last entry) is loaded on both paths; the
                // non-matching path adds the difference to it.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 32)); // lw
                if (!noMatch)
                {
                    ctx->SetS32(5, (int)1); // addiu
                    ctx->SetS64(31, (long)(0x001ACDB0UL)); // jal
                    ctx->SetS64(4, (long)(ctx->GetS64(23) + ctx->GetS64(0))); // daddu
                    // On a match, a direction code is read instead: the low three bits of the
                    // signed half-word returned by sub_00215868 (a0 = s5+132, a1 = 1) index an
                    // eight-entry jump table of 4-byte words.
                    sub_00215868(ctx, ram);
                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(2))); // lh
                    ctx->SetS32(5, (int)(ctx->GetS32(29) + 100)); // addiu
                    // sp+96 and sp+100 are step counters, both zeroed before the table case
                    // adjusts them; a1 points at sp+100.
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 96, ctx->GetU32(0)); // sw
                    ctx->SetS64(3, (long)(ctx->GetS64(3) & 7)); // andi
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 8UL ? 1 : 0)); // sltiu
                    bool indexOutOfRange = ctx->GetS64(2) == (long)(ctx->GetS64(0));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 100, ctx->GetU32(0)); // sw
                    if (!indexOutOfRange)
                    {
                        // Table address = lui base + 23664 + index * 4, so index 5 reads the word
                        // 20 bytes past that sum. A target outside the eight listed addresses goes
                        // to JumpIndirect, and this method then returns at once, skipping the
                        // epilogue.
                        ctx->SetS32(2, (int)4915200); // lui
                        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2)); // sll
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + 23664)); // addiu
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2))); // addu
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3))); // lw
                        uint jumpTarget = (uint)ctx->GetU32(4); // jr
                        switch (jumpTarget)
                        {
                            case 0x001ACDE8: goto L3;
                            case 0x001ACDF4: goto L4;
                            case 0x001ACE04: goto L5;
                            case 0x001ACE10: goto L6;
                            case 0x001ACE1C: goto L7;
                            case 0x001ACE28: goto L8;
                            case 0x001ACE38: goto L9;
                            case 0x001ACE44: goto L10;
                        }
                        RuntimeDispatcher.JumpIndirect(jumpTarget, ctx, ram);
                        return;
                        // Cases fall through in pairs, so each target yields one step as (sp+96,
                        // sp+100): L3 (+1, -1), L4 (0, -1), L5 (+1, +1), L6 (+1, 0), L7 (-1, +1),
                        // L8 (0, +1), L9 (-1, -1), L10 (-1, 0).
                        L3:
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 96)); // lw
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + 1)); // addiu
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 96, ctx->GetU32(2)); // sw
                        L4:
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5))); // lw
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + -1)); // addiu
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(5), ctx->GetU32(2)); // sw
                        goto L12;
                        L5:
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5))); // lw
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + 1)); // addiu
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(5), ctx->GetU32(2)); // sw
                        L6:
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 96)); // lw
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + 1)); // addiu
                        goto L11;
                        L7:
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 96)); // lw
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + -1)); // addiu
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 96, ctx->GetU32(2)); // sw
                        L8:
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5))); // lw
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + 1)); // addiu
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(5), ctx->GetU32(2)); // sw
                        goto L12;
                        L9:
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5))); // lw
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + -1)); // addiu
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(5), ctx->GetU32(2)); // sw
                        L10:
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 96)); // lw
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + -1)); // addiu
                        L11:
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 96, ctx->GetU32(2)); // sw
                    }
                    // Each counter is scaled by 16 (shift left 4) and added to the matching word
                    // of sp+32, and the scaled counters are stored back. Example: counters (-1, 1)
                    // with sp+32 = (14, 23) give (-2, 39).
                    L12:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 96)); // lw
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 100)); // lw
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 32)); // lw
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 4)); // sll
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 36)); // lw
                    ctx->SetS32(5, (int)(ctx->GetU32(5) << 4)); // sll
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(2))); // addu
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 96, ctx->GetU32(2)); // sw
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(5))); // addu
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 32, ctx->GetU32(4)); // sw
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 36, ctx->GetU32(3)); // sw
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 100, ctx->GetU32(5)); // sw
                    goto L36;
                }
                // No match: extrapolate by adding the difference to the last entry, so (14, 23)
                // with difference (4, 3) becomes (18, 26) at sp+32/36.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 36)); // lw
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 68)); // lw
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(5))); // addu
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 32, ctx->GetU32(2)); // sw
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4))); // addu
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 36, ctx->GetU32(3)); // sw
                goto L36;
            }
            // The word here is not -3. v0 = ~word is zero only for -1, and a word that is neither
            // -1 nor -2 goes to L25 with a0 = s4+132.
            bool norResultZero = ctx->GetS64(2) == (long)(ctx->GetS64(0));
            ctx->SetS32(2, (int)-2); // addiu
            if (!norResultZero)
            {
                bool v1NotMinusTwo = ctx->GetS64(3) != (long)(ctx->GetS64(2));
                ctx->SetS32(4, (int)(ctx->GetS32(20) + 132)); // addiu
                if (v1NotMinusTwo) goto L25;
            }
            // The word at s6+28 picks the source. A zero low byte uses sub_0011D130's result (a0 =
            // sp+16, a1 = sp+0); a non-zero low byte uses bit 8, which when set copies sp+16
            // unchanged.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 28)); // lw
            ctx->SetS64(2, (long)(ctx->GetS64(3) & 255)); // andi
            bool lowByteNonZero = ctx->GetS64(2) != (long)(ctx->GetS64(0));
            ctx->SetS64(2, (long)(ctx->GetS64(3) & 256)); // andi
            if (!lowByteNonZero)
            {
                ctx->SetS32(4, (int)(ctx->GetS32(29) + 16)); // addiu
                ctx->SetS64(31, (long)(0x001ACECCUL)); // jal
                ctx->SetS64(5, (long)(ctx->GetS64(29) + ctx->GetS64(0))); // daddu
                sub_0011D130(ctx, ram);
                // xori 1 makes v0 zero only when sub_0011D130 returned exactly 1; in that case the
                // code is read from sub_00215868 with a0 = s4+132 and a1 = 1 instead of being
                // computed.
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) ^ 1UL)); // xori
                bool xorResultZero = ctx->GetS64(2) == (long)(ctx->GetS64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29))); // lw
                if (!xorResultZero)
                {
                    ctx->SetS32(3, (int)-1); // addiu
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 16)); // lw
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 4)); // lw
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 20)); // lw
                    // a1 = dx = word sp+16 - word sp+0 and a2 = dy = word sp+20 - word sp+4. a3 =
                    // |dx|: when -1 < dx, dx is kept, otherwise 0 - dx remains; a0 = |dy| the same
                    // way.
                    ctx->SetS32(5, (int)(ctx->GetS32(5) - ctx->GetS32(2))); // subu
                    ctx->SetS64(2, (long)(ctx->GetS64(3) < ctx->GetS64(5) ? 1 : 0)); // slt
                    ctx->SetS32(7, (int)(ctx->GetS32(0) - ctx->GetS32(5))); // subu
                    ctx->SetS32(6, (int)(ctx->GetS32(6) - ctx->GetS32(4))); // subu
                    if (ctx->GetS64(2) != 0)
                    {
                        ctx->SetS64(7, (long)(ctx->GetS64(5)));
                    }
                    ctx->SetS64(3, (long)(ctx->GetS64(3) < ctx->GetS64(6) ? 1 : 0)); // slt
                    ctx->SetS32(4, (int)(ctx->GetS32(0) - ctx->GetS32(6))); // subu
                    if (ctx->GetS64(3) != 0)
                    {
                        ctx->SetS64(4, (long)(ctx->GetS64(6)));
                    }
                    // Class from the magnitudes: a0 = 4 when |dy| > 2|dx|, 2 when |dx| > 2|dy|,
                    // otherwise 3. Example: dx = 5, dy = -1 gives 2*5 < 1 false and 2*1 < 5 true,
                    // so a0 = 2.
                    ctx->SetS32(2, (int)(ctx->GetU32(7) << 1)); // sll
                    ctx->SetS64(2, (long)(ctx->GetS64(2) < ctx->GetS64(4) ? 1 : 0)); // slt
                    bool notSteeper = ctx->GetS64(2) == (long)(ctx->GetS64(0));
                    ctx->SetS32(2, (int)(ctx->GetU32(4) << 1)); // sll
                    if (!notSteeper)
                    {
                        ctx->SetS32(4, (int)4); // addiu
                        goto L13;
                    }
                    ctx->SetS32(3, (int)2); // addiu
                    ctx->SetS32(4, (int)3); // addiu
                    ctx->SetS64(2, (long)(ctx->GetS64(2) < ctx->GetS64(7) ? 1 : 0)); // slt
                    if (ctx->GetS64(2) != 0)
                    {
                        ctx->SetS64(4, (long)(ctx->GetS64(3)));
                    }
                    // A negative dx mirrors the class: 2 becomes 6 and 3 becomes 5, and 4 is
                    // unchanged.
                    L13:
                    bool a1NonNegative = ctx->GetS64(5) >= 0;
                    ctx->SetS32(2, (int)2); // addiu
                    if (!a1NonNegative)
                    {
                        bool t0EqualsTwo = ctx->GetS64(4) == (long)(ctx->GetS64(2));
                        ctx->SetS32(2, (int)3); // addiu
                        if (!t0EqualsTwo)
                        {
                            if (ctx->GetS64(4) == (long)(ctx->GetS64(2)))
                            {
                                ctx->SetS32(4, (int)5); // addiu
                            }
                        }
                        else
                        {
                            ctx->SetS32(4, (int)6); // addiu
                        }
                    }
                    // A negative dy mirrors it again: 4 becomes 0, 3 becomes 1, 5 becomes 7, and 2
                    // and 6 stay. Example: dx = -3, dy = -3 gives 3, then 5, then 7. v1 ends
                    // holding the class, which is in 0..7 on every route.
                    bool a2NonNegative = ctx->GetS64(6) >= 0;
                    ctx->SetS64(3, (long)(ctx->GetS64(4) + ctx->GetS64(0))); // addu
                    if (a2NonNegative)
                    {
                        goto L16;
                    }
                    ctx->SetS32(2, (int)4); // addiu
                    bool t0EqualsFour = ctx->GetS64(4) == (long)(ctx->GetS64(2));
                    ctx->SetS64(2, (long)(ctx->GetS64(4) < 5L ? 1 : 0)); // slti
                    if (!t0EqualsFour)
                    {
                        bool notBelowFive = ctx->GetS64(2) == (long)(ctx->GetS64(0));
                        ctx->SetS32(2, (int)3); // addiu
                        if (!notBelowFive)
                        {
                            bool t0EqualsThree = ctx->GetS64(4) == (long)(ctx->GetS64(2));
                            ctx->SetS32(4, (int)1); // addiu
                            if (t0EqualsThree)
                            {
                                goto L15;
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 52)); // lw
                            goto L17;
                        }
                        ctx->SetS32(2, (int)5); // addiu
                        bool t0EqualsFive = ctx->GetS64(4) == (long)(ctx->GetS64(2));
                        ctx->SetS64(3, (long)(ctx->GetS64(4) + ctx->GetS64(0))); // daddu
                        if (t0EqualsFive)
                        {
                            goto L14;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 52)); // lw
                        goto L17;
                    }
                    ctx->SetS64(4, (long)(ctx->GetS64(0) + ctx->GetS64(0))); // daddu
                    goto L15;
                    L14:
                    ctx->SetS32(4, (int)7); // addiu
                    L15:
                    ctx->SetS64(3, (long)(ctx->GetS64(4) + ctx->GetS64(0))); // daddu
                    goto L16;
                }
                ctx->SetS32(4, (int)(ctx->GetS32(20) + 132)); // addiu
                ctx->SetS64(31, (long)(0x001ACFB4UL)); // jal
                ctx->SetS32(5, (int)1); // addiu
                sub_00215868(ctx, ram);
                // v1 = the signed half-word returned by sub_00215868. Unlike the computed class it
                // can lie outside 0..7, and the step at L17 reduces it.
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(2))); // lh
                // v0 is reloaded from s6+52, which on this path is -1 or -2.
                L16:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 52)); // lw
                L17:
                ctx->SetS64(2, (long)~(ctx->GetS64(0) | ctx->GetS64(2))); // nor
                if (ctx->GetS64(2) != 0)
                {
                    ctx->SetS64(3, (long)(ctx->GetS64(3) & 7)); // andi
                }
                else
                {
                    ctx->SetS32(4, (int)(ctx->GetS32(3) + 4)); // addiu
                    ctx->SetS32(2, (int)-1); // addiu
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + 11)); // addiu
                    ctx->SetS64(2, (long)(ctx->GetS64(2) < ctx->GetS64(4) ? 1 : 0)); // slt
                    if (ctx->GetS64(2) != 0)
                    {
                        ctx->SetS64(3, (long)(ctx->GetS64(4)));
                    }
                    ctx->SetS32(3, (int)(ctx->GetS32(3) >> 3)); // sra
                    ctx->SetS32(2, (int)(ctx->GetU32(3) << 3)); // sll
                    ctx->SetS32(3, (int)(ctx->GetS32(4) - ctx->GetS32(2))); // subu
                    ctx->SetS64(3, (long)(ctx->GetS64(3) & 7)); // andi
                }
                // sp+48 and sp+52 are this path's step counters, zeroed before the table case
                // adjusts them; a1 points at sp+52.
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 48, ctx->GetU32(0)); // sw
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 52, ctx->GetU32(0)); // sw
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 8UL ? 1 : 0)); // sltiu
                bool indexOutOfRangeB = ctx->GetS64(2) == (long)(ctx->GetS64(0));
                ctx->SetS32(5, (int)(ctx->GetS32(29) + 52)); // addiu
                if (indexOutOfRangeB)
                {
                    goto L35;
                }
                // Table base + 23696 + index * 4, with the same JumpIndirect exit for unknown
                // targets. The cases L26..L33 are shared with the other direction tables; only L18
                // and L19 are reached from this one alone.
                ctx->SetS32(2, (int)4915200); // lui
                ctx->SetS32(3, (int)(ctx->GetU32(3) << 2)); // sll
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 23696)); // addiu
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2))); // addu
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3))); // lw
                uint jumpTargetB = (uint)ctx->GetU32(4); // jr
                switch (jumpTargetB)
                {
                    case 0x001AD01C: goto L18;
                    case 0x001AD028: goto L19;
                    case 0x001AD1E4: goto L26;
                    case 0x001AD1F0: goto L27;
                    case 0x001AD218: goto L30;
                    case 0x001AD224: goto L31;
                    case 0x001AD234: goto L32;
                    case 0x001AD240: goto L33;
                }
                RuntimeDispatcher.JumpIndirect(jumpTargetB, ctx, ram);
                return;
                // L18 adds one to sp+52 and falls into L19, giving step (+1, +1) as (sp+48,
                // sp+52); L19 alone gives (+1, 0).
                L18:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5))); // lw
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 1)); // addiu
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(5), ctx->GetU32(2)); // sw
                L19:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 48)); // lw
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 1)); // addiu
                goto L34;
            }
            // Non-zero low byte: bit 8 of the same word, kept in v0, decides between copying sp+16
            // as the new pair and computing a direction code from it.
            bool bit8Clear = ctx->GetS64(2) == (long)(ctx->GetS64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29))); // lw
            if (!bit8Clear)
            {
                // With bit 8 set, sp+16 replaces sp+32 and control goes straight to the equality
                // test, with v1 already holding the first word.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetS32(29) + 23); // ldl
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetS32(29) + 16); // ldr
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetS32(29) + 39); // sdl
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetS32(29) + 32); // sdr
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 32)); // lw
                goto L37;
            }
            // Same |dx|, |dy| classification as in the zero-low-byte path, measured from the last
            // entry at sp+0 to sp+16.
            ctx->SetS32(3, (int)-1); // addiu
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 16)); // lw
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 4)); // lw
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 20)); // lw
            ctx->SetS32(5, (int)(ctx->GetS32(5) - ctx->GetS32(2))); // subu
            ctx->SetS64(2, (long)(ctx->GetS64(3) < ctx->GetS64(5) ? 1 : 0)); // slt
            ctx->SetS32(7, (int)(ctx->GetS32(0) - ctx->GetS32(5))); // subu
            ctx->SetS32(6, (int)(ctx->GetS32(6) - ctx->GetS32(4))); // subu
            if (ctx->GetS64(2) != 0)
            {
                ctx->SetS64(7, (long)(ctx->GetS64(5)));
            }
            ctx->SetS64(3, (long)(ctx->GetS64(3) < ctx->GetS64(6) ? 1 : 0)); // slt
            ctx->SetS32(4, (int)(ctx->GetS32(0) - ctx->GetS32(6))); // subu
            if (ctx->GetS64(3) != 0)
            {
                ctx->SetS64(4, (long)(ctx->GetS64(6)));
            }
            ctx->SetS32(2, (int)(ctx->GetU32(7) << 1)); // sll
            ctx->SetS64(2, (long)(ctx->GetS64(2) < ctx->GetS64(4) ? 1 : 0)); // slt
            bool notSteeperB = ctx->GetS64(2) == (long)(ctx->GetS64(0));
            ctx->SetS32(2, (int)(ctx->GetU32(4) << 1)); // sll
            if (!notSteeperB)
            {
                ctx->SetS32(4, (int)4); // addiu
                goto L20;
            }
            ctx->SetS32(3, (int)2); // addiu
            ctx->SetS32(4, (int)3); // addiu
            ctx->SetS64(2, (long)(ctx->GetS64(2) < ctx->GetS64(7) ? 1 : 0)); // slt
            if (ctx->GetS64(2) != 0)
            {
                ctx->SetS64(4, (long)(ctx->GetS64(3)));
            }
            L20:
            bool a1NonNegativeB = ctx->GetS64(5) >= 0;
            ctx->SetS32(2, (int)2); // addiu
            if (!a1NonNegativeB)
            {
                bool t0EqualsTwoB = ctx->GetS64(4) == (long)(ctx->GetS64(2));
                ctx->SetS32(2, (int)3); // addiu
                if (!t0EqualsTwoB)
                {
                    if (ctx->GetS64(4) == (long)(ctx->GetS64(2)))
                    {
                        ctx->SetS32(4, (int)5); // addiu
                    }
                }
                else
                {
                    ctx->SetS32(4, (int)6); // addiu
                }
            }
            // Mirroring for a negative dy matches the other path; each branch loads the word at
            // s6+52 before L22.
            if (ctx->GetS64(6) >= 0)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 52)); // lw
            }
            else
            {
                ctx->SetS32(2, (int)4); // addiu
                bool t0EqualsFourB = ctx->GetS64(4) == (long)(ctx->GetS64(2));
                ctx->SetS64(2, (long)(ctx->GetS64(4) < 5L ? 1 : 0)); // slti
                if (!t0EqualsFourB)
                {
                    bool notBelowFiveB = ctx->GetS64(2) == (long)(ctx->GetS64(0));
                    ctx->SetS32(2, (int)3); // addiu
                    if (!notBelowFiveB)
                    {
                        if (ctx->GetS64(4) == (long)(ctx->GetS64(2)))
                        {
                            ctx->SetS32(4, (int)1); // addiu
                            goto L21;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 52)); // lw
                        goto L22;
                    }
                    ctx->SetS32(2, (int)5); // addiu
                    if (ctx->GetS64(4) == (long)(ctx->GetS64(2)))
                    {
                        ctx->SetS32(4, (int)7); // addiu
                        goto L21;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 52)); // lw
                    goto L22;
                }
                ctx->SetS64(4, (long)(ctx->GetS64(0) + ctx->GetS64(0))); // daddu
                L21:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 52)); // lw
            }
            // a1 takes the class. If the word is -1 the class becomes (class + 4) mod 8 through
            // andi 24, which strips the eights bit from values 4..11 (10 & 24 = 8, and 10 - 8 =
            // 2). The low three bits then index the table at base + 23728.
            L22:
            ctx->SetS64(2, (long)~(ctx->GetS64(0) | ctx->GetS64(2))); // nor
            bool norResultNonZero = ctx->GetS64(2) != (long)(ctx->GetS64(0));
            ctx->SetS64(5, (long)(ctx->GetS64(4) + ctx->GetS64(0))); // daddu
            if (!norResultNonZero)
            {
                ctx->SetS32(4, (int)(ctx->GetS32(5) + 4)); // addiu
                ctx->SetS32(3, (int)-1); // addiu
                ctx->SetS32(2, (int)(ctx->GetS32(5) + 11)); // addiu
                ctx->SetS64(3, (long)(ctx->GetS64(3) < ctx->GetS64(4) ? 1 : 0)); // slt
                if (ctx->GetS64(3) != 0)
                {
                    ctx->SetS64(2, (long)(ctx->GetS64(4)));
                }
                ctx->SetS64(2, (long)(ctx->GetS64(2) & 24)); // andi
                ctx->SetS32(5, (int)(ctx->GetS32(4) - ctx->GetS32(2))); // subu
            }
            ctx->SetS64(3, (long)(ctx->GetS64(5) & 7)); // andi
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 48, ctx->GetU32(0)); // sw
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 52, ctx->GetU32(0)); // sw
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 8UL ? 1 : 0)); // sltiu
            bool indexOutOfRangeC = ctx->GetS64(2) == (long)(ctx->GetS64(0));
            ctx->SetS32(5, (int)(ctx->GetS32(29) + 52)); // addiu
            if (indexOutOfRangeC)
            {
                goto L35;
            }
            ctx->SetS32(2, (int)4915200); // lui
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2)); // sll
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 23728)); // addiu
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2))); // addu
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3))); // lw
            uint jumpTargetC = (uint)ctx->GetU32(4); // jr
            switch (jumpTargetC)
            {
                case 0x001AD174: goto L23;
                case 0x001AD180: goto L24;
                case 0x001AD1E4: goto L26;
                case 0x001AD1F0: goto L27;
                case 0x001AD218: goto L30;
                case 0x001AD224: goto L31;
                case 0x001AD234: goto L32;
                case 0x001AD240: goto L33;
            }
            RuntimeDispatcher.JumpIndirect(jumpTargetC, ctx, ram);
            return;
            // L23 adds one to sp+52 and L24 then adds one to sp+48, a step of (+1, +1); L24 alone
            // gives (+1, 0). Both store at L34.
            L23:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5))); // lw
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 1)); // addiu
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(5), ctx->GetU32(2)); // sw
            L24:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 48)); // lw
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 1)); // addiu
            goto L34;
            // For any other word value, the code is the signed half-word from sub_00215868 (a0 =
            // s4+132, a1 = 1) plus the word itself, masked to 0..7. Example: half-word 3 and word
            // 6 give 9 & 7 = 1.
            L25:
            ctx->SetS64(31, (long)(0x001AD194UL)); // jal
            ctx->SetS32(5, (int)1); // addiu
            sub_00215868(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 52)); // lw
            ctx->SetS32(5, (int)(ctx->GetS32(29) + 52)); // addiu
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(2))); // lh
            // sp+32 is set again from sp+0, so this path also steps from the last entry.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)ctx->GetS32(29) + 7); // ldl
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)ctx->GetS32(29)); // ldr
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)ctx->GetS32(29) + 39); // sdl
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)ctx->GetS32(29) + 32); // sdr
            ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(3))); // addu
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 48, ctx->GetU32(0)); // sw
            ctx->SetS64(3, (long)(ctx->GetS64(4) & 7)); // andi
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 8UL ? 1 : 0)); // sltiu
            bool indexOutOfRangeD = ctx->GetS64(2) == (long)(ctx->GetS64(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 52, ctx->GetU32(0)); // sw
            if (indexOutOfRangeD)
            {
                goto L35;
            }
            ctx->SetS32(2, (int)4915200); // lui
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2)); // sll
            // Table base + 23760; only this table reaches L28 and L29.
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 23760)); // addiu
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2))); // addu
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3))); // lw
            uint jumpTargetD = (uint)ctx->GetU32(4); // jr
            switch (jumpTargetD)
            {
                case 0x001AD1E4: goto L26;
                case 0x001AD1F0: goto L27;
                case 0x001AD200: goto L28;
                case 0x001AD20C: goto L29;
                case 0x001AD218: goto L30;
                case 0x001AD224: goto L31;
                case 0x001AD234: goto L32;
                case 0x001AD240: goto L33;
            }
            RuntimeDispatcher.JumpIndirect(jumpTargetD, ctx, ram);
            return;
            // Shared cases as (sp+48, sp+52): L26 (+1, -1), L27 (0, -1), L28 (+1, +1), L29 (+1,
            // 0), L30 (-1, +1), L31 (0, +1), L32 (-1, -1), L33 (-1, 0). Fall-through makes each
            // paired case apply both adjustments.
            L26:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 48)); // lw
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 1)); // addiu
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 48, ctx->GetU32(2)); // sw
            L27:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5))); // lw
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -1)); // addiu
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(5), ctx->GetU32(2)); // sw
            goto L35;
            L28:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5))); // lw
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 1)); // addiu
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(5), ctx->GetU32(2)); // sw
            L29:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 48)); // lw
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 1)); // addiu
            goto L34;
            L30:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 48)); // lw
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -1)); // addiu
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 48, ctx->GetU32(2)); // sw
            L31:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5))); // lw
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 1)); // addiu
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(5), ctx->GetU32(2)); // sw
            goto L35;
            L32:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5))); // lw
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -1)); // addiu
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(5), ctx->GetU32(2)); // sw
            L33:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 48)); // lw
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -1)); // addiu
            L34:
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 48, ctx->GetU32(2)); // sw
            // Same scaling as L12: the counters, shifted left by 4, are added to sp+32/36 and
            // stored back. Example: counters (1, 0) move (14, 23) to (30, 23).
            L35:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 48)); // lw
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 52)); // lw
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 32)); // lw
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 4)); // sll
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 36)); // lw
            ctx->SetS32(5, (int)(ctx->GetU32(5) << 4)); // sll
            ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(2))); // addu
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 48, ctx->GetU32(2)); // sw
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(5))); // addu
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 32, ctx->GetU32(4)); // sw
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 36, ctx->GetU32(3)); // sw
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 52, ctx->GetU32(5)); // sw
            L36:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 32)); // lw
            L37:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29))); // lw
            // a0 becomes 1 only when the new pair equals the last entry in both words; then
            // nothing is appended and v0 = 0.
            bool v1NotEqualV0 = ctx->GetS64(3) != (long)(ctx->GetS64(2));
            ctx->SetS64(4, (long)(ctx->GetS64(0) + ctx->GetS64(0))); // daddu
            if (!v1NotEqualV0)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 36)); // lw
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 4)); // lw
                ctx->SetS64(2, (long)(ctx->GetS64(2) ^ ctx->GetS64(3))); // xor
                ctx->SetU64(4, (ulong)(ctx->GetU64(2) < 1UL ? 1 : 0)); // sltiu
            }
            if (ctx->GetS64(4) == (long)(ctx->GetS64(0)))
            {
                // a1 = the current end word, used by L38 for the room test and passed on to
                // sub_001D11A8.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(18) + 4)); // lw
                goto L38;
            }
        }
        ctx->SetS64(2, (long)(ctx->GetS64(0) + ctx->GetS64(0))); // daddu
        goto L39;
        L38:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(18) + 8)); // lw
        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0)); // sltu
        bool notBelowLimit = ctx->GetS64(2) == (long)(ctx->GetS64(0));
        ctx->SetS64(4, (long)(ctx->GetS64(18) + ctx->GetS64(0))); // daddu
        if (!notBelowLimit)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(21) + 1440)); // lw
            // v1 keeps the old end so the pair lands in the slot just claimed. Example: end 4120
            // and limit 4160 give a new end of 4128, with the pair at 4120..4127.
            ctx->SetS64(3, (long)(ctx->GetS64(2) + ctx->GetS64(0))); // daddu
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 8)); // addiu
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(21) + 1440, ctx->GetU32(2)); // sw
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetS32(29) + 39); // ldl
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetS32(29) + 32); // ldr
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetS32(3) + 7); // sdl
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetS32(3)); // sdr
            ctx->SetS32(2, (int)2); // addiu
            goto L39;
        }
        // No room: sub_001D11A8 gets a0 = the list header, a1 = end and a2 = sp+32 holding the
        // pair; v0 is 2 afterwards on both append paths.
        ctx->SetS64(31, (long)(0x001AD2ECUL)); // jal
        ctx->SetS32(6, (int)(ctx->GetS32(29) + 32)); // addiu
        sub_001D11A8(ctx, ram);
        ctx->SetS32(2, (int)2); // addiu
        // Restores s0–s7 and ra from the slots written on entry, then frees the 256 bytes. Every
        // exit taken after the frame is made passes through here, except the JumpIndirect returns.
        L39:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 240)); // lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 224)); // lq
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 208)); // lq
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 192)); // lq
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 176)); // lq
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 160)); // lq
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 144)); // lq
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 128)); // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29) + 112)); // ld
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 256)); // addiu
        // The restored ra is handed to the dispatcher as this routine's return address.
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
