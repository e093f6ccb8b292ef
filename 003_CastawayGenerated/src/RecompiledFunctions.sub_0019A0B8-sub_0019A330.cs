using System.Runtime.CompilerServices;
using Castaway.Core;
namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// FUNC 0019A0B8
        /// </summary>
        public static void sub_0019A0B8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, none of the body runs and the stack is left untouched.
            if (RuntimeDispatcher.CheckEntry(0x0019A0B8u, ctx, ram))
                return;

            // This is a 128-byte frame: sp+0 to sp+11 hold the list copy, and sp+48 to sp+127 hold
            // the saved r31 and r16 to r19.
            ctx->SetS32(29, ctx->GetS32(29) + -128);  // addiu r29, r29, -128
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));  // sq r18, 80(r29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));  // sq r16, 112(r29)
            // The argument is kept in r18, whose caller value was saved above, so it survives the
            // indirect calls.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));  // daddu r18, r4, r0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));  // sq r17, 96(r29)
            ctx->SetS32(3, ctx->GetS32(18) + 8);  // addiu r3, r18, 8
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));  // sq r19, 64(r29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));  // sd r31, 48(r29)
            // When the start word equals the end word there are no elements, so the handler loop
            // is skipped and r3 simply takes the start word.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));  // lw r17, 8(r18)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));  // lw r2, 4(r3)
            if (ctx->GetU64(17) == ctx->GetU64(2))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));  // lw r3, 8(r18)
            }
            else
            {
                ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0));  // daddu r19, r3, r0
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));  // lw r16, 0(r17)

                while (true)
                {
                    // The element's table is at element+28. The signed halfword at table+24 is
                    // added to the element pointer to form r4, and the word at table+28 is the
                    // call target. Example: element 0x2000 with halfword -8 calls with r4 =
                    // 0x1FF8.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));  // lw r2, 28(r16)
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24u));  // lh r4, 24(r2)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));  // lw r3, 28(r2)
                    { uint bTarget = ctx->GetU32(3); ctx->SetU64(31, 0x0019a104ul); ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(bTarget, ctx, ram); }  // jalr r3; addu r4, r16, r4 [delay]
                    bool isNull = ctx->GetU64(16) == ctx->GetU64(0);  // beq r16, r0
                    // This runs before the null test takes effect, so r5 holds 3 on both paths; it
                    // is the argument for the second handler.
                    ctx->SetS32(5, 3);  // addiu r5, r0, 3 [delay slot]
                    if (!isNull)
                    {
                        // The table is read again because r2 and r3 do not survive the first call;
                        // this pair uses the halfword at +8 and the target at +12.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));  // lw r2, 28(r16)
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));  // lh r4, 8(r2)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));  // lw r3, 12(r2)
                        { uint dTarget = ctx->GetU32(3); ctx->SetU64(31, 0x0019a120ul); ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(dTarget, ctx, ram); }  // jalr r3; addu r4, r16, r4 [delay]
                    }
                    // The end word at +12 is re-read after the handler calls on every pass instead
                    // of being kept in a register, so the loop stops at whatever end word is in
                    // memory at that point.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));  // lw r2, 4(r19)
                    ctx->SetS32(17, ctx->GetS32(17) + 4);  // addiu r17, r17, 4
                    if (ctx->GetU64(17) == ctx->GetU64(2)) { break; }  // bne r17, r2
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));  // lw r16, 0(r17) [delay slot]
                }

                // r3 is reloaded because the calls overwrite it.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));  // lw r3, 8(r18)
            }
            // The words at +8, +12 and +16 are copied to sp+0, sp+4 and sp+8 and then zeroed in
            // the object, so the object already reads as empty when sub_003C0540 runs. Example:
            // start 0x1000 and end 0x1010 leave sp+0 = 0x1000 and sp+4 = 0x1010.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));  // lw r2, 16(r18)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));  // lw r4, 12(r18)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16u, ctx->GetU32(0));  // sw r0, 16(r18)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));  // sw r2, 8(r29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(3));  // sw r3, 0(r29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(0));  // sw r0, 8(r18)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(4));  // sw r4, 4(r29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12u, ctx->GetU32(0));  // sw r0, 12(r18)
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));  // sltu r2, r3, r4
            bool notBelow = ctx->GetU64(2) == ctx->GetU64(0);  // beq r2, r0
            // r5 points at the stack copy, and only sp+0 is read back from it.
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));  // daddu r5, r29, r0 [delay slot]
            if (!notBelow)
            {
                ctx->SetS32(3, ctx->GetS32(3) + 4);  // addiu r3, r3, 4
                while (true)
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));  // sltu r2, r3, r4
                    if (ctx->GetU64(2) == ctx->GetU64(0)) { break; }  // bne r2, r0
                    ctx->SetS32(3, ctx->GetS32(3) + 4);  // addiu r3, r3, 4 [delay slot]
                }
            }

            // sub_003C0540 runs only when the saved start word is nonzero, with that word in r4
            // and r5 pointing at the stack copy; a zero start word skips the call.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));  // lw r4, 0(r5)
            bool isZero = ctx->GetU64(4) == ctx->GetU64(0);
            // r16 is restored before the branch so the skip path has it, and the call path loads
            // it again after sub_003C0540.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));  // lq r16, 112(r29)
            if (!isZero)
            {
                // r31 is set to the address after the call because every routine passes r31 to
                // OnReturn on exit.
                ctx->SetU64(31, 0x0019a194ul);  // jal $003c0540
                sub_003C0540(ctx, ram);  // jal $003c0540
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));  // lq r16, 112(r29)
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));  // lq r17, 96(r29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));  // lq r18, 80(r29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));  // lq r19, 64(r29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));  // ld r31, 48(r29)
            ctx->SetS32(29, ctx->GetS32(29) + 128);  // addiu r29, r29, 128
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// FUNC 0019A1C0
        /// </summary>
        public static void sub_0019A1C0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0019A1C0u, ctx, ram))
                return;

            // This is a 144-byte frame, with r31 at sp+0 and r23 down to r16 in 16-byte slots from
            // sp+16 to sp+128.
            ctx->SetS32(29, ctx->GetS32(29) + -144);  // addiu r29, r29, -144
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));  // sq r19, 80(r29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));  // sq r16, 128(r29)
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));  // daddu r19, r4, r0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));  // sq r17, 112(r29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));  // sq r18, 96(r29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));  // sq r20, 64(r29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));  // sq r21, 48(r29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(22));  // sq r22, 32(r29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(23));  // sq r23, 16(r29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));  // sd r31, 0(r29)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));  // lw r2, 4(r19)
            // Only bits 8 to 15 of the word at +4 count; with none set, the whole body is skipped
            // and only the saved registers are restored.
            ctx->SetU64(2, ctx->GetU64(2) & 0x0000FF00ul);  // andi r2, r2, 65280
            bool noFlags = ctx->GetU64(2) == ctx->GetU64(0);  // beq r2, r0
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));  // lq r16, 128(r29) [delay slot]
            if (!noFlags)
            {
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 56u));  // lw r9, 56(r19)
                // When the word at +56 is zero, r9 gets the fixed address 0x4B3840 instead of that
                // word.
                bool noName = ctx->GetU64(9) == ctx->GetU64(0);  // beq r9, r0
                ctx->SetS32(2, 5308416);  // lui r2, 81 [delay slot]
                if (!noName)
                {
                    ctx->SetS32(5, 4915200);  // lui r5, 75
                    // 0x510000 + 19760 = 0x514D30, so r4 is the word at 0x514E9C and r5 is
                    // 0x4B3A78.
                    ctx->SetS32(3, ctx->GetS32(2) + 19760);  // addiu r3, r2, 19760
                    ctx->SetS32(5, ctx->GetS32(5) + 14968);  // addiu r5, r5, 14968
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 364u));  // lw r4, 364(r3)
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));  // daddu r6, r0, r0
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));  // daddu r7, r0, r0
                    ctx->SetS32(8, 1);  // addiu r8, r0, 1
                    ctx->SetU64(31, 0x0019a22cul);  // jal $003065e8
                    // Both branches leave r23 at 0x510000, so the call after the slot loop can
                    // rebuild 0x514D30 from it, because r2 does not survive the calls.
                    ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));  // daddu r23, r2, r0 [delay slot]
                    sub_003065E8(ctx, ram);  // jal $003065e8
                    ctx->SetS32(2, 5308416);  // lui r2, 81
                }
                else
                {
                    ctx->SetS32(16, 5308416);  // lui r16, 81
                    ctx->SetS32(5, 4915200);  // lui r5, 75
                    ctx->SetS32(2, ctx->GetS32(16) + 19760);  // addiu r2, r16, 19760
                    ctx->SetS32(9, 4915200);  // lui r9, 75
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 364u));  // lw r4, 364(r2)
                    ctx->SetS32(5, ctx->GetS32(5) + 14968);  // addiu r5, r5, 14968
                    ctx->SetS32(9, ctx->GetS32(9) + 14400);  // addiu r9, r9, 14400
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));  // daddu r6, r0, r0
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));  // daddu r7, r0, r0
                    ctx->SetU64(31, 0x0019a260ul);  // jal $003065e8
                    ctx->SetS32(8, 1);  // addiu r8, r0, 1 [delay slot]
                    sub_003065E8(ctx, ram);  // jal $003065e8
                    ctx->SetU64(23, ctx->GetU64(16) + ctx->GetU64(0));  // daddu r23, r16, r0
                    ctx->SetS32(2, 5308416);  // lui r2, 81
                }
                ctx->SetS32(3, 4784128);  // lui r3, 73
                ctx->SetS32(22, ctx->GetS32(2) + 19760);  // addiu r22, r2, 19760
                ctx->SetS32(18, ctx->GetS32(3) + 8872);  // addiu r18, r3, 8872
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));  // daddu r17, r0, r0
                ctx->SetS32(21, 256);  // ori r21, r0, 256
                ctx->SetS32(20, 4915200);  // lui r20, 75
                // Seven pointer slots start at +64, and r18 walks a parallel word table from
                // 0x4922A8. Both advance 4 bytes per slot while r17 counts 0 to 6, and an empty
                // slot only bumps the count.
                ctx->SetS32(16, ctx->GetS32(19) + 64);  // addiu r16, r19, 64
                bool more;
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));  // lw r2, 0(r16)
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(17, ctx->GetS32(17) + 1);  // addiu r17, r17, 1
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));  // lw r2, 4(r2)
                        ctx->SetU64(2, ctx->GetU64(2) & 0x00000001ul);  // andi r2, r2, 1
                        bool notActive = ctx->GetU64(2) == ctx->GetU64(0);  // beq r2, r0
                        // Each slot tests its own bit of the word at +4, which is 0x100 shifted by
                        // the slot index, so slots 0 to 6 cover bits 8 to 14. Example: slot 2
                        // tests 0x400 and takes its r9 word from 0x4922B0.
                        ctx->SetS32(3, (int)(uint)ctx->GetU32(21) << ((int)ctx->GetU32(17) & 31));  // sllv r3, r21, r17 [delay slot]
                        // The call happens only for a nonzero slot pointer whose word at +4 has
                        // bit 0 set and whose flag bit is also set.
                        if (!notActive)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));  // lw r2, 4(r19)
                            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));  // and r2, r2, r3
                            bool bitClear = ctx->GetU64(2) == ctx->GetU64(0);  // beq r2, r0
                            ctx->SetS32(5, ctx->GetS32(20) + 15112);  // addiu r5, r20, 15112 [delay slot]
                            if (!bitClear)
                            {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 364u));  // lw r4, 364(r22)
                                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0u));  // lw r9, 0(r18)
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));  // daddu r6, r0, r0
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));  // daddu r7, r0, r0
                                ctx->SetU64(31, 0x0019a2ccul);  // jal $003065e8
                                ctx->SetS32(8, 1);  // addiu r8, r0, 1 [delay slot]
                                sub_003065E8(ctx, ram);  // jal $003065e8
                            }
                        }
                        ctx->SetS32(17, ctx->GetS32(17) + 1);  // addiu r17, r17, 1
                    }
                    ctx->SetS32(18, ctx->GetS32(18) + 4);  // addiu r18, r18, 4
                    ctx->SetU64(2, (ulong)(ctx->GetS64(17) < 7L ? 1 : 0));  // slti r2, r17, 7
                    more = ctx->GetU64(2) != ctx->GetU64(0);  // bnez r2
                    ctx->SetS32(16, ctx->GetS32(16) + 4);  // addiu r16, r16, 4 [delay slot]
                } while (more);
                // The closing call uses r5 = 0x4B3AA0 and r8 = 0, while the earlier calls pass r8
                // = 1.
                ctx->SetS32(2, ctx->GetS32(23) + 19760);  // addiu r2, r23, 19760
                ctx->SetS32(5, 4915200);  // lui r5, 75
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 364u));  // lw r4, 364(r2)
                ctx->SetS32(5, ctx->GetS32(5) + 15008);  // addiu r5, r5, 15008
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));  // daddu r6, r0, r0
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));  // daddu r7, r0, r0
                ctx->SetU64(31, 0x0019a300ul);  // jal $003065e8
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));  // daddu r8, r0, r0 [delay slot]
                sub_003065E8(ctx, ram);  // jal $003065e8
                // r16 served as the slot pointer, so it is restored here; the path without flags
                // got it back in the delay slot before the branch.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));  // lq r16, 128(r29)
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));  // lq r17, 112(r29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));  // lq r18, 96(r29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));  // lq r19, 80(r29)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));  // lq r20, 64(r29)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));  // lq r21, 48(r29)
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));  // lq r22, 32(r29)
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));  // lq r23, 16(r29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));  // ld r31, 0(r29)
            ctx->SetS32(29, ctx->GetS32(29) + 144);  // addiu r29, r29, 144
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// FUNC 0019A330
        /// </summary>
        public static void sub_0019A330(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0019A330u, ctx, ram))
                return;

            // This releases 144 bytes of stack without restoring any register and continues in
            // sub_0019A338; this routine makes no OnReturn call of its own.
            ctx->SetS32(29, ctx->GetS32(29) + 144);  // addiu r29, r29, 144
            sub_0019A338(ctx, ram);
        }
    }
}
