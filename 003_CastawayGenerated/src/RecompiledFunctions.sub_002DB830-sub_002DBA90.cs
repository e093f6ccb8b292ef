/*
 * Three routines that run on a PS2 register context (CpuContext) and guest memory (ram), taking
 * arguments in registers 4 to 7, returning a value in register 2, and keeping the stack pointer in
 * register 29 and the return address in register 31. Each first asks RuntimeDispatcher.CheckEntry
 * whether to skip its body. It then lowers register 29, saves into that frame the 128-bit
 * registers it reuses plus register 31, and reloads them before handing register 31 to
 * RuntimeDispatcher.OnReturn. Each calls sub_001D9E48 on a pointer taken from its first argument
 * and treats a zero result as failure. The later two then walk a node chain through the offset 56
 * and 192 links, stepping with sub_00254638. Before each outgoing call, register 31 is set to an
 * address inside the calling method, so the callee's return lands back in that method.
 */
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes a pointer in register 4, a bound in register 5 and two destination addresses in
        /// registers 6 and 7. It returns 0 in register 2 if the pointer is zero or sub_001D9E48
        /// yields zero. Otherwise it sets up local data in its 240-byte frame, runs an 18-step
        /// indexed loop, writes words through the two addresses and returns 1.
        /// </summary>
        public static unsafe void sub_002DB830(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true, the method exits before register 29 is changed, so no
            // frame is built or torn down on that path.
            if (RuntimeDispatcher.CheckEntry(0x002DB830, ctx, ram)) return;
            // Frame layout: offsets 0 to 23 hold local values, 32, 48, 64 and 84 are areas passed
            // by address to callees, 96 holds register 31, and 112 to 224 hold saved registers 16
            // to 23.
            ctx->SetS32(29, unchecked((int)((uint)(ctx->GetS32(29) + -240))));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 160)), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 128)), ctx->GetVec(22));
            // Registers 5, 6 and 7 are parked in saved registers 20, 22 and 23 because 5 to 7 are
            // reused as call arguments below; 20 later bounds the second loop, and 22 and 23
            // become its write pointers.
            ctx->SetU64(20, unchecked((ctx->GetU64(5) + ctx->GetU64(0))));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 112)), ctx->GetVec(23));
            ctx->SetU64(22, unchecked((ctx->GetU64(6) + ctx->GetU64(0))));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 224)), ctx->GetVec(16));
            ctx->SetU64(23, unchecked((ctx->GetU64(7) + ctx->GetU64(0))));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 208)), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 192)), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 176)), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 144)), ctx->GetVec(21));
            // A zero register 4 goes straight to the return of 0 at L4; the frame and register 31
            // are already stored by then, so the shared epilogue still reloads correctly.
            var condTmp1 = (ctx->GetU64(4) == ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29) + 96)), ctx->GetU64(31));
            if (!condTmp1)
            {
                // 2996336 is 0x2DB830 plus 64, an address inside this method, so sub_001D9E48
                // returns here; register 4 still holds the incoming pointer as its argument.
                ctx->SetU64(31, 2996336L);
                sub_001D9E48(ctx, ram);
                // v17 = (v2 + zero_le)
                ctx->SetU64(17, unchecked((ctx->GetU64(2) + ctx->GetU64(0))));
                // Register 16 is set to frame+4 on both outcomes, but only the nonzero path uses
                // it; a zero result from sub_001D9E48 falls through to the return of 0.
                bool condTmp2 = !(ctx->GetU64(17) == ctx->GetU64(0));
                // v16 = (v29 + 4)
                ctx->SetS32(16, unchecked((int)((uint)((int)(uint)ctx->GetU32(29)) + (uint)(4L))));
                if (condTmp2)
                {
                    goto L0;
                }
            }
            // v2 = (zero_le + zero_le)
            ctx->SetU64(2, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
            goto L4;
            // Byte 0 of the frame is cleared, then sub_0047C480 receives frame+4 with 0 and 16 as
            // its other two arguments; register 18 is zeroed here to serve as the loop index.
            L0:
            Ps2Memory.Write8(ctx, ram, ((ctx->GetU32(29) + 0)), unchecked((byte)(ctx->GetU32(0))));
            // v4 = (v16 + zero_le)
            ctx->SetU64(4, unchecked((ctx->GetU64(16) + ctx->GetU64(0))));
            // v5 = (zero_le + zero_le)
            ctx->SetU64(5, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
            // v6 = 16 (0x00000010)
            ctx->SetS32(6, 16);
            ctx->SetU64(31, 2996380L);
            // v18 = (zero_le + zero_le)
            ctx->SetU64(18, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
            sub_0047C480(ctx, ram);
            // These stores come after sub_0047C480, so they are what later code sees. The words at
            // frame+4 and frame+8 both hold the address frame+4, and the words at 12 and 20 and
            // the byte at 16 are zero. Later, frame+8 feeds sub_002564E0 and frame+12 feeds
            // sub_002C1298.
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 8)), unchecked((uint)(ctx->GetU32(16))));
            // v19 = (v29 + 84)
            ctx->SetS32(19, unchecked((int)((uint)((int)(uint)ctx->GetU32(29)) + (uint)(84L))));
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 4)), unchecked((uint)(ctx->GetU32(16))));
            // v21 = (v29 + 32)
            ctx->SetS32(21, unchecked((int)((uint)((int)(uint)ctx->GetU32(29)) + (uint)(32L))));
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 12)), unchecked((uint)(ctx->GetU32(0))));
            Ps2Memory.Write8(ctx, ram, ((ctx->GetU32(29) + 16)), unchecked((byte)(ctx->GetU32(0))));
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 20)), unchecked((uint)(ctx->GetU32(0))));
            // v4 = (v17 + zero_le)
            ctx->SetU64(4, unchecked((ctx->GetU64(17) + ctx->GetU64(0))));
            // Register 18 runs from 0 and is tested against 18 after its increment, so the body
            // makes up to 18 passes with index 0 to 17; only the indirect jump below can leave
            // earlier.
            while (true)
            {
                ctx->SetU64(31, 2996424L);
                // v5 = (v18 + zero_le)
                ctx->SetU64(5, unchecked((ctx->GetU64(18) + ctx->GetU64(0))));
                // sub_0019EBA8 gets the sub_001D9E48 result (register 17) and the current index;
                // its register 2 result is carried forward in register 5.
                sub_0019EBA8(ctx, ram);
                // v3 = (v18 ^ 16)
                ctx->SetU64(3, unchecked((ctx->GetU64(18) ^ 16L)));
                // v5 = (zero_le + zero_le)
                ctx->SetU64(5, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
                // v4 = ((v18 < 18) & 1)
                ctx->SetU64(4, unchecked((ctx->GetU64(18) < 18L ? 1UL : 0)));
                var condTmp3 = (ctx->GetU64(4) == ctx->GetU64(0));
                // At index 16, register 3 is 0, so register 5 stays 0 and that pass drops the
                // sub_0019EBA8 result; every other index keeps it.
                if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                {
                    // v5 = v2
                    ctx->SetU64(5, ctx->GetU64(2));
                }
                // Because the index is always 0 to 17 inside the loop, this block is always
                // entered and the jump table is always consulted.
                if (!condTmp3)
                {
                    // v2 = 5046272 (0x004d0000)
                    ctx->SetS32(2, 5046272);
                    // v3 = (v18 << 2)
                    ctx->SetS32(3, unchecked((int)((uint)((int)(uint)ctx->GetU32(18) << 2))));
                    // v2 = (v2 + 11520)
                    ctx->SetS32(2, unchecked((int)((uint)((int)(uint)ctx->GetU32(2)) + (uint)(11520L))));
                    // v3 = (v3 + v2)
                    ctx->SetS32(3, unchecked((int)((uint)((int)(uint)ctx->GetU32(3)) + (int)(uint)ctx->GetU32(2))));
                    // v4 = [v3]
                    ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(unchecked(ctx->GetU32(3))))))));
                    // The table base is 0x4D0000 + 11520 = 0x4D2D00, with one 4-byte entry per
                    // index; for example, index 3 reads the word at 0x4D2D0C. An entry of
                    // 0x002DB8F8 selects register 2 = 0 and 0x002DB900 selects register 2 = 1.
                    var v_jtAddr = ctx->GetU32(4);
                    switch (v_jtAddr)
                    {
                        case 0x002DB8F8:
                            goto L1;
                        case 0x002DB900:
                            goto L2;
                    }
                    // Any other entry leaves through RuntimeDispatcher.JumpIndirect and returns at
                    // once, skipping the epilogue, so this method does not reload the saved
                    // registers or register 29 on that path.
                    RuntimeDispatcher.JumpIndirect(v_jtAddr, ctx, ram);
                    return;
                    L1:
                    // v2 = (zero_le + zero_le)
                    ctx->SetU64(2, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
                    goto L3;
                }
                L2:
                // v2 = 1 (0x00000001)
                ctx->SetS32(2, 1);
                L3:
                var condTmp4 = (ctx->GetU64(2) == ctx->GetU64(0));
                // With register 2 = 0 the carried value is stored at frame+64 as is; with register
                // 2 = 1 any nonzero value is first replaced by 99, so a result of 7 is stored as
                // 99 while 0 stays 0.
                if (condTmp4)
                {
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 64)), unchecked((uint)(ctx->GetU32(5))));
                }
                else
                {
                    if (!(ctx->GetU64(5) == ctx->GetU64(0)))
                    {
                        // v5 = 99 (0x00000063)
                        ctx->SetS32(5, 99);
                    }
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 64)), unchecked((uint)(ctx->GetU32(5))));
                }
                // v4 = (v29 + 48)
                ctx->SetS32(4, unchecked((int)((uint)((int)(uint)ctx->GetU32(29)) + (uint)(48L))));
                // The current index is stored at frame+80 and frame+68 before the increment, and
                // sub_002B8C78 then receives frame+48, the frame base, frame+64 and 0 as its four
                // arguments.
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 80)), unchecked((uint)(ctx->GetU32(18))));
                // v5 = (v29 + zero_le)
                ctx->SetU64(5, unchecked((ctx->GetU64(29) + ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 68)), unchecked((uint)(ctx->GetU32(18))));
                // v6 = (v29 + 64)
                ctx->SetS32(6, unchecked((int)((uint)((int)(uint)ctx->GetU32(29)) + (uint)(64L))));
                // v7 = (zero_le + zero_le)
                ctx->SetU64(7, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
                ctx->SetU64(31, 2996536L);
                // v18 = (v18 + 1)
                ctx->SetS32(18, unchecked((int)((uint)((int)(uint)ctx->GetU32(18)) + (uint)(1L))));
                // Register 18 is incremented before this call, so the loop test after it checks
                // the next index; register 2 is overwritten by that test, so this call's result is
                // not used.
                sub_002B8C78(ctx, ram);
                // v2 = ((v18 < 18) & 1)
                ctx->SetU64(2, unchecked((ctx->GetU64(18) < 18L ? 1UL : 0)));
                var condTmp5 = (ctx->GetU64(2) == ctx->GetU64(0));
                if (condTmp5)
                {
                    break;
                }
                // v4 = (v17 + zero_le)
                ctx->SetU64(4, unchecked((ctx->GetU64(17) + ctx->GetU64(0))));
            }
            // v5 = [(v29 + 8)]
            ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 8))))));
            // v4 = (v29 + 32)
            ctx->SetS32(4, unchecked((int)((uint)((int)(uint)ctx->GetU32(29)) + (uint)(32L))));
            ctx->SetU64(31, 2996564L);
            // v18 = (zero_le + zero_le)
            ctx->SetU64(18, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
            // The second-loop counter is reset before this call; sub_002564E0 receives frame+32
            // and the word read back from frame+8.
            sub_002564E0(ctx, ram);
            // v5 = (v21 + zero_le)
            ctx->SetU64(5, unchecked((ctx->GetU64(21) + ctx->GetU64(0))));
            ctx->SetU64(31, 2996576L);
            // v4 = (v19 + zero_le)
            ctx->SetU64(4, unchecked((ctx->GetU64(19) + ctx->GetU64(0))));
            // sub_002C1308 receives frame+84 and frame+32; register 17 is then repointed to the
            // caller's register 6 address.
            sub_002C1308(ctx, ram);
            var condTmp6 = (ctx->GetU64(20) == ctx->GetU64(0));
            // v17 = (v22 + zero_le)
            ctx->SetU64(17, unchecked((ctx->GetU64(22) + ctx->GetU64(0))));
            // The do-while is guarded by a nonzero register 20, so a bound of 0 writes nothing.
            // Register 18 rises once per pass and is compared unsigned against register 20. For
            // example, a bound of 3 gives three passes and 12 bytes written through each pointer.
            if (!condTmp6)
            {
                // v16 = (v23 + zero_le)
                ctx->SetU64(16, unchecked((ctx->GetU64(23) + ctx->GetU64(0))));
                bool condTmp7;
                do
                {
                    // v4 = (v19 + zero_le)
                    ctx->SetU64(4, unchecked((ctx->GetU64(19) + ctx->GetU64(0))));
                    ctx->SetU64(31, 2996604L);
                    // v18 = (v18 + 1)
                    ctx->SetS32(18, unchecked((int)((uint)((int)(uint)ctx->GetU32(18)) + (uint)(1L))));
                    // Each pass calls sub_002C1348 twice with frame+84. The word at offset 4 of
                    // the first result is stored through register 16 before the second call is
                    // made.
                    sub_002C1348(ctx, ram);
                    // v3 = [(v2 + 4)]
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(unchecked(ctx->GetU32(2)) + 4L))))));
                    // v4 = (v19 + zero_le)
                    ctx->SetU64(4, unchecked((ctx->GetU64(19) + ctx->GetU64(0))));
                    ctx->SetU64(31, 2996620L);
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16))), unchecked((uint)(ctx->GetU32(3))));
                    sub_002C1348(ctx, ram);
                    // v16 = (v16 + 4)
                    ctx->SetS32(16, unchecked((int)((uint)((int)(uint)ctx->GetU32(16)) + (uint)(4L))));
                    // v3 = [(v2 + zero_le)]
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(unchecked(ctx->GetU32(2))))))));
                    // v4 = (v19 + zero_le)
                    ctx->SetU64(4, unchecked((ctx->GetU64(19) + ctx->GetU64(0))));
                    ctx->SetU64(31, 2996640L);
                    // The word at offset 0 of the second sub_002C1348 result goes through register
                    // 17, after which sub_002C1318 is called with frame+84.
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17))), unchecked((uint)(ctx->GetU32(3))));
                    sub_002C1318(ctx, ram);
                    // v2 = ((v18 < v20) & 1)
                    ctx->SetU64(2, unchecked((ctx->GetU64(18) < ctx->GetU64(20) ? 1UL : 0)));
                    // The test uses the already-incremented counter; register 17 advances after
                    // the test so that both pointers move by 4 once per pass.
                    condTmp7 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    // v17 = (v17 + 4)
                    ctx->SetS32(17, unchecked((int)((uint)((int)(uint)ctx->GetU32(17)) + (uint)(4L))));
                } while (condTmp7);
            }
            // v5 = [(v29 + 12)]
            ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 12))))));
            ctx->SetU64(31, 2996664L);
            // v4 = (v29 + zero_le)
            ctx->SetU64(4, unchecked((ctx->GetU64(29) + ctx->GetU64(0))));
            // sub_002C1298 receives the frame base and the word at frame+12; setting register 2 to
            // 1 afterwards marks the success return.
            sub_002C1298(ctx, ram);
            // v2 = 1 (0x00000001)
            ctx->SetS32(2, 1);
            // L4 is the shared exit for both zero returns and the success return: it reloads
            // registers 16 to 23 and 31 from the frame and releases the 240 bytes.
            L4:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 224))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 208))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 192))));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 176))));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 160))));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 144))));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 128))));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 112))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29) + 96))));
            // r29 = r29 + 240
            ctx->SetS32(29, unchecked((int)((uint)((int)(uint)ctx->GetU32(29)) + (uint)(240L))));
            // jr ra (return/indirect jump)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Takes a pointer in register 4 and returns in register 2 the word at offset 28 of an
        /// object reached through a node chain, or 0 when any step yields zero.
        /// </summary>
        public static unsafe void sub_002DB9E8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002DB9E8, ctx, ram)) return;
            // Frame of 48 bytes: register 31 at offset 0, saved register 17 at 16 and register 16
            // at 32.
            ctx->SetS32(29, unchecked((int)((uint)(ctx->GetS32(29) + -48))));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 32)), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 16)), ctx->GetVec(17));
            // Two guards return 0 through L3: a zero argument, or a zero word at offset 236 of it.
            // Otherwise that second object goes to sub_001D9E48, and its word at offset 128 is
            // kept in register 17 for the chain steps.
            var condTmp1 = (ctx->GetU64(4) == ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29) + 0)), ctx->GetU64(31));
            if (!condTmp1)
            {
                // v4 = [(v4 + 236)]
                ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(unchecked(ctx->GetU32(4)) + 236L))))));
                var condTmp2 = !(ctx->GetU64(4) == ctx->GetU64(0));
                if (condTmp2)
                {
                    // v17 = [(v4 + 128)]
                    ctx->SetS32(17, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(unchecked(ctx->GetU32(4)) + 128L))))));
                    goto L0;
                }
            }
            // v2 = (zero_le + zero_le)
            ctx->SetU64(2, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
            goto L3;
            // Register 16 counts visited nodes from 0 and is passed to sub_00254638 as its third
            // argument.
            L0:
            ctx->SetU64(31, 2996760L);
            // v16 = (zero_le + zero_le)
            ctx->SetU64(16, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
            sub_001D9E48(ctx, ram);
            // v5 = (v2 + zero_le)
            ctx->SetU64(5, unchecked((ctx->GetU64(2) + ctx->GetU64(0))));
            // A zero first node skips the loop with register 2 already 0, which makes the final
            // result 0.
            var condTmp3 = (ctx->GetU64(5) == ctx->GetU64(0));
            // v2 = (zero_le + zero_le)
            ctx->SetU64(2, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
            if (!condTmp3)
            {
                bool condTmp6;
                // The search stops at the first node N whose word at N+56 is nonzero and whose
                // word at that value plus 192 is also nonzero, jumping to L1 with N in register 2.
                // Otherwise sub_00254638 gets register 17, N and the index, and returns the next
                // node. A zero next node ends the search with register 2 = 0.
                do
                {
                    // v2 = [(v5 + 56)]
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(unchecked(ctx->GetU32(5)) + 56L))))));
                    bool condTmp4 = (ctx->GetU64(2) == ctx->GetU64(0));
                    // v6 = (v16 + zero_le)
                    ctx->SetU64(6, unchecked((ctx->GetU64(16) + ctx->GetU64(0))));
                    if (!condTmp4)
                    {
                        // v2 = [(v2 + 192)]
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(unchecked(ctx->GetU32(2)) + 192L))))));
                        var condTmp5 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        // v2 = (v5 + zero_le)
                        ctx->SetU64(2, unchecked((ctx->GetU64(5) + ctx->GetU64(0))));
                        if (condTmp5)
                        {
                            goto L1;
                        }
                    }
                    ctx->SetU64(31, 2996808L);
                    // v4 = (v17 + zero_le)
                    ctx->SetU64(4, unchecked((ctx->GetU64(17) + ctx->GetU64(0))));
                    sub_00254638(ctx, ram);
                    // v5 = (v2 + zero_le)
                    ctx->SetU64(5, unchecked((ctx->GetU64(2) + ctx->GetU64(0))));
                    condTmp6 = !(ctx->GetU64(5) == ctx->GetU64(0));
                    // v16 = (v16 + 1)
                    ctx->SetS32(16, unchecked((int)((uint)((int)(uint)ctx->GetU32(16)) + (uint)(1L))));
                } while (condTmp6);
                // v2 = (zero_le + zero_le)
                ctx->SetU64(2, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
            }
            // From the found node N, L1 reloads A = [N+56] and B = [A+192], then returns [B+28]. A
            // zero at any step becomes a final 0 instead of being read through.
            L1:
            var condTmp7 = !(ctx->GetU64(2) == ctx->GetU64(0));
            if (condTmp7)
            {
                // v2 = [(v2 + 56)]
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(unchecked(ctx->GetU32(2)) + 56L))))));
            }
            else
            {
                // v2 = (zero_le + zero_le)
                ctx->SetU64(2, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
                goto L2;
            }
            // v2 = [(v2 + 192)]
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(unchecked(ctx->GetU32(2)) + 192L))))));
            L2:
            var condTmp8 = (ctx->GetU64(2) == ctx->GetU64(0));
            // v3 = (zero_le + zero_le)
            ctx->SetU64(3, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
            if (!condTmp8)
            {
                // v3 = [(v2 + 28)]
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(unchecked(ctx->GetU32(2)) + 28L))))));
            }
            // v2 = (v3 + zero_le)
            ctx->SetU64(2, unchecked((ctx->GetU64(3) + ctx->GetU64(0))));
            // L3 is the shared exit: it reloads registers 16, 17 and 31 and releases the 48-byte
            // frame.
            L3:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 32))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 16))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29)))));
            // r29 = r29 + 48
            ctx->SetS32(29, unchecked((int)((uint)((int)(uint)ctx->GetU32(29)) + (uint)(48L))));
            // jr ra (return/indirect jump)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Takes an object pointer in register 4 and an output address in register 5. It searches
        /// the same way as sub_002DB9E8, but starts from the argument itself. On success it writes
        /// a 16-byte record at the output address and returns 1 when the word at output+4 is
        /// nonzero; otherwise it returns 0.
        /// </summary>
        public static unsafe void sub_002DBA90(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002DBA90, ctx, ram)) return;
            // Register 2 keeps the first argument so it can be tested after register 5 is copied
            // into saved register 17; a zero output address or a zero first argument returns 0
            // without any call.
            ctx->SetS32(29, unchecked((int)((uint)(ctx->GetS32(29) + -64))));
            // v2 = (v4 + zero_le)
            ctx->SetU64(2, unchecked((ctx->GetU64(4) + ctx->GetU64(0))));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 32)), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 48)), ctx->GetVec(16));
            // v17 = (v5 + zero_le)
            ctx->SetU64(17, unchecked((ctx->GetU64(5) + ctx->GetU64(0))));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 16)), ctx->GetVec(18));
            var condTmp1 = (ctx->GetU64(17) == ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29) + 0)), ctx->GetU64(31));
            if (!condTmp1)
            {
                var condTmp2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                // v4 = (v2 + zero_le)
                ctx->SetU64(4, unchecked((ctx->GetU64(2) + ctx->GetU64(0))));
                if (!condTmp2)
                {
                    // v2 = (zero_le + zero_le)
                    ctx->SetU64(2, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
                    goto L1;
                }
                // Register 18 gets the word at offset 128 of the argument before the call and is
                // the first argument of every sub_00254638 call in the search.
                ctx->SetU64(31, 2996936L);
                // v18 = [(v2 + 128)]
                ctx->SetS32(18, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(unchecked(ctx->GetU32(2)) + 128L))))));
                sub_001D9E48(ctx, ram);
                // v5 = (v2 + zero_le)
                ctx->SetU64(5, unchecked((ctx->GetU64(2) + ctx->GetU64(0))));
                var condTmp3 = (ctx->GetU64(5) == ctx->GetU64(0));
                // v16 = (zero_le + zero_le)
                ctx->SetU64(16, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
                if (!condTmp3)
                {
                    bool condTmp6;
                    // Same search as in sub_002DB9E8: the first node with nonzero [N+56] and
                    // nonzero [[N+56]+192] reaches L0 in register 2; exhausting the chain leaves
                    // register 2 = 0, which L0 turns into a return of 0.
                    do
                    {
                        // v2 = [(v5 + 56)]
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(unchecked(ctx->GetU32(5)) + 56L))))));
                        bool condTmp4 = (ctx->GetU64(2) == ctx->GetU64(0));
                        // v6 = (v16 + zero_le)
                        ctx->SetU64(6, unchecked((ctx->GetU64(16) + ctx->GetU64(0))));
                        if (!condTmp4)
                        {
                            // v2 = [(v2 + 192)]
                            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(unchecked(ctx->GetU32(2)) + 192L))))));
                            var condTmp5 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            // v2 = (v5 + zero_le)
                            ctx->SetU64(2, unchecked((ctx->GetU64(5) + ctx->GetU64(0))));
                            if (condTmp5)
                            {
                                goto L0;
                            }
                        }
                        ctx->SetU64(31, 2996984L);
                        // v4 = (v18 + zero_le)
                        ctx->SetU64(4, unchecked((ctx->GetU64(18) + ctx->GetU64(0))));
                        sub_00254638(ctx, ram);
                        // v5 = (v2 + zero_le)
                        ctx->SetU64(5, unchecked((ctx->GetU64(2) + ctx->GetU64(0))));
                        condTmp6 = !(ctx->GetU64(5) == ctx->GetU64(0));
                        // v16 = (v16 + 1)
                        ctx->SetS32(16, unchecked((int)((uint)((int)(uint)ctx->GetU32(16)) + (uint)(1L))));
                    } while (condTmp6);
                }
                // v2 = (zero_le + zero_le)
                ctx->SetU64(2, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
                // From node N: A = [N+56], then B = [A+192] kept in register 3, then C = [B]. If C
                // is zero, or the word 4 bytes before C is zero, the method returns 0 without
                // writing the output.
                L0:
                var condTmp7 = (ctx->GetU64(2) == ctx->GetU64(0));
                if (condTmp7)
                {
                    // v2 = (zero_le + zero_le)
                    ctx->SetU64(2, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
                    goto L1;
                }
                // v2 = [(v2 + 56)]
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(unchecked(ctx->GetU32(2)) + 56L))))));
                // v3 = [(v2 + 192)]
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(unchecked(ctx->GetU32(2)) + 192L))))));
                // v2 = [(v3 + zero_le)]
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(unchecked(ctx->GetU32(3))))))));
                bool condTmp8 = (ctx->GetU64(2) == ctx->GetU64(0));
                // Adding 4294967292 in 64 bits and truncating to 32 bits equals subtracting 4; for
                // example, C = 0x1000 reads the word at 0x0FFC.
                if (condTmp8)
                {
                    // v2 = (zero_le + zero_le)
                    ctx->SetU64(2, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
                }
                else
                {
                    // v2 = [(v2 + 4294967292)]
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(unchecked(ctx->GetU32(2)) + 4294967292L))))));
                }
                var condTmp9 = (ctx->GetU64(2) == ctx->GetU64(0));
                // v2 = (zero_le + zero_le)
                ctx->SetU64(2, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
                if (!condTmp9)
                {
                    // v5 = [(v3 + zero_le)]
                    ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(unchecked(ctx->GetU32(3))))))));
                    // v2 = [(v5 + zero_le)]
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(unchecked(ctx->GetU32(5))))))));
                    // Output+4 gets the word at C, with register 5 reloading C from B. The
                    // unsigned test 0 < x then sets register 2 to 1 exactly when that word is
                    // nonzero.
                    Ps2Memory.Write32(ctx, ram, ((uint)(unchecked(ctx->GetU32(17)) + 4L)), unchecked((uint)(ctx->GetU32(2))));
                    // v2 = ((zero_le < v2) & 1)
                    ctx->SetU64(2, unchecked((ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0)));
                    // v3 = [(v3 + 32)]
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(unchecked(ctx->GetU32(3)) + 32L))))));
                    // Output+0 gets the word at B+32, read through register 3 before it is
                    // overwritten.
                    Ps2Memory.Write32(ctx, ram, ((uint)(unchecked(ctx->GetU32(17)))), unchecked((uint)(ctx->GetU32(3))));
                    // v4 = [(v5 + 8)]
                    ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ((uint)(unchecked(ctx->GetU32(5)) + 8L))))));
                    // Output+12 is zeroed and output+8 gets the word at C+8; the jump to L1 skips
                    // the zeroing of register 2, so the 0 or 1 computed above is returned.
                    Ps2Memory.Write32(ctx, ram, ((uint)(unchecked(ctx->GetU32(17)) + 12L)), unchecked((uint)(ctx->GetU32(0))));
                    Ps2Memory.Write32(ctx, ram, ((uint)(unchecked(ctx->GetU32(17)) + 8L)), unchecked((uint)(ctx->GetU32(4))));
                    goto L1;
                }
            }
            // v2 = (zero_le + zero_le)
            ctx->SetU64(2, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
            // L1 is the shared exit: it reloads registers 16 to 18 and 31 and releases the 64-byte
            // frame.
            L1:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 48))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 32))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 16))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29)))));
            // r29 = r29 + 64
            ctx->SetS32(29, unchecked((int)((uint)((int)(uint)ctx->GetU32(29)) + (uint)(64L))));
            // jr ra (return/indirect jump)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
