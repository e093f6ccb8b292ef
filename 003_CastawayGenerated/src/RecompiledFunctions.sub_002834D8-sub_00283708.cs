using Castaway.Core;
using static Castaway.Core.RuntimeDispatcher;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated
{
    /// <summary>
    /// Each routine takes the emulated CPU state and a pointer to guest RAM. Registers live in ctx,
    /// and memory goes through the Read/Write helpers. The values placed in r31 are guest
    /// addresses.
    /// </summary>
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Calls the handler at [r4+944] through slot 40/44. Then, for each nonempty entry of the
        /// list at [r4+200], it runs handler slots 72/76 and 80/84 and the three sub_ calls, and
        /// calls sub_00285768 where sub_00144AE8 returns zero. Afterwards it calls slot 16/20 of a
        /// global object. If handler slot 104/108 returns nonzero, it calls a function reached
        /// through [r5+96] with the stack blocks. With no handler it only restores and returns.
        /// </summary>
        public static unsafe void sub_002834D8(CpuContext* ctx, byte* ram)
        {
            if (CheckEntry(0x002834D8u, ctx, ram)) return;
            // 208-byte frame: r16 to r22 are saved as full 128-bit values at 96..207 and r31 at
            // 80. Offsets 0..79 are left as scratch for the blocks built below. The restore block
            // must use the same offsets.
            ctx->SetS32(29, ctx->GetS32(29) + -208); // addiu r29, r29, -208
            Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(21)); // sq r21, 112(r29)
            Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(22)); // sq r22, 96(r29)
            ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0)); // daddu r21, r4, r0
            Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(16)); // sq r16, 192(r29)
            Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(17)); // sq r17, 176(r29)
            Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(18)); // sq r18, 160(r29)
            Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(19)); // sq r19, 144(r29)
            Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(20)); // sq r20, 128(r29)
            Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31)); // sd r31, 80(r29)
            ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(21) + 944u)); // lw r6, 944(r21)
            bool noHandler = ctx->GetU64(6) == ctx->GetU64(0); // beq r6, r0
            // Branch delay slot: this runs on both outcomes of the test above, so r22 holds the
            // second argument even when there is no handler. Every assignment placed between a
            // test and its if follows this pattern.
            ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0)); // daddu r22, r5, r0
            if (!noHandler)
            {
                // Handler call layout used throughout: word 0 of the object points to a table of
                // 8-byte slots. Each slot is a signed halfword offset followed by a function
                // address, and the callee gets the object address plus that offset in r4. This
                // call uses slot 40/44.
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(6))); // lw r3, 0(r6)
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0)); // daddu r17, r0, r0
                ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 40u)); // lh r4, 40(r3)
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 44u)); // lw r2, 44(r3)
                {
                    uint jumpAddr = ctx->GetU32(2);
                    ctx->SetU64(31, 0x00283524ul); // set $31 for return
                    // This is the jalr delay slot. It still runs before the callee, so r4 is
                    // already adjusted when CallIndirect starts.
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); // addu r4, r6, r4
                    CallIndirect(jumpAddr, ctx, ram); // jalr r2, r31
                }
                ctx->SetS32(3, 0x00490000); // lui r3, 0x49
                // The count lives at 0x004927C4 (0x00490000 + 10180). r18 keeps the base so the
                // count can be reread after each call, which means a callee can change it
                // mid-loop.
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 10180u)); // lw r2, 10180(r3)
                bool noCount = ctx->GetU64(2) == ctx->GetU64(0); // beq r2, r0
                ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0)); // daddu r18, r3, r0
                if (!noCount)
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(21) + 200u)); // lw r2, 200(r21)
                    while (true)
                    {
                        // Entry i sits at [r21+200] + i*4; for example, index 3 is byte offset 12.
                        // The list base is reloaded from r21 before every use.
                        ctx->SetS32(16, (int)ctx->GetU32(17) << 2); // sll r16, r17, 2
                        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2)); // addu r2, r16, r2
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2))); // lw r2, 0(r2)
                        // Empty slots are skipped but still counted. Only the count is refreshed.
                        if (ctx->GetU64(2) == ctx->GetU64(0)) // beq r2, r0
                        {
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 10180u)); // lw r2, 10180(r18)
                        }
                        else
                        {
                            ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(21) + 944u)); // lw r6, 944(r21)
                            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2) + 252u)); // lw r5, 252(r2)
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(6))); // lw r3, 0(r6)
                            ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 72u)); // lh r4, 72(r3)
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 76u)); // lw r2, 76(r3)
                            {
                                uint jumpAddr = ctx->GetU32(2);
                                ctx->SetU64(31, 0x00283568ul); // set $31 for return
                                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); // addu r4, r6, r4
                                CallIndirect(jumpAddr, ctx, ram); // jalr r2, r31
                            }
                            ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(21) + 944u)); // lw r7, 944(r21)
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // daddu r5, r2, r0
                            // sp+0 serves as an out buffer for the slot 80/84 call. It is then
                            // passed to sub_00144D60 as r5.
                            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0)); // daddu r6, r29, r0
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(7))); // lw r2, 0(r7)
                            ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(2) + 80u)); // lh r4, 80(r2)
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 84u)); // lw r3, 84(r2)
                            {
                                uint jumpAddr = ctx->GetU32(3);
                                ctx->SetU64(31, 0x00283588ul); // set $31 for return
                                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); // addu r4, r7, r4
                                CallIndirect(jumpAddr, ctx, ram); // jalr r3, r31
                            }
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(21) + 200u)); // lw r2, 200(r21)
                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // daddu r5, r29, r0
                            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2)); // addu r2, r16, r2
                            ctx->SetU64(31, 0x0028359Cul); // set $31 for return
                            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2))); // lw r4, 0(r2)
                            sub_00144D60(ctx, ram);
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(21) + 200u)); // lw r2, 200(r21)
                            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0)); // daddu r5, r22, r0
                            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2)); // addu r2, r16, r2
                            ctx->SetU64(31, 0x002835B0ul); // set $31 for return
                            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2))); // lw r4, 0(r2)
                            sub_0012F710(ctx, ram);
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(21) + 200u)); // lw r2, 200(r21)
                            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2)); // addu r2, r16, r2
                            ctx->SetU64(31, 0x002835C0ul); // set $31 for return
                            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2))); // lw r4, 0(r2)
                            sub_00144AE8(ctx, ram);
                            // The test is taken from r2 before the delay-slot load on the next
                            // line replaces r2 with the count. Swapping the two lines would test
                            // the count instead of sub_00144AE8's result.
                            bool failed = ctx->GetU64(2) == ctx->GetU64(0); // bne r2, r0
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 10180u)); // lw r2, 10180(r18)
                            if (failed)
                            {
                                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0)); // daddu r4, r21, r0
                                ctx->SetU64(31, 0x002835D4ul); // set $31 for return
                                // The object and the current index are passed to sub_00285768. The
                                // count is reread after it returns.
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // daddu r5, r17, r0
                                sub_00285768(ctx, ram);
                                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 10180u)); // lw r2, 10180(r18)
                            }
                        }
                        ctx->SetS32(17, ctx->GetS32(17) + 1); // addiu r17, r17, 1
                        // Unsigned compare: the loop runs while index < count. The loop is entered
                        // only with a nonzero count, so index 0 always runs once.
                        ctx->SetU64(2, ctx->GetU64(17) < ctx->GetU64(2) ? 1ul : 0ul); // sltu r2, r17, r2
                        if (ctx->GetU64(2) == ctx->GetU64(0)) // beq r2, r0
                        {
                            break;
                        }
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(21) + 200u)); // lw r2, 200(r21)
                    }
                }
                ctx->SetS32(2, 0x00510000); // lui r2, 0x51
                // 0x00510000 + 19760 = 0x00514D30. 19760 is below 0x8000, so addiu's sign
                // extension leaves the upper half unchanged.
                ctx->SetS32(2, ctx->GetS32(2) + 19760); // addiu r2, r2, 19760
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 432u)); // lw r2, 432(r2)
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 20u)); // lw r4, 20(r2)
                // r7 becomes [x+20] when that is nonzero. Otherwise it becomes [[x+24]+20] when
                // [x+24] is nonzero, and zero if not. Here x is the word at 0x00514D30 + 432.
                bool noFirst = ctx->GetU64(4) == ctx->GetU64(0); // bne r4, r0
                ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0)); // daddu r7, r4, r0
                if (noFirst)
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 24u)); // lw r2, 24(r2)
                    bool noSecond = ctx->GetU64(2) == ctx->GetU64(0); // beq r2, r0
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // daddu r7, r0, r0
                    if (!noSecond)
                    {
                        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(2) + 20u)); // lw r7, 20(r2)
                    }
                }
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(7) + 76u)); // lw r2, 76(r7)
                ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0)); // daddu r5, r22, r0
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // daddu r6, r0, r0
                ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(2) + 16u)); // lh r4, 16(r2)
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 20u)); // lw r3, 20(r2)
                {
                    uint jumpAddr = ctx->GetU32(3);
                    ctx->SetU64(31, 0x0028362Cul); // set $31 for return
                    ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); // addu r4, r7, r4
                    CallIndirect(jumpAddr, ctx, ram); // jalr r3, r31
                }
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(21) + 944u)); // lw r5, 944(r21)
                bool noHandler2 = ctx->GetU64(5) == ctx->GetU64(0); // beq r5, r0
                // r16 is restored in the delay slot, so both outcomes get it. The taken path
                // changes r16 again and restores it once more at the end of its block.
                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 192u)); // lq r16, 192(r29)
                if (!noHandler2)
                {
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5))); // lw r3, 0(r5)
                    ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 104u)); // lh r4, 104(r3)
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 108u)); // lw r2, 108(r3)
                    {
                        uint jumpAddr = ctx->GetU32(2);
                        ctx->SetU64(31, 0x0028364Cul); // set $31 for return
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // addu r4, r5, r4
                        CallIndirect(jumpAddr, ctx, ram); // jalr r2, r31
                    }
                    bool noResult = ctx->GetU64(2) == ctx->GetU64(0); // beq r2, r0
                    ctx->SetS32(18, ctx->GetS32(29) + 16); // addiu r18, r29, 16
                    if (!noResult)
                    {
                        ctx->SetS32(17, (int)Read32(ctx, ram, ctx->GetU32(22) + 96u)); // lw r17, 96(r22)
                        // 0x3F800000 is the IEEE 754 bit pattern of 1.0f.
                        ctx->SetS32(1, 0x3f800000); // lui r1, 0x3f80
                        ctx->SetFpuBits(0, ctx->GetU32(1)); // mtc1 r1, $f0
                        ctx->SetS32(19, ctx->GetS32(29) + 32); // addiu r19, r29, 32
                        ctx->SetS32(16, (short)Read16(ctx, ram, ctx->GetU32(17) + 408u)); // lh r16, 408(r17)
                        ctx->SetS32(20, ctx->GetS32(29) + 48); // addiu r20, r29, 48
                        // These stores set the first floats of the stack blocks passed below: sp+0
                        // = (0,0), sp+16 = (1,1), sp+32 = (0,1), sp+48 = (1,0). At sp+64 the words
                        // are 0, 0, 0 and then $f0 at 76.
                        Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0)); // sw r0, 0(r29)
                        ctx->SetS32(17, ctx->GetS32(17) + 408); // addiu r17, r17, 408
                        Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0)); // sw r0, 4(r29)
                        ctx->SetS32(16, ctx->GetS32(22) + ctx->GetS32(16)); // addu r16, r22, r16
                        Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0)); // swc1 $f0, 16(r29)
                        Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetFpuBits(0)); // swc1 $f0, 4(r18)
                        Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0)); // sw r0, 32(r29)
                        Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetFpuBits(0)); // swc1 $f0, 4(r19)
                        Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(0)); // swc1 $f0, 48(r29)
                        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(21) + 944u)); // lw r5, 944(r21)
                        Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(0)); // sw r0, 52(r29)
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(5))); // lw r2, 0(r5)
                        ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(2) + 128u)); // lh r4, 128(r2)
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 132u)); // lw r3, 132(r2)
                        {
                            uint jumpAddr = ctx->GetU32(3);
                            ctx->SetU64(31, 0x002836ACul); // set $31 for return
                            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // addu r4, r5, r4
                            CallIndirect(jumpAddr, ctx, ram); // jalr r3, r31
                        }
                        Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(0)); // sw r0, 64(r29)
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu r4, r16, r0
                        // This store comes after the slot 128/132 call, so the word holds $f0 as
                        // that call leaves it, not necessarily 1.0.
                        Write32(ctx, ram, ctx->GetU32(29) + 76u, ctx->GetFpuBits(0)); // swc1 $f0, 76(r29)
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0)); // daddu r6, r18, r0
                        Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(0)); // sw r0, 68(r29)
                        ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0)); // daddu r7, r19, r0
                        Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(0)); // sw r0, 72(r29)
                        ctx->SetU64(8, ctx->GetU64(20) + ctx->GetU64(0)); // daddu r8, r20, r0
                        // sp+64 was just zeroed, so $f12 is 0.0f.
                        ctx->SetFpuBits(12, Read32(ctx, ram, ctx->GetU32(29) + 64u)); // lwc1 $f12, 64(r29)
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // daddu r5, r29, r0
                        // r17 now holds [r22+96] + 408. The halfword there was added to r22 to
                        // form r4, and the word at +412 is the function called.
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 4u)); // lw r2, 4(r17)
                        {
                            uint jumpAddr = ctx->GetU32(2);
                            ctx->SetU64(31, 0x002836E0ul); // set $31 for return
                            // Delay slot of jalr: r9 = sp+64 is set before the callee runs. r5 to
                            // r9 carry sp, sp+16, sp+32, sp+48 and sp+64.
                            ctx->SetS32(9, ctx->GetS32(29) + 64); // addiu r9, r29, 64
                            CallIndirect(jumpAddr, ctx, ram); // jalr r2, r31
                        }
                    }
                    ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 192u)); // lq r16, 192(r29)
                }
            }
            else
            {
                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 192u)); // lq r16, 192(r29)
            }
            ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 176u)); // lq r17, 176(r29)
            ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 160u)); // lq r18, 160(r29)
            ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 144u)); // lq r19, 144(r29)
            ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 128u)); // lq r20, 128(r29)
            ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 112u)); // lq r21, 112(r29)
            ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 96u)); // lq r22, 96(r29)
            // r31 is reloaded before the frame is released, and OnReturn receives it.
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 80u)); // ld r31, 80(r29)
            ctx->SetS32(29, ctx->GetS32(29) + 208); // addiu r29, r29, 208
            OnReturn(ctx, ctx->GetU32(31)); // jr r31
            return;
        }

        /// <summary>
        /// Dispatches on the state at [r4+1208] through an eight-entry table. r5 is kept in r18 and
        /// passed on as r5 to several calls below. Out-of-range states return without making any
        /// call.
        /// </summary>
        public static unsafe void sub_00283708(CpuContext* ctx, byte* ram)
        {
            if (CheckEntry(0x00283708u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -96); // addiu r29, r29, -96
            Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17)); // sq r17, 64(r29)
            Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18)); // sq r18, 48(r29)
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // daddu r17, r4, r0
            Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16)); // sq r16, 80(r29)
            Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19)); // sq r19, 32(r29)
            Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20)); // sq r20, 16(r29)
            Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd r31, 0(r29)
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 1208u)); // lw r3, 1208(r17)
            // sltiu is unsigned, so a negative state also counts as out of range. Valid states are
            // 0 to 7.
            ctx->SetU64(2, ctx->GetU64(3) < 8ul ? 1ul : 0ul); // sltiu r2, r3, 8
            bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0); // beq r2, r0
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0)); // daddu r18, r5, r0
            if (!outOfRange)
            {
                ctx->SetS32(2, 0x004c0000); // lui r2, 0x4c
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2); // sll r3, r3, 2
                // The jump table is at 0x004C5D10 (0x004C0000 + 23824), with one 4-byte address
                // per state. For example, state 3 reads 0x004C5D1C.
                ctx->SetS32(2, ctx->GetS32(2) + 23824); // addiu r2, r2, 23824
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2)); // addu r3, r3, r2
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3))); // lw r4, 0(r3)
                uint target = ctx->GetU32(4);
                // Two table targets are translated inline here. Any other address goes through
                // JumpIndirect.
                if (target == 0x00283754u)
                {
                    ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(17) + 944u)); // lw r6, 944(r17)
                    bool noHandler = ctx->GetU64(6) == ctx->GetU64(0); // beq r6, r0
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); // daddu r5, r18, r0
                    if (!noHandler)
                    {
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(6))); // lw r3, 0(r6)
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0)); // daddu r16, r0, r0
                        ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 40u)); // lh r4, 40(r3)
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 44u)); // lw r2, 44(r3)
                        {
                            uint jumpAddr = ctx->GetU32(2);
                            ctx->SetU64(31, 0x00283778ul); // set $31 for return
                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); // addu r4, r6, r4
                            CallIndirect(jumpAddr, ctx, ram); // jalr r2, r31
                        }
                        ctx->SetS32(3, 0x00490000); // lui r3, 0x49
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 10180u)); // lw r2, 10180(r3)
                        // This is a signed test, so a zero or negative count skips the loop. The
                        // first routine uses an unsigned test instead. sub_00283858 still runs
                        // afterwards.
                        bool noCount = ctx->GetS64(2) <= 0L; // blez r2
                        ctx->SetU64(20, ctx->GetU64(3) + ctx->GetU64(0)); // daddu r20, r3, r0
                        if (!noCount)
                        {
                            // r19 holds 1 for the mode comparison in the loop.
                            ctx->SetS32(19, 1); // addiu r19, r0, 1
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 200u)); // lw r3, 200(r17)
                            while (true)
                            {
                                ctx->SetS32(2, (int)ctx->GetU32(16) << 2); // sll r2, r16, 2
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // addu r2, r2, r3
                                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2))); // lw r4, 0(r2)
                                bool emptySlot = ctx->GetU64(4) == ctx->GetU64(0); // beq r4, r0
                                // Delay slot: the count is refreshed on both outcomes of the
                                // empty-slot test.
                                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20) + 10180u)); // lw r2, 10180(r20)
                                if (!emptySlot)
                                {
                                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 1212u)); // lw r2, 1212(r17)
                                    // In mode 1, every nonempty entry except the index stored at
                                    // [r17+1216] goes to sub_0012F710. In any other mode, every
                                    // nonempty entry does. r4 still holds the entry loaded above.
                                    if (ctx->GetU64(2) == ctx->GetU64(19)) // beq r2, r19
                                    {
                                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 1216u)); // lw r2, 1216(r17)
                                        bool isSkipped = ctx->GetU64(2) == ctx->GetU64(16); // beq r2, r16
                                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20) + 10180u)); // lw r2, 10180(r20)
                                        if (!isSkipped)
                                        {
                                            ctx->SetU64(31, 0x002837C4ul); // set $31 for return
                                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); // daddu r5, r18, r0
                                            sub_0012F710(ctx, ram);
                                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20) + 10180u)); // lw r2, 10180(r20)
                                        }
                                    }
                                    else
                                    {
                                        ctx->SetU64(31, 0x002837D4ul); // set $31 for return
                                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); // daddu r5, r18, r0
                                        sub_0012F710(ctx, ram);
                                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20) + 10180u)); // lw r2, 10180(r20)
                                    }
                                }
                                ctx->SetS32(16, ctx->GetS32(16) + 1); // addiu r16, r16, 1
                                // Signed compare against the count as reread after the calls.
                                ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1ul : 0ul); // slt r2, r16, r2
                                if (ctx->GetU64(2) == ctx->GetU64(0)) // beq r2, r0
                                {
                                    break;
                                }
                                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 200u)); // lw r3, 200(r17)
                            }
                        }
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // daddu r4, r17, r0
                        ctx->SetU64(31, 0x002837F4ul); // set $31 for return
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); // daddu r5, r18, r0
                        sub_00283858(ctx, ram);
                    }
                    ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 80u)); // lq r16, 80(r29)
                }
                else if (target == 0x002837FCu)
                {
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 936u)); // lw r4, 936(r17)
                    bool noTarget = ctx->GetU64(4) == ctx->GetU64(0); // beq r4, r0
                    ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 80u)); // lq r16, 80(r29)
                    if (!noTarget)
                    {
                        // sub_001249A0 receives [r17+936] + 196 and 15. A nonzero result leads to
                        // the slot 48/52 call.
                        ctx->SetS32(4, ctx->GetS32(4) + 196); // addiu r4, r4, 196
                        ctx->SetU64(31, 0x00283814ul); // set $31 for return
                        ctx->SetS32(5, 15); // addiu r5, r0, 15
                        sub_001249A0(ctx, ram);
                        bool noMatch = ctx->GetU64(2) == ctx->GetU64(0); // beq r2, r0
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); // daddu r5, r18, r0
                        if (!noMatch)
                        {
                            // The pointer is reloaded after sub_001249A0 instead of being reused.
                            // Its table is the word at +132, not word 0.
                            ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(17) + 936u)); // lw r6, 936(r17)
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(6) + 132u)); // lw r2, 132(r6)
                            ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(2) + 48u)); // lh r4, 48(r2)
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 52u)); // lw r3, 52(r2)
                            {
                                uint jumpAddr = ctx->GetU32(3);
                                ctx->SetU64(31, 0x00283834ul); // set $31 for return
                                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); // addu r4, r6, r4
                                CallIndirect(jumpAddr, ctx, ram); // jalr r3, r31
                            }
                        }
                        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 80u)); // lq r16, 80(r29)
                    }
                }
                else
                {
                    // This path returns without the epilogue below. The 96-byte frame and the
                    // saved registers are left for the code at the target.
                    JumpIndirect(target, ctx, ram); // jr r4
                    return;
                }
            }
            else
            {
                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 80u)); // lq r16, 80(r29)
            }
            ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 64u)); // lq r17, 64(r29)
            ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 48u)); // lq r18, 48(r29)
            ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq r19, 32(r29)
            ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq r20, 16(r29)
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29))); // ld r31, 0(r29)
            ctx->SetS32(29, ctx->GetS32(29) + 96); // addiu r29, r29, 96
            OnReturn(ctx, ctx->GetU32(31)); // jr r31
            return;
        }
    }
}
