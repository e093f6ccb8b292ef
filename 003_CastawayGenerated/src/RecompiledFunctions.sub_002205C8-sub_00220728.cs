using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_002205C8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the interpreter keeps control for entry 2229704
            // (0x2205C8), so no instruction below may run.
            if (RuntimeDispatcher.CheckEntry(2229704u, ctx, ram)) return; // Interpreter Fallback

            // The 96-byte frame holds the 128-bit saves of r16..r18 at 80/64/48, ra at 32, an
            // out-slot at 16 and the byte record at 0.
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            ctx->SetS32(2, 5308416);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
            // 5308416 + 4294944412 wraps in 32 bits to address 5285532; the offset is a negative
            // 16-bit immediate, so the sum must stay unsigned 32-bit.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944412u)); // lw
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); // L0: addu r18, a0, zero
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0)); // addu r17, a1, zero
            ctx->SetU64(31, 2229748ul); // jal 0x0021ec60
            // This is the jal delay slot: r4 must be set after ra and before the call, as on the
            // original CPU, or sub_0021EC60 gets a stale argument.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu r4, r16, zero
            sub_0021EC60(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // L1: addu r5, r17, zero
            ctx->SetU64(31, 2229760ul); // jal 0x0021e440
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu r4, r16, zero
            sub_0021E440(ctx, ram);
            ctx->SetU64(31, 2229768ul); // jal 0x002224e0
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // addu r4, r18, zero
            sub_002224E0(ctx, ram);
            ctx->SetU64(31, 2229776ul); // jal 0x001df790
            sub_001DF790(ctx, ram);
            ctx->SetS32(6, 1331822592); // lui r6, 20322
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // addu r5, r17, zero
            ctx->SetS32(7, 1); // addiu r7, zero, 1
            ctx->SetS32(8, ctx->GetS32(29) + 16); // addiu r8, r29, 16
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // addu r4, r18, zero
            ctx->SetU64(31, 2229804ul); // jal 0x002576b0
            // Delay-slot half of the lui/ori pair: r6 only reaches 1331822592 | 27213 = 1331849805
            // here, so this line must stay ahead of the call.
            ctx->SetU64(6, ctx->GetU64(6) | 27213ul); // ori r6, r6, 27213
            sub_002576B0(ctx, ram);
            ctx->SetU64(31, 2229812ul); // jal 0x001df7b0
            // Delay slot of the next jal. It keeps sub_002576B0's r2 result in r17 before
            // sub_001DF7B0 can overwrite r2. That value is returned at the end and chooses the
            // branch at the list exit.
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0)); // addu r17, r2, zero
            sub_001DF7B0(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(18) + 48); // addiu r4, r18, 48
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // addu r5, zero, zero
            ctx->SetU64(31, 2229828ul); // jal 0x0047c480
            ctx->SetS32(6, 8192); // addiu r6, zero, 8192
            sub_0047C480(ctx, ram);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u)); // lw r16, 40(r18)

            if (!(ctx->GetU64(16) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u)); // L2: lw r2, 196(r16)
                while (true)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200u)); // lw r4, 200(r16)
                    ctx->SetS32(2, ctx->GetS32(2) >> 4); // sra r2, r2, 4
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 224u)); // lw r5, 224(r16)
                    ctx->SetS32(4, ctx->GetS32(4) >> 4); // sra r4, r4, 4
                    // The shift pair sign-extends the low byte. A field value that does not
                    // survive that, e.g. 144 (it reads back as -112), makes byte 0 of the stack
                    // record 0 instead.
                    ctx->SetS32(3, (int)(ctx->GetU32(2) & 0xFFu) << 24); // sll r3, r2, 24
                    ctx->SetS32(3, ctx->GetS32(3) >> 24); // sra r3, r3, 24
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(2)); // sb r2, 0(r29)
                    var bra_lcond = ctx->GetU64(3) == ctx->GetU64(2);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1u, (byte)ctx->GetU32(4)); // sb r4, 1(r29)
                    if (!bra_lcond)
                    {
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(0)); // L5: sb r0, 0(r29)
                    }
                    // Byte 1 is read back and sign-extended so it can be checked against r4 the
                    // same way byte 0 was checked against r2.
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 1u)); // lb r2, 1(r29)
                    ctx->SetS32(2, (int)(ctx->GetU32(2) & 0xFFu) << 24); // sll r2, r2, 24
                    ctx->SetS32(2, ctx->GetS32(2) >> 24); // sra r2, r2, 24
                    if (!(ctx->GetU64(2) == ctx->GetU64(4)))
                    {
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1u, (byte)ctx->GetU32(0)); // L6: sb r0, 1(r29)
                    }
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 1u)); // lb r2, 1(r29)
                    ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29))); // lb r3, 0(r29)
                    ctx->SetS32(2, (int)(ctx->GetU32(2) & 0xFFu) << 24); // sll r2, r2, 24
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 2u, (byte)ctx->GetU32(5)); // sb r5, 2(r29)
                    // The call chain below runs only when both stored bytes pass their limit test
                    // against 64.
                    ctx->SetU64(3, (ulong)((long)(ctx->GetS64(3) < 64L ? 1 : 0))); // slti r3, r3, 64
                    var bra2_cond = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(2, ctx->GetS32(2) >> 24); // sra r2, r2, 24
                    if (!bra2_cond)
                    {
                        ctx->SetU64(2, (ulong)((long)(ctx->GetS64(2) < 64L ? 1 : 0))); // slti r2, r2, 64
                        var bra3_cond = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(4, ctx->GetS32(16) + 132); // addiu r4, r16, 132
                        if (!bra3_cond)
                        {
                            ctx->SetU64(31, 2229956ul); // jal 0x00215868
                            ctx->SetS32(5, 26); // addiu r5, zero, 26
                            sub_00215868(ctx, ram);
                            // r2 here is sub_00215868's result, used as an address; sub_002557D8
                            // runs only when the halfword there is 0.
                            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))); // lh r3, 0(r2)
                            if (ctx->GetU64(3) == ctx->GetU64(0))
                            {
                                ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 192u)); // lh r6, 192(r16)
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // addu r4, r18, zero
                                ctx->SetU64(31, 2229984ul); // jal 0x002557d8
                                // Delay slot: a1 points at the three-byte record built at sp+0..2.
                                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // addu r5, r29, zero
                                sub_002557D8(ctx, ram);
                            }
                        }
                    }
                    // Nodes are chained through the word at +184, starting from the word at
                    // r18+40. A zero link ends the walk, and an empty list skips it entirely.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184u)); // L4: lw r16, 184(r16)
                    if (ctx->GetU64(16) == ctx->GetU64(0))
                        break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u)); // lw r2, 196(r16)
                }
            }
            var bra4_cond = !(ctx->GetU64(17) == ctx->GetU64(0));
            // The word at r18+20 is set to 1 on both paths. r3 is loaded again after the calls
            // because they may change it.
            ctx->SetS32(3, 1); // addiu r3, zero, 1
            // sub_00222898 and sub_002234D0 run only when sub_002576B0 returned 0.
            if (!bra4_cond)
            {
                ctx->SetU64(31, 2230012ul); // jal 0x00222898
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // addu r4, r18, zero
                sub_00222898(ctx, ram);
                ctx->SetU64(31, 2230020ul); // jal 0x002234d0
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // addu r4, r18, zero
                sub_002234D0(ctx, ram);
                ctx->SetS32(3, 1); // addiu r3, zero, 1
            }
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0)); // L7: addu r2, r17, zero
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20u, ctx->GetU32(3)); // sw r3, 20(r18)
            // Restores must read through r29 before the frame is released on the next lines.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr ra
        }

        public static void sub_00220728(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2230056u, ctx, ram)) return; // Interpreter Fallback

            // The 176-byte frame saves r16..r22 and ra. sp+0/4/8 hold three words, zeroed below,
            // that act as start, write position and limit of a halfword buffer; sp+32 is a
            // one-halfword slot.
            ctx->SetS32(29, ctx->GetS32(29) + -176);
            ctx->SetU64(8, ctx->GetU64(5) + ctx->GetU64(0)); // addu r8, r5, zero
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
            ctx->SetS32(5, 1146421248); // lui r5, 17493
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
            ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0)); // addu r21, r4, zero
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
            ctx->SetU64(5, ctx->GetU64(5) | 19792ul); // ori r5, r5, 19792
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
            ctx->SetS32(6, 1); // addiu r6, zero, 1
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // addu r7, zero, zero
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 12u)); // lw r3, 12(r8)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 128u)); // lh r4, 128(r3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 132u)); // lw r2, 132(r3)
            var jalr_target_17 = ctx->GetU32(2);
            ctx->SetU64(31, 2230136ul); // jalr r2
            // Delay slot of the indirect call: a0 becomes a1's pointer plus the signed halfword at
            // +128 of the table at a1+12. The target is the word at +132.
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4)); // addu r4, r8, r4
            RuntimeDispatcher.CallIndirect(jalr_target_17, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0)); // sw r0, 0(r29)
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0)); // addu r3, zero, zero
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0)); // sw r0, 4(r29)
            // A null result leaves the count at 0, and the scan is skipped.
            var bra5_cond = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0)); // sw r0, 8(r29)
            if (!bra5_cond)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw r3, 0(r2)
            }
            var bra6_cond = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw r3, 0(r29)
            if (!bra6_cond)
            {
                ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u)); // lw r22, 4(r2)
                var bra7_cond = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0)); // addu r3, zero, zero
                if (!bra7_cond)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw r3, 0(r2)
                }
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 40u)); // lw r18, 40(r21)
                var bra8_cond = ctx->GetU64(18) == ctx->GetU64(0);
                // The first word of the result is divided by 4 to give an entry count; e.g. 12
                // gives 3 words walked from the pointer at +4.
                ctx->SetS32(20, (int)(ctx->GetU32(3) >> 2)); // srl r20, r3, 2
                if (!bra8_cond)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 232u)); // lw r2, 232(r18)
                    while (true)
                    {
                        var bra9_cond = ctx->GetU64(20) == ctx->GetU64(0);
                        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u)); // lw r19, 28(r2)
                        // The do-while cannot handle a count of 0: r16 would go below zero and
                        // never hit 0 again, so the guard must stay.
                        if (!bra9_cond)
                        {
                            ctx->SetU64(17, ctx->GetU64(22) + ctx->GetU64(0)); // addu r17, r22, zero
                            ctx->SetU64(16, ctx->GetU64(20) + ctx->GetU64(0)); // addu r16, r20, zero
                            bool bra12_cond;
                            do {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw r2, 0(r17)
                                // Each entry equal to the node's key (word +28 of the object at
                                // +232) appends that node's halfword at +192.
                                var bra10_cond = !(ctx->GetU64(2) == ctx->GetU64(19));
                                if (bra10_cond)
                                {
                                    ctx->SetS32(16, ctx->GetS32(16) + -1); // addiu r16, r16, -1
                                }
                                else
                                {
                                    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 192u)); // lhu r3, 192(r18)
                                    ctx->SetS32(6, ctx->GetS32(29) + 32); // addiu r6, r29, 32
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)); // lw r5, 4(r29)
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)); // lw r2, 8(r29)
                                    // With room (position below limit) the halfword is written in
                                    // place and the position advances by 2. Otherwise sub_00173340
                                    // gets the buffer at sp and the value at sp+32.
                                    ctx->SetU64(2, (ulong)((long)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0))); // sltu r2, r5, r2
                                    var bra11_cond = ctx->GetU64(2) == ctx->GetU64(0);
                                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 32u, (ushort)ctx->GetU32(3)); // sh r3, 32(r29)
                                    if (!bra11_cond)
                                    {
                                        ctx->SetS32(2, ctx->GetS32(5) + 2); // addiu r2, r5, 2
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2)); // sw r2, 4(r29)
                                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(3)); // sh r3, 0(r5)
                                    }
                                    else
                                    {
                                        ctx->SetU64(31, 2230280ul); // jal 0x00173340
                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // addu r4, r29, zero
                                        sub_00173340(ctx, ram);
                                    }
                                    ctx->SetS32(16, ctx->GetS32(16) + -1); // L1: addiu r16, r16, -1
                                }
                                bra12_cond = !(ctx->GetU64(16) == ctx->GetU64(0));
                                ctx->SetS32(17, ctx->GetS32(17) + 4); // addiu r17, r17, 4
                            } while (bra12_cond);
                        }
                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 184u)); // lw r18, 184(r18)
                        if (ctx->GetU64(18) == ctx->GetU64(0))
                            break;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 232u)); // lw r2, 232(r18)
                    }
                }
                // The buffer start is read again because sub_00173340 may have moved it.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw r3, 0(r29)
            }
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0)); // L2: addu r17, zero, zero
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)); // lw r2, 4(r29)
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3)); // subu r2, r2, r3
            // The byte span is halved into a halfword count; e.g. position − start = 6 gives 3
            // entries, and 0 skips the loop.
            ctx->SetS32(18, ctx->GetS32(2) >> 1); // sra r18, r2, 1
            var bra13_cond = ctx->GetS64(18) <= 0L;
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0)); // addu r4, r3, zero
            if (!bra13_cond)
            {
                bool bra16_cond;
                do {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // L4: lw r2, 0(r29)
                    // Index times 2 is the byte offset of entry r17 within the buffer.
                    ctx->SetS32(16, (int)(ctx->GetU32(17) & 0x7FFFFFFFu) << 1); // sll r16, r17, 1
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0)); // addu r4, r21, zero
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16)); // addu r2, r2, r16
                    ctx->SetU64(31, 2230360ul); // jal 0x00255750
                    ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))); // lh r5, 0(r2)
                    sub_00255750(ctx, ram);
                    // sub_00221E70 gets the same r21 and halfword, only when sub_00255750 returned
                    // nonzero for it.
                    var bra15_cond = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw r2, 0(r29)
                    if (!bra15_cond)
                    {
                        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0)); // addu r4, r21, zero
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16)); // addu r2, r2, r16
                        ctx->SetU64(31, 2230384ul); // jal 0x00221e70
                        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))); // lh r5, 0(r2)
                        sub_00221E70(ctx, ram);
                    }
                    ctx->SetS32(17, ctx->GetS32(17) + 1); // addiu r17, r17, 1
                    ctx->SetU64(2, (ulong)((long)(ctx->GetS64(17) < ctx->GetS64(18) ? 1 : 0))); // slt r2, r17, r18
                    bra16_cond = !(ctx->GetU64(2) == ctx->GetU64(0));
                    // Delay slot: r4 gets the buffer start again each time round, so r3 starts
                    // from it after the loop.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw r4, 0(r29)
                } while (bra16_cond);
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)); // lw r5, 4(r29)
            ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0)); // addu r3, r4, zero
            ctx->SetU64(2, (ulong)((long)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0))); // sltu r2, r3, r5
            var eqz_target_31 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // addu r4, r29, zero
            if (!eqz_target_31)
            {
                ctx->SetS32(3, ctx->GetS32(3) + 2); // addiu r3, r3, 2
                while (true)
                {
                    ctx->SetU64(2, (ulong)((long)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0))); // sltu r2, r3, r5
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                        break;
                    ctx->SetS32(3, ctx->GetS32(3) + 2); // addiu r3, r3, 2
                }
            }
            // A nonzero buffer start is passed to sub_003C0540 in r4; a zero start skips the call.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lw r4, 0(r4)
            var eqz_target_30 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            if (!eqz_target_30)
            {
                ctx->SetU64(31, 2230468ul); // jal 0x003c0540
                sub_003C0540(ctx, ram);
                // Reloaded after the call so r16 holds the saved value on both paths.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetS32(29, ctx->GetS32(29) + 176);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr ra
        }
    }
}
