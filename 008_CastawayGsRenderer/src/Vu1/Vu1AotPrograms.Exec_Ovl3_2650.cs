/*
 * Runs one vector-unit routine over a series of two-quadword records, working on Vu1State's float
 * and integer registers through local copies and reading the records straight out of its data
 * memory. Each pass multiplies vf5 by the vf20–vf23 matrix and clip-tests the result. A record
 * that fails the test has vi3 written into its output slots; one that passes goes through
 * Sub_Ovl3_1C90 and Sub_Ovl3_1F48 with values built from vu.P. Locals are written back with Store
 * before every helper call or kick and re-read with Reload after it. Cycles are counted in timeout
 * against a 0x10000 budget; reaching it makes Suspend save the state and return early, otherwise
 * the routine kicks the packet, runs Sub_Base0_0380 and sets Tpc.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.GsRenderer.Vu1;

internal static partial class Vu1AotPrograms
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Exec_Ovl3_2650(Vu1State vu)
    {
        // Base reference for the raw 16-byte loads below; a quadword index n maps to byte offset n
        // << 4, so index 3 is read at byte 48.
        ref byte vuDat = ref MemoryMarshal.GetArrayDataReference(vu.DataMem);

        // Registers are cached in locals for the whole run; they only reach vu again through
        // Store, Suspend or the final write-back.
        var ACC = vu.ACC;
        // Cycle count for this run; every exit adds it to TotalInstructionsExecuted, and 0x10000
        // is the budget checked after each helper call.
        var timeout = 0;
        var vf0 = vu.VF[0];
        var vf5 = vu.VF[5];
        var vf7 = vu.VF[7];
        var vf8 = vu.VF[8];
        var vf9 = vu.VF[9];
        var vf13 = vu.VF[13];
        var vf14 = vu.VF[14];
        var vf15 = vu.VF[15];
        var vf16 = vu.VF[16];
        var vf18 = vu.VF[18];
        var vf19 = vu.VF[19];
        var vf20 = vu.VF[20];
        var vf21 = vu.VF[21];
        var vf22 = vu.VF[22];
        var vf23 = vu.VF[23];
        var vf30 = vu.VF[30];
        var vf31 = vu.VF[31];

        var vi2 = vu.VI[2];
        var vi3 = vu.VI[3];
        var vi4 = vu.VI[4];
        var vi5 = vu.VI[5];
        var vi10 = vu.VI[10];
        var vi11 = vu.VI[11];
        var vi13 = vu.VI[13];
        var vi14 = vu.VI[14];
        var vi15 = vu.VI[15];

        Vector128<float> tmp;

        // The program is entered in the middle of its loop, at the scaling step.
        var firstPass = true;
        while (true)
        {
            // Skipped on the first pass only, so the first iteration starts from the vu.P, vf15
            // and vf16 values already in the registers.
            if (!firstPass)
            {
                // vi13 counts the remaining records; the loop goes on while it stays positive as a
                // signed 16-bit value.
                vi13--;
                // Each record spans two quadwords: vf5 comes from vi4, and vi14 and vf18 come from
                // vi4 + 1. Both indices wrap to 0–1023, so vi4 = 1023 reads quadwords 1023 and 0.
                // The vi4 += 2 further down moves on to the next record.
                vf5 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vuDat, (vi4 & 1023) << 4));
                vi14 = vu.LoadInt16(((short)vi4 + 1) & 1023, 4u);
                vf18 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vuDat, (((short)vi4 + 1) & 1023) << 4));
                // vf30 is reloaded from a fixed byte offset on each pass, and its xyz is added to
                // vf5 below.
                vf30 = Unsafe.As<byte, Vector128<float>>(ref Unsafe.Add(ref vuDat, 15024));

                // ADDw.x VF16, VF00, VF05w
                vf16 = Merge(vf16, TryFlush(vf0 + Splat(vf5, 3), out tmp) ? tmp : Ps2Float.VecAdd(vf0, Splat(vf5, 3), 8u), 1);
                // SUB VF09, VF09, VF09
                vf9 = TryFlush(vf9 - vf9, out tmp) ? tmp : Ps2Float.VecSub(vf9, vf9);
                // ADDw.zw VF09, VF09, VF00w
                vf9 = Merge(vf9, TryFlush(vf9 + Splat(vf0, 3), out tmp) ? tmp : Ps2Float.VecAdd(vf9, Splat(vf0, 3), 3u), 12);
                // ADDx.w VF05, VF00, VF18x
                vf5 = Merge(vf5, TryFlush(vf0 + Splat(vf18, 0), out tmp) ? tmp : Ps2Float.VecAdd(vf0, Splat(vf18, 0), 1u), 8);
                // SUBw.w VF05, VF05, VF00w
                vf5 = Merge(vf5, TryFlush(vf5 - Splat(vf0, 3), out tmp) ? tmp : Ps2Float.VecSub(vf5, Splat(vf0, 3), 1u), 8);
                // SUB VF08, VF08, VF08
                vf8 = TryFlush(vf8 - vf8, out tmp) ? tmp : Ps2Float.VecSub(vf8, vf8);
                vi4 += 2;
                // ADD.xyz VF05, VF30, VF05
                vf5 = Merge(vf5, TryFlush(vf30 + vf5, out tmp) ? tmp : Ps2Float.VecAdd(vf30, vf5, 14u), 7);
                // MULAx ACC, VF20, VF05x
                ACC = TryFlush(vf20 * Splat(vf5, 0), out tmp) ? tmp : Ps2Float.VecMul(vf20, Splat(vf5, 0));
                // MADDAy ACC, VF21, VF05y
                ACC = TryFlushProductSum(ACC, vf21, Splat(vf5, 1), false, out tmp) ? tmp : Ps2Float.VecMadd(ACC, vf21, Splat(vf5, 1));
                // MADDAz ACC, VF22, VF05z
                ACC = TryFlushProductSum(ACC, vf22, Splat(vf5, 2), false, out tmp) ? tmp : Ps2Float.VecMadd(ACC, vf22, Splat(vf5, 2));
                // MADDw VF07, VF23, VF00w
                vf7 = TryFlushProductSum(ACC, vf23, Splat(vf0, 3), false, out tmp) ? tmp : Ps2Float.VecMadd(ACC, vf23, Splat(vf0, 3));

                vu.I = BitConverter.UInt32BitsToSingle(0x3EAAA64Cu);
                // MULi.xy VF07, VF07, I
                vf7 = Merge(vf7, TryFlush(vf7 * Vector128.Create(vu.I), out tmp) ? tmp : Ps2Float.VecMul(vf7, Vector128.Create(vu.I), 12u), 3);

                // Clip-tests vf7 with itself as both operands; vi11 keeps only the low six bits of
                // ClipFlags, and any set bit sends the record down the rejected path.
                vu.ExecClip(vf7, vf7);
                vi11 = 63;
                vi10 = (ushort)(vu.ClipFlags & 0xFFFu);
                vi11 &= vi10;
                timeout += 32;

                if (vi11 != 0)
                {
                    // Rejected record: vi3 is written to four slots three quadwords apart,
                    // starting at vi2 + 2. vi2 then steps by 12 to the next output group, the same
                    // stride the accepted path uses.
                    vu.StoreInt16(((short)vi2 + 2) & 1023, vi3, 1u);
                    vu.StoreInt16(((short)vi2 + 5) & 1023, vi3, 1u);
                    vu.StoreInt16(((short)vi2 + 8) & 1023, vi3, 1u);
                    vu.StoreInt16(((short)vi2 + 11) & 1023, vi3, 1u);
                    vi2 += 12;
                    timeout += 7;
                    // With records left and budget remaining, continue goes back to the top block
                    // and skips the scale step and the helper calls; with no records left, break
                    // goes on to the kick.
                    if ((short)vi13 > 0)
                    {
                        if (timeout < 0x00010000) continue;
                        Suspend();
                        return;
                    }
                    timeout += 2;
                    break;
                }

                // vu.P takes the sine of vf5.w, which was computed above as vf0.w + vf18.x −
                // vf0.w; vi15 reaches VI[15] through Store before the call.
                vu.P = vu.PendingP = MathF.Sin(vf5.GetElement(3));
                vi15 = 1219;
                vu.P = vu.PendingP;
                timeout += 2;

                // Helpers work on vu's register arrays. The locals are therefore stored before
                // each call and reloaded after it, including registers Store never writes, so any
                // change the callee made is picked up.
                Store();
                Sub_Ovl3_1C90(vu, ref timeout, ref ACC, true);
                Reload();

                if (timeout >= 0x00010000)
                {
                    Suspend();
                    return;
                }

                // The rotating shuffle puts vf0.x into lane w of vf30; lane x of vf15 takes vu.P
                // as the helper left it.
                vf30 = Merge(vf30, Vector128.Shuffle(vf0, Vector128.Create(1, 2, 3, 0)), 8);
                vf15 = Merge(vf15, Vector128.Create(vu.P), 1);
                // ADDw.x VF31, VF00, VF00w
                vf31 = Merge(vf31, TryFlush(vf0 + Splat(vf0, 3), out tmp) ? tmp : Ps2Float.VecAdd(vf0, Splat(vf0, 3), 8u), 1);
                // MUL.x VF30, VF15, VF15
                vf30 = Merge(vf30, TryFlush(vf15 * vf15, out tmp) ? tmp : Ps2Float.VecMul(vf15, vf15, 8u), 1);
                // SUB.x VF30, VF31, VF30
                vf30 = Merge(vf30, TryFlush(vf31 - vf30, out tmp) ? tmp : Ps2Float.VecSub(vf31, vf30, 8u), 1);
                // P becomes the square root of (vf0.x + vf0.w) minus vf15.x squared, and it feeds
                // vf15.y at the scale step.
                vu.P = vu.PendingP = Ps2Float.Sqrt(vf30.GetElement(0));
                vu.P = vu.PendingP;
                timeout += 7;
            }
            firstPass = false;

            // On the first pass vf15.y takes the incoming vu.P instead.
            vf15 = Merge(vf15, Vector128.Create(vu.P), 2);
            timeout += 3;

            // A nonzero vi14 from the record subtracts vf15.xy from vf0.xy; with vf0.xy at zero,
            // (s, c) becomes (−s, −c).
            if (vi14 != 0)
            {
                // SUB.xy VF15, VF00, VF15
                vf15 = Merge(vf15, TryFlush(vf0 - vf15, out tmp) ? tmp : Ps2Float.VecSub(vf0, vf15, 12u), 3);
                timeout++;
            }
            // MULy.x VF30, VF16, VF15y
            vf30 = Merge(vf30, TryFlush(vf16 * Splat(vf15, 1), out tmp) ? tmp : Ps2Float.VecMul(vf16, Splat(vf15, 1), 8u), 1);
            // MULx.y VF30, VF16, VF15x
            vf30 = Merge(vf30, TryFlush(vf16 * Splat(vf15, 0), out tmp) ? tmp : Ps2Float.VecMul(vf16, Splat(vf15, 0), 4u), 2);
            // MULAx.xyz ACC, VF13, VF30x
            ACC = Merge(ACC, TryFlush(vf13 * Splat(vf30, 0), out tmp) ? tmp : Ps2Float.VecMul(vf13, Splat(vf30, 0), 14u), 7);
            // MADDy.xyz VF18, VF14, VF30y
            vf18 = Merge(vf18, TryFlushProductSum(ACC, vf14, Splat(vf30, 1), false, out tmp) ? tmp : Ps2Float.VecMadd(ACC, vf14, Splat(vf30, 1), 14u), 7);
            // MUL.xy VF31, VF16, VF15
            vf31 = Merge(vf31, TryFlush(vf16 * vf15, out tmp) ? tmp : Ps2Float.VecMul(vf16, vf15, 12u), 3);
            // MULAx.xyz ACC, VF13, VF31x
            ACC = Merge(ACC, TryFlush(vf13 * Splat(vf31, 0), out tmp) ? tmp : Ps2Float.VecMul(vf13, Splat(vf31, 0), 14u), 7);
            // MSUBy.xyz VF19, VF14, VF31y
            vf19 = Merge(vf19, TryFlushProductSum(ACC, vf14, Splat(vf31, 1), true, out tmp) ? tmp : Ps2Float.VecMsub(ACC, vf14, Splat(vf31, 1), 14u), 7);
            // With vf15 = (s, c) and vf16.x = r, the steps above give vf30.xy = (r·c, r·s), so
            // vf18.xyz = r·c·vf13 + r·s·vf14. They also give vf31.xy = (r·s, vf16.y·c), so
            // vf19.xyz = r·s·vf13 − vf16.y·c·vf14.
            vi15 = 1239;
            timeout += 9;

            Store();
            Sub_Ovl3_1F48(vu, ref timeout, ref ACC, true);
            Reload();

            if (timeout >= 0x00010000)
            {
                Suspend();
                return;
            }

            // The remaining-count test is taken before vi2 moves to the next output group, and the
            // budget is checked only when another pass follows.
            var more = (short)vi13 > 0;
            vi2 += 12;
            timeout += 2;
            if (!more) break;
            if (timeout >= 0x00010000)
            {
                Suspend();
                return;
            }
        }

        // The address form is given vi5 directly; the other form is given only the register
        // number, so the locals are stored before it and reloaded after.
        if (vu.XgKickUsesOnlyPacketData)
        {
            vu.ExecXgKickAddress(vi5);
        }
        else
        {
            Store();
            vu.ExecXgKick(5);
            Reload();
        }
        vi15 = 1245;
        timeout += 4;

        Store();
        Sub_Base0_0380(vu, ref timeout, ref ACC, true);
        Reload();

        if (timeout >= 0x00010000)
        {
            Suspend();
            return;
        }

        // Normal finish: ACC and the cycle count go back to vu, Tpc gets a fixed value and Store
        // writes the locals. Suspend does the same except for Tpc.
        timeout += 2;
        vu.ACC = ACC;
        vu.Tpc = 9976;
        vu.TotalInstructionsExecuted += timeout;
        Store();

        void Store()
        {
            // Writes back only the registers this routine changes; vf0, vf13, vf14, vf20–vf23, vi3
            // and vi5 are only read here.
            vu.VF[5] = vf5;
            vu.VF[7] = vf7;
            vu.VF[8] = vf8;
            vu.VF[9] = vf9;
            vu.VF[15] = vf15;
            vu.VF[16] = vf16;
            vu.VF[18] = vf18;
            vu.VF[19] = vf19;
            vu.VF[30] = vf30;
            vu.VF[31] = vf31;
            vu.VI[2] = vi2;
            vu.VI[4] = vi4;
            vu.VI[10] = vi10;
            vu.VI[11] = vi11;
            vu.VI[13] = vi13;
            vu.VI[14] = vi14;
            vu.VI[15] = vi15;
        }

        void Reload()
        {
            vf0 = vu.VF[0];
            vf5 = vu.VF[5];
            vf7 = vu.VF[7];
            vf8 = vu.VF[8];
            vf9 = vu.VF[9];
            vf13 = vu.VF[13];
            vf14 = vu.VF[14];
            vf15 = vu.VF[15];
            vf16 = vu.VF[16];
            vf18 = vu.VF[18];
            vf19 = vu.VF[19];
            vf20 = vu.VF[20];
            vf21 = vu.VF[21];
            vf22 = vu.VF[22];
            vf23 = vu.VF[23];
            vf30 = vu.VF[30];
            vf31 = vu.VF[31];
            vi2 = vu.VI[2];
            vi3 = vu.VI[3];
            vi4 = vu.VI[4];
            vi5 = vu.VI[5];
            vi10 = vu.VI[10];
            vi11 = vu.VI[11];
            vi13 = vu.VI[13];
            vi14 = vu.VI[14];
            vi15 = vu.VI[15];
        }

        // Cycle budget used up: hand the state back so execution can resume later.
        void Suspend()
        {
            vu.ACC = ACC;
            vu.TotalInstructionsExecuted += timeout;
            Store();
        }

        // Broadcasts one lane to all four, e.g. lane 3 of (a, b, c, d) gives (d, d, d, d).
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        static Vector128<float> Splat(Vector128<float> value, int lane) =>
            Vector128.Shuffle(value, Vector128.Create(lane));

        // Bit i of lanes takes lane i from src, so 7 replaces x, y and z and keeps dest.w. The
        // Ps2Float fallbacks in this file take their mask with x as bit 3 down to w as bit 0, so
        // 8u pairs with lane 1 and 14u with 7.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        static Vector128<float> Merge(Vector128<float> dest, Vector128<float> src, byte lanes) =>
            Sse41.IsSupported
                ? Sse41.Blend(dest, src, lanes)
                : Vector128.ConditionalSelect(
                    Vector128.AsSingle(Vector128.Create(
                        (lanes & 1) != 0 ? -1 : 0,
                        (lanes & 2) != 0 ? -1 : 0,
                        (lanes & 4) != 0 ? -1 : 0,
                        (lanes & 8) != 0 ? -1 : 0)),
                    src,
                    dest);

        // Fast path: succeeds unless a lane overflowed to the maximum exponent;
        // denormal lanes are flushed to a signed zero.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        static bool TryFlush(Vector128<float> value, out Vector128<float> result)
        {
            // An all-ones exponent sends the caller to the Ps2Float routine instead. A zero
            // exponent clears every bit but the sign, so 0x80000001 becomes 0x80000000.
            var bits = Vector128.AsUInt32(value);
            var exponent = bits & Vector128.Create(0x7F800000u);
            if (Vector128.ExtractMostSignificantBits(Vector128.Equals(exponent, Vector128.Create(0x7F800000u))) != 0u)
            {
                result = default;
                return false;
            }
            result = Vector128.AsSingle(Vector128.AndNot(bits, Vector128.Equals(exponent, Vector128<uint>.Zero) & Vector128.Create(0x7FFFFFFFu)));
            return true;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        static bool TryFlushProductSum(Vector128<float> acc, Vector128<float> left, Vector128<float> right, bool subtract, out Vector128<float> result)
        {
            // The product and the sum are checked separately, so an overflowing product alone
            // sends the whole step to VecMadd or VecMsub.
            if (!TryFlush(left * right, out var product))
            {
                result = default;
                return false;
            }
            return TryFlush(subtract ? acc - product : acc + product, out result);
        }
    }
}
