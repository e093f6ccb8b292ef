/*
 * Works on the object whose pointer arrives in register 4, using the registers in CpuContext and
 * byte offsets into ram, with register 29 as the stack pointer and register 31 as the return
 * address. It returns early unless a global word is zero, the object's word at +1828 differs from
 * a global word, and sub_00348D30 returns zero. On that path it advances a float accumulator at
 * +1860 and blends two floats picked by the index words at +1864 and +1868. It then fills stack
 * buffers and passes them in order to sub_003DB680, sub_003DB740, sub_003DBDE0, two indirect calls
 * and sub_00453E38. Every path that runs the body restores the saved registers and reports the
 * return to RuntimeDispatcher.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
    public static void sub_00321358(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports this entry as handled, the whole body is skipped, including
        // the stack adjustment and OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x321358, ctx, ram)) return;
        // Reserves a 544-byte frame, which is released at the end. The saved-register slots at 432
        // to 536 all lie inside it.
        ctx->SetS32(29, ctx->GetS32(29) + -544);
        ctx->SetS32(2, 5308416);
        // Registers 16 to 20 are saved as full 128-bit values because their upper halves must also
        // survive. Register 31 and float registers 20 and 21 are saved as well, since later calls
        // and this body overwrite them.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 512, ctx->GetVec(16));
        ctx->SetS32(3, ctx->GetS32(2) + 19760);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 480, ctx->GetVec(18));
        // Adding register 0, which reads as zero, is a plain move. The arguments in registers 6, 4
        // and 5 go to 16, 18 and 19 so they survive the calls.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 464, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 496, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 448, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 432, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 536, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 528, ctx->GetFpuBits(20));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 900));
        // Any nonzero word at the global address skips straight to the epilogue.
        bool b0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        if (!b0)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 372));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1828));
            // Work continues only when the two words differ.
            if (!(ctx->GetU64(3) == ctx->GetU64(2)))
            {
                // Each call first sets register 31 to the address where control resumes, which the
                // callee hands to OnReturn.
                ctx->SetU64(31, 0x3213B0UL);
                sub_00348D30(ctx, ram);
                // Only a zero result in register 2 lets the body run.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    // Copies three floats from a global table to sp+0..8. It then copies 64 bytes
                    // from the object at +272, in four 16-byte moves, to sp+16..79.
                    ctx->SetS32(2, 5373952);
                    ctx->SetVec(5, Ps2Memory.Read128(ctx, ram, ctx->GetU32(18) + 272));
                    ctx->SetS32(3, ctx->GetS32(2) + 21344);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 21344));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                    ctx->SetS32(4, ctx->GetS32(18) + 272);
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
                    ctx->SetS32(6, 4849664);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
                    ctx->SetS32(20, ctx->GetS32(29) + 64);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0));
                    ctx->SetS32(7, ctx->GetS32(29) + 80);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(2));
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(5));
                    // The added constant is 2^32 - 572, so with 32-bit wraparound this reads the
                    // word 572 bytes below the address in register 6.
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4294966724));
                    ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 16));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1860));
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(2));
                    // Adds the step read through register 6 to the accumulator at +1860 and stores
                    // the sum back.
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                    ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 32));
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(2));
                    ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 48));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1860, ctx->GetFpuBits(0));
                    bool b1 = !(ctx->GetU64(16) == ctx->GetU64(0));
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(3));
                    // When the argument copied into register 16 was zero, the accumulator is reset
                    // to zero. The three words at sp+80 become zero followed by the float constant
                    // twice, and those 12 bytes are copied over sp+0..11.
                    if (!b1)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU32(0));
                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1860, ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8, ctx->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4, ctx->GetFpuBits(0));
                        // The left/right load pair reads 8 bytes from sp+80 without needing
                        // alignment, and the store pair writes them to sp+0. The word read from
                        // sp+88 completes the 12-byte copy.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 87);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 80);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(3));
                    }
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1860));
                    ctx->SetS32(2, 5111808);
                    // The upper half is set first, then the OR fills the low 16 bits to complete a
                    // 32-bit float bit pattern.
                    ctx->SetS32(1, 1053556736);
                    ctx->SetU64(1, ctx->GetU64(1) | 52429);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    ctx->SetS32(5, ctx->GetS32(2) + -27208);
                    // Copies 8 bytes from the global address built in register 5 over sp+80..87.
                    // Word +88 is not touched.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(5) + 7);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(5));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 87);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 80);
                    // Once the constant is less than the accumulator, the two index words at +1864
                    // and +1868 swap and the accumulator restarts at zero.
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1864));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1868));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1868, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1864, ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1860, ctx->GetU32(0));
                    }
                    ctx->SetS32(1, 1075838976);
                    ctx->SetFpuBits(2, ctx->GetU32(1));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1860));
                    ctx->SetS32(1, -1073741824);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    // Let t be the accumulator times the constant in float register 2. The
                    // products below leave f0 = a*t^3 + b*t^2, where a and b are the constants
                    // loaded into float registers 0 and 3.
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                    ctx->SetS32(1, 1077936128);
                    ctx->SetFpuBits(3, ctx->GetU32(1));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1864));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1868));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                    // Each index is shifted left by 2 and added to sp+80, which selects a 4-byte
                    // float in that array. For example, index 2 reads sp+88.
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->F[3] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                    ctx->SetS32(3, ctx->GetS32(7) + ctx->GetS32(3));
                    ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1856));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(21, ctx->GetU32(1));
                    // Computes f20 = p + (f0 * (q - p)), where p is the float selected by +1864
                    // and q the one selected by +1868.
                    ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                    // Float register 21 defaults to the constant just set. If the object
                    // referenced by +1856 has a nonzero word at +24, its float at +152 both scales
                    // f20 and replaces f21.
                    bool b2 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->F[20] = Ps2Float.Add(ctx->F[4], ctx->F[0]);
                    if (!b2)
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 152));
                        ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
                        ctx->SetFpuBits(21, ctx->GetFpuBits(0));
                    }
                    // Register 16 now holds the buffer at sp+96, because the argument copied there
                    // was needed only for the earlier zero test.
                    ctx->SetS32(16, ctx->GetS32(29) + 96);
                    ctx->SetU64(31, 0x321528UL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003DB680(ctx, ram);
                    ctx->SetS32(17, ctx->GetS32(29) + 160);
                    // Fills sp+160..168 with (f20, f20, f21) before sub_003DB740 receives the
                    // sp+96 buffer and this vector.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164, ctx->GetFpuBits(20));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168, ctx->GetFpuBits(21));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160, ctx->GetFpuBits(20));
                    ctx->SetU64(31, 0x321544UL);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_003DB740(ctx, ram);
                    // Register 20 points to sp+64, the last 16-byte row copied from the object.
                    // The vector passed next is that row's first two floats, with the third float
                    // increased by a constant.
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(1, 1036779520);
                    ctx->SetU64(1, ctx->GetU64(1) | 52429);
                    ctx->SetFpuBits(2, ctx->GetU32(1));
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164, ctx->GetFpuBits(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160, ctx->GetFpuBits(0));
                    ctx->SetU64(31, 0x321578UL);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168, ctx->GetFpuBits(1));
                    sub_003DBDE0(ctx, ram);
                    // The halfword at +240 of the table pointed to by the word at +96 is a signed
                    // adjustment added to register 19 to form the first argument. The word at +244
                    // is the call target, which receives the sp+96 buffer and the value 1.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(6, 1);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 240));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 244));
                    uint r0 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x321594UL);
                    ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(r0, ctx, ram);
                    // Register 5 keeps sp+176 through the loops and is still the second argument
                    // of the second indirect call.
                    ctx->SetS32(4, ctx->GetS32(29) + 288);
                    ctx->SetS32(5, ctx->GetS32(29) + 176);
                    ctx->SetS32(3, -1);
                    ctx->SetS32(2, 3);
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    while (!(ctx->GetU64(2) == ctx->GetU64(3)))
                    {
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                    }
                    ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                    ctx->SetS32(3, 3);
                    ctx->SetS32(4, -1);
                    // With register 3 going from 3 down to -1, the loop runs four times. It zeroes
                    // words 12 and 28 of each 32-byte step from sp+288, covering up to sp+416.
                    do
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(0));
                        ctx->SetS32(3, ctx->GetS32(3) + -1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28, ctx->GetU32(0));
                        ctx->SetS32(2, ctx->GetS32(2) + 32);
                    } while (!(ctx->GetU64(3) == ctx->GetU64(4)));
                    // Zeroes the two words right after the four cleared blocks.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 416, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 420, ctx->GetU32(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96));
                    // Copies the 12 bytes at sp+0..11 to sp+176..187.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 183);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 176);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 184, ctx->GetU32(7));
                    // Works the same way as the earlier indirect call, but uses the halfword at
                    // +368 and the target at +372 of the same table.
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 368));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 372));
                    uint r1 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x32161CUL);
                    ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(r1, ctx, ram);
                    // The last call gets the word at +1856 and the pointer kept in register 19.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1856));
                    ctx->SetU64(31, 0x321628UL);
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_00453E38(ctx, ram);
                }
            }
        }
        // Restores every saved register from the same offsets used on entry. This must happen
        // before register 29 is moved back.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 512));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 496));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 480));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 464));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 448));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 432));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 536));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 528));
        ctx->SetS32(29, ctx->GetS32(29) + 544);
        // Passes the restored return address so the dispatcher can resume the caller.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
