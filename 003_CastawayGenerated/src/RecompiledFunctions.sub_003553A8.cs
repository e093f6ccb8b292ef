/*
 * Updates the block of memory whose address arrives in register 4, working on the CpuContext
 * register file and the ram byte array. It saves the registers it uses in a 336-byte stack frame,
 * gives up early unless two gating calls agree, and restores everything before handing register 31
 * to RuntimeDispatcher.OnReturn. On the full path, six halfwords filled in by sub_001E3290 become
 * stored differences and a fractional threshold. A scan over an array of 80-byte entries locates
 * that threshold and records a current and a previous index. Flag bits at base+76 and two
 * interpolated pairs of values follow, then two 3-float vectors at base+1112 and base+1160, whose
 * negated, normalized forms go to base+1124 and base+1172.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the base address in register 4 and returns nothing in registers. Its results are the
    /// memory writes at base-relative offsets and in its own frame.
    /// </summary>
    public static unsafe void sub_003553A8(CpuContext* ctx, byte* ram)
    {
        // This check comes before the frame is reserved. When it returns true the method leaves
        // without having moved register 29 or written memory, so there is nothing to undo.
        if (RuntimeDispatcher.CheckEntry(0x003553A8u, ctx, ram)) return;
        // Reserves the frame. Every frame offset used below, 0 through 328, falls inside these 336
        // bytes, and the +336 at the end must change with this value.
        ctx->SetS32(29, ctx->GetS32(29) + -336);
        // Register 5 is the second argument of the first sub_001249A0 call. None of the saves
        // between here and that call touch it.
        ctx->SetS32(5, 11);
        // Register 16 must be saved before the next line replaces it with the base address.
        // Swapping the two would store the base in place of the caller's value.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(16));
        // Adding register 0 as zero makes this a copy. Register 16 keeps the base address from
        // here to the end, because it is only reassigned by the restores.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(18));
        // The first argument of the gating call is base+264.
        ctx->SetS32(4, ctx->GetS32(16) + 264);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU64(31));
        // The six float registers 20 to 25 go into 4-byte slots spaced 8 apart at frame+288 to
        // +328, above the 16-byte slots at frame+144 to +272.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 328u, ctx->GetFpuBits(25));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetFpuBits(24));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 312u, ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 296u, ctx->GetFpuBits(21));
        // Register 31 is given a fixed value before every call in this method. Only the frame copy
        // keeps the caller's value.
        ctx->SetU64(31, 0x003553FCul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetFpuBits(20));
        sub_001249A0(ctx, ram);
        // A nonzero register 2 from the gating call skips all of the work and goes straight to the
        // restores.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        }
        else
        {
            // Built in two steps, the argument for sub_0032A7E0 is 5308416 + 19760 = 5328176.
            ctx->SetS32(4, 5308416);
            ctx->SetU64(31, 0x00355410ul);
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            sub_0032A7E0(ctx, ram);
            // Register 21 keeps the returned pointer for the scan loop and for later entry
            // lookups. When it is zero, all remaining work is skipped.
            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
            bool condA = ctx->GetU64(21) == ctx->GetU64(0);
            // This is set on both outcomes of the test, and on the taken path it is the first
            // argument of sub_001E3290.
            ctx->SetS32(4, ctx->GetS32(16) + 80);
            if (!condA)
            {
                // Registers 5 to 10 point at the frame halfwords at offsets 0, 2, 4, 6, 8 and 10,
                // which are read back after the call. The ORs add the offsets only while the low
                // four bits of register 29 are clear.
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetU32(4));
                ctx->SetU64(6, ctx->GetU64(29) | 2ul);
                ctx->SetU64(7, ctx->GetU64(29) | 4ul);
                ctx->SetU64(8, ctx->GetU64(29) | 6ul);
                ctx->SetU64(9, ctx->GetU64(29) | 8ul);
                ctx->SetU64(31, 0x0035543Cul);
                ctx->SetU64(10, ctx->GetU64(29) | 10ul);
                sub_001E3290(ctx, ram);
                // F[23] and F[22] hold the floats at base+1084 and base+1088. The scan loop adds
                // one of them, depending on which sub_001249A0 test passes.
                ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1084u));
                ctx->SetS32(2, ctx->GetS32(29) + 48);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(2));
                ctx->SetS32(3, ctx->GetS32(29) + 52);
                ctx->SetS32(2, 4915200);
                ctx->SetZ32(8, Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 2u));
                ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1088u));
                ctx->SetS32(5, 4915200);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76u, ctx->GetU32(3));
                ctx->SetS32(4, 4915200);
                ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 26406u));
                ctx->SetS32(2, 4915200);
                ctx->SetZ32(7, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 26412u));
                // The four differences stored at base+84, +86, +88 and +90 are the frame halfwords
                // at +2, +4, +6 and +8 minus the halfwords at 4915200 plus 26406, 26408, 26410 and
                // 26412. Each is truncated to 16 bits when written; for example 130 minus 100
                // stores 30 at base+84.
                ctx->SetS32(8, ctx->GetS32(8) - ctx->GetS32(3));
                ctx->SetZ32(5, Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 6u));
                ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 8u));
                // Shifting left then arithmetically right by 16 sign-extends the low halfword, so
                // 0xFFFE becomes -2 and 0x0005 stays 5.
                ctx->SetS32(9, (int)ctx->GetU32(8) << 16);
                ctx->SetZ32(10, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 26408u));
                ctx->SetS32(9, ctx->GetS32(9) >> 16);
                ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 26410u));
                ctx->SetS32(7, ctx->GetS32(6) - ctx->GetS32(7));
                ctx->SetZ32(4, Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 4u));
                ctx->SetS32(2, 12);
                ctx->SetS32(3, ctx->GetS32(5) - ctx->GetS32(3));
                {
                    // This multiplies the signed base+84 difference by 12. LO and HI receive the
                    // low and high halves, but only the low 32 bits reach the register, so a
                    // product beyond 32 bits wraps.
                    long product = (long)ctx->GetS32(9) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)product;
                    ctx->HI = (ulong)(int)(product >> 32);
                    ctx->SetS32(9, (int)product);
                }
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 88u, (ushort)ctx->GetU32(3));
                ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(10));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 90u, (ushort)ctx->GetU32(7));
                ctx->SetS32(2, 4915200);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 84u, (ushort)ctx->GetU32(8));
                ctx->SetS32(3, 4915200);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 86u, (ushort)ctx->GetU32(4));
                ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
                // Register 8 becomes the word at base+24, and the words at its offsets +52 and +56
                // are later added to the scaled differences.
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                ctx->SetS32(6, ctx->GetS32(6) >> 16);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 26388u));
                ctx->SetS32(5, (int)ctx->GetU32(5) << 16);
                ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 26384u));
                ctx->SetS32(4, (int)ctx->GetU32(4) << 16);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 52u));
                ctx->SetS32(5, ctx->GetS32(5) >> 16);
                {
                    // The signed halfword at frame+8 is multiplied by the signed halfword at
                    // 4915200+26384, called H here.
                    long product = (long)ctx->GetS32(6) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)product;
                    ctx->HI = (ulong)(int)(product >> 32);
                    ctx->SetS32(6, (int)product);
                }
                ctx->SetS32(4, ctx->GetS32(4) >> 16);
                // base+96 = word at pointer+52 plus 12 times the base+84 difference; for example,
                // 1000 + 12*30 = 1360.
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(9));
                ctx->SetS32(2, 20);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96u, ctx->GetU32(3));
                {
                    long product = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)product;
                    ctx->HI = (ulong)(int)(product >> 32);
                    ctx->SetS32(4, (int)product);
                }
                {
                    long product = (long)ctx->GetS32(5) * (long)ctx->GetS32(7);
                    ctx->LO = (ulong)(int)product;
                    ctx->HI = (ulong)(int)(product >> 32);
                    ctx->SetS32(5, (int)product);
                }
                ctx->SetFpuBits(1, ctx->GetU32(7));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 10u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 56u));
                ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(0));
                ctx->SetS32(2, ctx->GetS32(2) >> 16);
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                // Register 5 now holds frame6*W + frame8*H + frame10, each halfword taken as
                // signed.
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 100u, ctx->GetU32(3));
                ctx->SetFpuBits(0, ctx->GetU32(5));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                // F[21] = that sum divided by W, in floats, and is the threshold for the scan.
                // With W=100, H=10 and halfwords 3, 4, 25 the sum is 365 and F[21] is 3.65.
                ctx->F[21] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                // A zero array pointer leaves the count at zero without reading memory. Otherwise
                // the count is the word 4 bytes before the array, since adding 4294967292u wraps
                // to a subtraction of 4.
                bool condB = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                if (!condB)
                {
                    ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
                }
                ctx->SetS32(2, ctx->GetS32(16) + 76);
                ctx->SetS32(3, ctx->GetS32(29) + 56);
                ctx->SetS32(4, ctx->GetS32(29) + 60);
                ctx->SetS32(5, ctx->GetS32(29) + 64);
                // frame+80 to +112 keep base+76, frame+56 to +68, base+1112, base+1188 and
                // base+1160, because these addresses are needed after calls that reuse the
                // argument registers.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(2));
                ctx->SetU64(18, ctx->GetU64(20) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(3));
                ctx->SetS32(2, ctx->GetS32(29) + 68);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetU32(4));
                ctx->SetS32(3, ctx->GetS32(16) + 1112);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 108u, ctx->GetU32(5));
                ctx->SetS32(4, ctx->GetS32(16) + 1188);
                ctx->SetS32(5, ctx->GetS32(16) + 1160);
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(22, ctx->GetS32(18) + -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetU32(3));
                ctx->SetS32(23, ctx->GetS32(16) + 1124);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(4));
                ctx->SetS32(30, ctx->GetS32(16) + 1172);
                // When the count is zero or negative, the loop is skipped and register 17, the
                // index, stays 0.
                bool condC = ctx->GetS64(18) <= 0L;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 92u, ctx->GetU32(5));
                if (!condC)
                {
                    ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                    bool doLoop;
                    do
                    {
                        // Each pass reloads the array pointer through register 21 and adds
                        // register 19, a byte offset that grows by 80 per entry.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                        ctx->SetS32(5, 1);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                        ctx->SetS32(4, ctx->GetS32(2) + 76);
                        ctx->SetU64(31, 0x003555D0ul);
                        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        // The entry's first float gets F[23] added when sub_001249A0(entry+76, 1)
                        // returns nonzero. Otherwise it gets F[22] added if the test with 2
                        // passes, and stays unchanged when neither passes.
                        sub_001249A0(ctx, ram);
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[23]);
                        }
                        else
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                            ctx->SetS32(5, 2);
                            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(19));
                            ctx->SetU64(31, 0x003555F0ul);
                            ctx->SetS32(4, ctx->GetS32(4) + 76);
                            sub_001249A0(ctx, ram);
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[22]);
                            }
                        }
                        // The comparison is strict, so an entry whose adjusted value equals F[21]
                        // does not stop the scan. After the loop, register 17 is the first index
                        // above F[21], or the count if no entry is above it.
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[20]);
                        if (ctx->Cop1Condition)
                        {
                            break;
                        }
                        ctx->SetS32(17, ctx->GetS32(17) + 1);
                        ctx->SetU64(2, (ctx->GetS64(17) < ctx->GetS64(20)) ? 1UL : 0UL);
                        doLoop = ctx->GetU64(2) != ctx->GetU64(0);
                        // This step runs on the final pass as well, and the value it leaves is not
                        // read afterward.
                        ctx->SetS32(19, ctx->GetS32(19) + 80);
                    } while (doLoop);
                }
                {
                    // HI takes register 17 modulo the count. The guards give a zero divisor LO of
                    // ±1 and HI equal to the dividend without a C# exception, and keep
                    // int.MinValue / -1 from throwing OverflowException.
                    int numA = ctx->GetS32(17);
                    int denA = ctx->GetS32(18);
                    if (denA == 0) { ctx->LO = (ulong)(numA < 0 ? 1 : -1); ctx->HI = (ulong)numA; }
                    else if (numA == int.MinValue && denA == -1) { ctx->LO = unchecked((ulong)(long)int.MinValue); ctx->HI = 0UL; }
                    else { ctx->LO = (ulong)(numA / denA); ctx->HI = (ulong)(numA % denA); }
                }
                // (index + count - 1) modulo count is the previous index with wraparound. With a
                // count of 4: index 0 gives current 0 and previous 3, index 4 gives 0 and 3, and
                // index 2 gives 2 and 1.
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(22));
                // This runs only for a zero count. Both divisions have already produced defined
                // values through the zero-divisor branch.
                if (ctx->GetU64(18) == ctx->GetU64(0))
                {
                    RuntimeDispatcher.Break(ctx, ram, 7u);
                }
                ctx->SetS32(6, 80);
                ctx->SetU64(4, ctx->HI);
                {
                    int numA = ctx->GetS32(2);
                    int denA = ctx->GetS32(18);
                    if (denA == 0) { ctx->LO = (ulong)(numA < 0 ? 1 : -1); ctx->HI = (ulong)numA; }
                    else if (numA == int.MinValue && denA == -1) { ctx->LO = unchecked((ulong)(long)int.MinValue); ctx->HI = 0UL; }
                    else { ctx->LO = (ulong)(numA / denA); ctx->HI = (ulong)(numA % denA); }
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                ctx->SetU64(3, ctx->HI);
                // frame+48 receives the previous index and frame+52 the current one.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1200u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
                {
                    long product = (long)ctx->GetS32(3) * (long)ctx->GetS32(6);
                    ctx->LO = (ulong)(int)product;
                    ctx->HI = (ulong)(int)(product >> 32);
                    ctx->SetS32(3, (int)product);
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(4)) ? 1UL : 0UL);
                // After the XOR, register 2 is 1 exactly when the word at base+80 is not less than
                // the word at base+1200, and that case runs the block below.
                ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
                bool condD = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(17, ctx->GetS32(5) + ctx->GetS32(3));
                if (!condD)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84u));
                    ctx->SetU64(31, 0x00355678ul);
                    ctx->SetS32(4, ctx->GetS32(29) + 32);
                    // This calls sub_001E3138 with frame+32 and base+80 as arguments. Next, the
                    // word at 5439488-27376 (4294939920u wraps to that subtraction) is added to
                    // frame+32, and a second call passes frame+16 and frame+32.
                    sub_001E3138(ctx, ram);
                    ctx->SetS32(3, 5439488);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294939920u));
                    ctx->SetS32(4, ctx->GetS32(29) + 16);
                    ctx->SetS32(5, ctx->GetS32(29) + 32);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(6));
                    ctx->SetU64(31, 0x00355698ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
                    sub_001E3138(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 100u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1200u, ctx->GetU32(2));
                    // base+1140 copies the word at base+100, and base+1136 takes the word that
                    // value points to plus 16.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1140u, ctx->GetU32(3));
                    ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 2u));
                    ctx->SetZ32(7, Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 4u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
                    ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
                    // sub_00355EB8 and then sub_00355C90 both receive the base and the signed
                    // halfwords at frame+0, +2 and +4. These are reloaded before the second call
                    // in case the first changed registers 4 to 7.
                    ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                    ctx->SetS32(7, (int)ctx->GetU32(7) << 16);
                    ctx->SetS32(6, ctx->GetS32(6) >> 16);
                    ctx->SetS32(7, ctx->GetS32(7) >> 16);
                    ctx->SetU64(31, 0x003556D4ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1136u, ctx->GetU32(2));
                    sub_00355EB8(ctx, ram);
                    ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 2u));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetZ32(7, Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 4u));
                    ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
                    ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                    ctx->SetS32(7, (int)ctx->GetU32(7) << 16);
                    ctx->SetS32(6, ctx->GetS32(6) >> 16);
                    ctx->SetU64(31, 0x003556F8ul);
                    ctx->SetS32(7, ctx->GetS32(7) >> 16);
                    sub_00355C90(ctx, ram);
                }
                ctx->SetS32(4, ctx->GetS32(17) + 76);
                ctx->SetU64(31, 0x00355704ul);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                // A test on the current entry+76 with argument 0 selects which flag path runs.
                sub_001249A0(ctx, ram);
                bool condE = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 4 becomes base+76, read from frame+80, as the first argument of either
                // follow-up test, with 3 or 4.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                bool flagsChanged;
                if (!condE)
                {
                    ctx->SetU64(31, 0x00355714ul);
                    ctx->SetS32(5, 3);
                    sub_001249A0(ctx, ram);
                    flagsChanged = ctx->GetU64(2) == ctx->GetU64(0);
                    if (flagsChanged)
                    {
                        ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 2u));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetZ32(7, Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 4u));
                        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
                        ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                        ctx->SetS32(7, (int)ctx->GetU32(7) << 16);
                        ctx->SetS32(6, ctx->GetS32(6) >> 16);
                        ctx->SetU64(31, 0x00355740ul);
                        ctx->SetS32(7, ctx->GetS32(7) >> 16);
                        sub_00355C90(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u));
                        ctx->SetS32(3, -17);
                        // OR 8 then AND -17, which is ~16, sets bit 3 and clears bit 4 of the word
                        // at base+76; for example 0x10 becomes 0x08.
                        ctx->SetU64(2, ctx->GetU64(2) | 8ul);
                        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                    }
                }
                else
                {
                    ctx->SetU64(31, 0x0035575Cul);
                    ctx->SetS32(5, 4);
                    sub_001249A0(ctx, ram);
                    flagsChanged = ctx->GetU64(2) == ctx->GetU64(0);
                    if (flagsChanged)
                    {
                        ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 2u));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetZ32(7, Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 4u));
                        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
                        ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                        ctx->SetS32(7, (int)ctx->GetU32(7) << 16);
                        ctx->SetS32(6, ctx->GetS32(6) >> 16);
                        ctx->SetU64(31, 0x00355788ul);
                        ctx->SetS32(7, ctx->GetS32(7) >> 16);
                        sub_00355EB8(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u));
                        ctx->SetS32(3, -9);
                        // This mirrors the other path: AND -9, which is ~8, clears bit 3 and OR 16
                        // sets bit 4, so 0x08 becomes 0x10.
                        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                        ctx->SetU64(2, ctx->GetU64(2) | 16ul);
                    }
                }
                // The flag word is written back only when the follow-up test returned zero, and
                // otherwise base+76 is left unchanged.
                if (flagsChanged)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76u, ctx->GetU32(2));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1096u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1100u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
                // t = (word at base+80 minus word at base+1096) / (word at base+1100 minus word at
                // base+1096). A span of zero or less skips the block and keeps base+1104 and
                // base+1108 as they were; for example 100, 300 and 150 give t = 0.25.
                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
                bool zeroCond = ctx->GetS64(3) <= 0L;
                ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(2));
                if (!zeroCond)
                {
                    ctx->SetFpuBits(1, (uint)ctx->GetS32(4));
                    ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, (uint)ctx->GetS32(3));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    ctx->SetFpuBits(12, ctx->GetU32(0));
                    ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[12], ctx->F[1]);
                    bool condF = !ctx->Cop1Condition;
                    ctx->SetFpuBits(20, ctx->GetFpuBits(1));
                    if (!condF)
                    {
                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        ctx->F[20] = Ps2Float.Min(ctx->F[20], ctx->F[0]);
                    }
                    else
                    {
                        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
                    }
                    // The constant is built from its upper bits and then OR'd with its low bits.
                    // F[12] = F[20] times that constant is passed to sub_0035D7F0, whose result is
                    // read from F[0].
                    ctx->SetS32(1, 1078525952);
                    ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                    ctx->SetFpuBits(21, ctx->GetU32(1));
                    ctx->SetU64(31, 0x0035580Cul);
                    ctx->F[12] = Ps2Float.Mul(ctx->F[20], ctx->F[21]);
                    sub_0035D7F0(ctx, ram);
                    ctx->SetS32(1, 1070137344);
                    ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    ctx->SetS32(1, 1056964608);
                    ctx->SetFpuBits(2, ctx->GetU32(1));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[2]);
                    ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                    bool condG = !ctx->Cop1Condition;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1104u, ctx->GetFpuBits(1));
                    if (!condG)
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1092u));
                        ctx->SetS32(1, 1015939072);
                        ctx->SetU64(1, ctx->GetU64(1) | 64054ul);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    }
                    else
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1092u));
                        ctx->SetS32(1, 1015939072);
                        ctx->SetU64(1, ctx->GetU64(1) | 64054ul);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[21]);
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1108u, ctx->GetFpuBits(0));
                }
                // This repeats the same calculation with base+1144, +1148 and +1184, and writes
                // base+1152 and base+1156.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1144u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1148u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
                bool zeroCondB = ctx->GetS64(3) <= 0L;
                ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(2));
                if (!zeroCondB)
                {
                    ctx->SetFpuBits(1, (uint)ctx->GetS32(4));
                    ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, (uint)ctx->GetS32(3));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    ctx->SetFpuBits(12, ctx->GetU32(0));
                    ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[12], ctx->F[1]);
                    bool condF = !ctx->Cop1Condition;
                    ctx->SetFpuBits(20, ctx->GetFpuBits(1));
                    if (!condF)
                    {
                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        ctx->F[20] = Ps2Float.Min(ctx->F[20], ctx->F[0]);
                    }
                    else
                    {
                        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
                    }
                    ctx->SetS32(1, 1078525952);
                    ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                    ctx->SetFpuBits(21, ctx->GetU32(1));
                    ctx->SetU64(31, 0x003558DCul);
                    ctx->F[12] = Ps2Float.Mul(ctx->F[20], ctx->F[21]);
                    sub_0035D7F0(ctx, ram);
                    ctx->SetS32(1, 1070137344);
                    ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    ctx->SetS32(1, 1056964608);
                    ctx->SetFpuBits(2, ctx->GetU32(1));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[2]);
                    ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                    bool condG = !ctx->Cop1Condition;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1152u, ctx->GetFpuBits(1));
                    if (!condG)
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1184u));
                        ctx->SetS32(1, 1015939072);
                        ctx->SetU64(1, ctx->GetU64(1) | 64054ul);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    }
                    else
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1184u));
                        ctx->SetS32(1, 1015939072);
                        ctx->SetU64(1, ctx->GetU64(1) | 64054ul);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[21]);
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1156u, ctx->GetFpuBits(0));
                }
                ctx->SetS32(5, 5308416);
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(22, ctx->GetU32(1));
                ctx->SetS32(1, 1120403456);
                ctx->SetFpuBits(21, ctx->GetU32(1));
                ctx->SetU64(31, 0x00355958ul);
                // Both sub_001E4380 and sub_001E4378 receive the word at 5308416-22880. It is
                // reloaded before the second call because register 4 is not kept across calls.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294944416u));
                sub_001E4380(ctx, ram);
                ctx->SetS32(1, 1112014848);
                ctx->SetFpuBits(25, ctx->GetU32(1));
                ctx->SetFpuBits(20, ctx->GetU32(2));
                ctx->F[20] = Ps2Float.CvtSW((int)ctx->GetFpuBits(20));
                ctx->SetS32(2, 5308416);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416u));
                ctx->SetU64(31, 0x0035597Cul);
                ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[22]);
                sub_001E4378(ctx, ram);
                ctx->SetFpuBits(0, ctx->GetU32(2));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                ctx->SetS32(1, 1056964608);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100u));
                ctx->F[23] = Ps2Float.Mul(ctx->F[20], ctx->F[1]);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[22]);
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1108u));
                ctx->SetU64(31, 0x003559ACul);
                ctx->F[20] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                // sub_003E93E0 is called with the base+1108 value and the addresses frame+56 and
                // +60, and then again with the base+1104 value and frame+64 and +68. The four
                // words read next come from those slots.
                sub_003E93E0(ctx, ram);
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1104u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 108u));
                ctx->SetU64(31, 0x003559BCul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
                sub_003E93E0(ctx, ram);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[21]);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 260u));
                // x = [64]*[60]*F[21] + F[23], y = [64]*[56]*F[21] + F[20] and z = [68]*F[25],
                // stored at base+1112, +1116 and +1120.
                ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[25]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[23]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[20]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1120u, ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1112u, ctx->GetFpuBits(0));
                bool condH = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1116u, ctx->GetFpuBits(1));
                // When the word at base+260 is nonzero, z gets the float at that pointer+20 added.
                if (!condH)
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                    ctx->F[0] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1120u, ctx->GetFpuBits(0));
                }
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1112u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1188u));
                // base+1188 to +1196 are added to base+1112 to +1120, one component at a time.
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1112u, ctx->GetFpuBits(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetFpuBits(0));
                ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
                // The negated sums go to frame+16, +20 and +24.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetFpuBits(1));
                ctx->F[1] = Ps2Float.Neg(ctx->F[1]);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1112u));
                ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0));
                // The left/right load pair gathers the 8 bytes at frame+16 to +23 into register 5,
                // and the store pair writes them to base+1124 to +1131 whatever their alignment.
                // The third float is copied to base+1132 through register 2.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 23u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 16u);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 1131u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 1124u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1132u, ctx->GetU32(2));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1124u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 8u));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                // This is the length of the vector at base+1124, reached through register 23.
                ctx->F[2] = Ps2Float.Sqrt(ctx->F[2]);
                ctx->SetFpuBits(24, ctx->GetU32(0));
                // A zero-length vector is left as it is, which avoids a division by zero.
                // Otherwise each component is multiplied by F[22] divided by the length, so
                // (3,0,4) has length 5 and every component is scaled by F[22]/5.
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[2], ctx->F[24]);
                bool condI = ctx->Cop1Condition;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100u));
                if (!condI)
                {
                    ctx->F[2] = Ps2Float.Div(ctx->F[22], ctx->F[2]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[2]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1124u, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 8u));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 4u, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 8u, ctx->GetFpuBits(0));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100u));
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
                ctx->SetU64(31, 0x00355AF4ul);
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1156u));
                // The second pair of calls uses the base+1156 and base+1152 values and overwrites
                // frame+56 to +68.
                sub_003E93E0(ctx, ram);
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1152u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 108u));
                ctx->SetU64(31, 0x00355B04ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
                sub_003E93E0(ctx, ram);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[21]);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 260u));
                ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[25]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[23]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[20]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1168u, ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1160u, ctx->GetFpuBits(0));
                bool condJ = ctx->GetU64(2) == ctx->GetU64(0);
                // Using the same formulas and the same base+260 offset, the second vector lands in
                // base+1160 to +1168 before base+1188 to +1196 is added to it.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1164u, ctx->GetFpuBits(1));
                if (!condJ)
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                    ctx->F[0] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1168u, ctx->GetFpuBits(0));
                }
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1160u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1188u));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1160u, ctx->GetFpuBits(0));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 92u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
                ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(1));
                ctx->F[1] = Ps2Float.Neg(ctx->F[1]);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1160u));
                ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 23u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 16u);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                // The negated second vector is copied to base+1172 to +1180, this time through
                // register 3.
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 1179u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 1172u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1180u, ctx->GetU32(4));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1172u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4u));
                ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 8u));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                ctx->F[2] = Ps2Float.Sqrt(ctx->F[2]);
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[2], ctx->F[24]);
                bool condK = ctx->Cop1Condition;
                ctx->SetS32(2, 4849664);
                if (!condK)
                {
                    ctx->F[2] = Ps2Float.Div(ctx->F[22], ctx->F[2]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[2]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1172u, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4u));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 8u));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 4u, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 8u, ctx->GetFpuBits(0));
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1800u));
                // This follows a chain of pointers: the word at 4849664+1800, then the word at its
                // +32. A nonzero result gets 1 stored at itself plus 163864 plus 11256. Here
                // 131072 | 32792 equals 163864 because their bits do not overlap.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 32u));
                bool condL = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, 131072);
                if (!condL)
                {
                    ctx->SetS32(3, 1);
                    ctx->SetU64(2, ctx->GetU64(2) | 32792ul);
                    ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 11256u, ctx->GetU32(3));
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        }
        // These restores read the same offsets the prologue wrote, and they must happen before
        // register 29 is moved back.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetFpuBits(25, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 328u));
        ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 320u));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 312u));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 296u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 288u));
        // Releases the frame only after the last read from it.
        ctx->SetS32(29, ctx->GetS32(29) + 336);
        // Control returns through the restored register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
