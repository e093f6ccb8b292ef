/*
 * Builds two command records in a buffer owned by the object whose pointer arrives in register 4,
 * after scaling and clamping a four-float input reached through register 9. Register 29 frames the
 * call: 144 bytes are reserved, registers 16–21 and 31 are saved there, and the same area holds
 * two copies of the scaled values. The input is clamped; a shared mode word picks a constant used
 * to build a float argument for sub_003582F0. Flags on the object may trigger calls to
 * sub_00420158, sub_0041FEE8 and sub_004347B8. The buffer is reset through sub_0041D198 when
 * nearly full, then an 80-byte and a 16-byte record are appended at its write cursor.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Entry: 0x0041db68
    public static unsafe void sub_0041DB68(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body is skipped, including
        // frame setup and the return notification.
        if (RuntimeDispatcher.CheckEntry(0x0041DB68u, ctx, ram)) return;
        // Frame layout: scaled floats at offsets 0–28, saved register 31 at 32, saved registers
        // 21, 20, 19, 18, 17 and 16 at 48, 64, 80, 96, 112 and 128.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        // Register 1 carries the raw bit pattern of a float constant into F0, the scale factor for
        // the four input values.
        ctx->SetS32(1, 1124073472);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        // Register 2 starts at the frame base and is the walking pointer of the clamp loop below.
        ctx->SetU64(2, (ctx->GetU64(29) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        // Each callee-saved register is stored before it is overwritten with an argument, so the
        // saves must stay ahead of these copies; 16 gets the object, 21/18/19/20 get the pointers
        // from registers 5/6/7/8.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        ctx->SetU64(18, (ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
        ctx->SetU64(19, (ctx->GetU64(7) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
        ctx->SetU64(20, (ctx->GetU64(8) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        ctx->SetU64(21, (ctx->GetU64(5) + ctx->GetU64(0)));
        // Register 31 must be saved because each call below overwrites it with its own return
        // address.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetS32(4, 5832704);
        // Register 9 points at four consecutive floats; each one is multiplied by F0 before being
        // stored.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
        ctx->SetS32(3, 3);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8u));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 12u));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 4u));
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
        ctx->SetS32(1, 1132396544);
        ctx->SetFpuBits(5, ctx->GetU32(1));
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
        // The scaled values go to offsets 0–12 and again to 16–28; only the first copy is clamped
        // and later read back.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetFpuBits(4));
        // F3 is loaded from register 0, giving the lower bound for the clamp.
        ctx->SetFpuBits(3, ctx->GetU32(0));
        bool loopAgain;
        do
        {
            // Register 3 counts 3, 2, 1, 0, so four words at frame offsets 0, 4, 8 and 12 are
            // processed.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetFpuBits(2, ctx->GetU32(0));
            // If the lower bound is not less than or equal to the value (a negative value, or an
            // unordered comparison), F2 keeps the bits of register 0 and that is what is written
            // back.
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[3], ctx->F[1]);
            if (ctx->Cop1Condition)
            {
                // Otherwise the value is capped at F5, so each result lies between the lower bound
                // and F5.
                ctx->F[2] = Ps2Float.Min(ctx->F[1], ctx->F[5]);
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(2));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            // The test uses the value after decrementing: at 0 the decrement gives -1 and the loop
            // ends after the fourth pass.
            loopAgain = ctx->GetS64(3) >= 0L;
            ctx->SetS32(2, ctx->GetS32(2) + 4);
        } while (loopAgain);
        // The mode word sits at a fixed offset from the base in register 4; modes 0, 1 and -1
        // share one constant, mode 2 has another, and every other value gets a third.
        ctx->SetS32(2, ctx->GetS32(4) + 20432);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 888u));
        long mode = ctx->GetS64(3);
        if (mode == 0L || mode == 1L || mode == -1L)
        {
            ctx->SetS32(1, 1199505408);
            ctx->SetU64(1, ctx->GetU64(1) | 65280u);
        }
        else if (mode == 2L)
        {
            ctx->SetS32(1, 1266614272);
            ctx->SetU64(1, ctx->GetU64(1) | 65535u);
        }
        else
        {
            ctx->SetS32(1, 1065353216);
        }
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // The same mode lookup is repeated, this time feeding F0; nothing in between writes
        // memory, so F0 and F1 hold the same constant.
        ctx->SetS32(2, ctx->GetS32(4) + 20432);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 888u));
        mode = ctx->GetS64(3);
        if (mode == 0L || mode == 1L || mode == -1L)
        {
            ctx->SetS32(1, 1199505408);
            ctx->SetU64(1, ctx->GetU64(1) | 65280u);
        }
        else if (mode == 2L)
        {
            ctx->SetS32(1, 1266614272);
            ctx->SetU64(1, ctx->GetU64(1) | 65535u);
        }
        else
        {
            ctx->SetS32(1, 1065353216);
        }
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // F12 is scaled by the constant, converted to an integer, converted back to float and
        // subtracted from the constant; the result in F12 goes to sub_003582F0 together with the
        // integer in register 2.
        ctx->F[0] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
        ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[0]));
        ctx->SetS32(2, (int)ctx->GetFpuBits(2));
        ctx->SetFpuBits(12, ctx->GetU32(2));
        ctx->F[12] = Ps2Float.CvtSW((int)ctx->GetFpuBits(12));
        ctx->SetU64(31, 4316468u);
        ctx->F[12] = Ps2Float.Sub(ctx->F[1], ctx->F[12]);
        sub_003582F0(ctx, ram);
        // The returned value is shifted left by 4 and kept in register 17 for the first record; a
        // return of 5 becomes 80.
        ctx->SetS32(17, (int)ctx->GetU32(2) << 4);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 512u));
        // Only bit value 32 of the word at object offset 512 is tested; when it is set,
        // sub_00420158 is called with the object and a zero second argument.
        ctx->SetU64(2, ctx->GetU64(2) & 32u);
        bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (!flagClear)
        {
            ctx->SetU64(31, 4316496u);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00420158(ctx, ram);
        }
        // The word is read again unmasked, since the earlier call may have changed it; any nonzero
        // value calls sub_0041FEE8 before the word at offset 1520 is read.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 512u));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1520u));
        }
        else
        {
            ctx->SetU64(31, 4316516u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0041FEE8(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1520u));
        }
        // XOR with 3 yields zero only when the word equals 3; any other value calls sub_004347B8
        // with the object and 3.
        ctx->SetU64(2, ctx->GetU64(2) ^ 3u);
        bool isThree = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (!isThree)
        {
            ctx->SetU64(31, 4316540u);
            ctx->SetS32(5, 3);
            sub_004347B8(ctx, ram);
        }
        // Space check: write cursor (1572) minus start (1568) plus 96 must stay below 16337; a
        // used size of 16200 gives 16296 and continues, while 16250 gives 16346 and triggers the
        // reset path.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1568u));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        ctx->SetS32(2, ctx->GetS32(2) + 96);
        ctx->SetU64(2, (ctx->GetS64(2) < 16337L ? 1u : 0u));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
        }
        else
        {
            ctx->SetU64(31, 4316576u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0041D198(ctx, ram);
            // After sub_0041D198, the start and the cursor receive the same constant, offset 1576
            // gets 16368 and offset 1580 gets 1.
            ctx->SetS32(2, 1879048192);
            ctx->SetS32(3, 1);
            ctx->SetS32(4, 16368);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1580u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1568u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1576u, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
        }
        // The first record's opening word and the word at +12 are built by OR-ing low bits into
        // constants; the words at +4 and +8 are zero.
        ctx->SetS32(2, 268435456);
        ctx->SetU64(2, ctx->GetU64(2) | 4u);
        ctx->SetS32(4, 1812201472);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
        ctx->SetU64(4, ctx->GetU64(4) | 32768u);
        ctx->SetS32(6, 16);
        ctx->SetS32(5, 1);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
        ctx->SetS32(7, 268435456);
        ctx->SetS32(8, 335544320);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetU32(4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
        ctx->SetS32(3, ctx->GetS32(2) + 80);
        // The cursor is advanced by 80 before the record is finished; register 2 still holds the
        // old cursor, so fields +16 through +76 land inside the same record.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24u, ctx->GetU32(17));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28u, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20u, ctx->GetU32(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // The four clamped floats are converted back to integers and stored at +32 to +44, in
        // their frame order.
        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 32u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 40u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 44u, ctx->GetFpuBits(0));
        // Two raw words from each of the pointers in registers 21, 18, 19 and 20 fill +48 to +76
        // unchanged, with no float conversion.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 48u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 52u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 56u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 60u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 64u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 68u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        // Restores of the saved registers are interleaved with the remaining stores; each restored
        // register is no longer needed as a pointer at that point.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 72u, ctx->GetFpuBits(0));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 76u, ctx->GetFpuBits(1));
        ctx->SetS32(2, 4849664);
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16528u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(7));
        // The unsigned shift divides the value read at offset 16528 by 8 without sign extension,
        // before it is OR-ed with the constant in register 8.
        ctx->SetS32(4, (int)ctx->GetU32(4) >>> 3);
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(8));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetU32(4));
        // The second record is 16 bytes long, so the cursor is advanced by 16 after its last word
        // is written.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
        ctx->SetS32(2, ctx->GetS32(2) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572u, ctx->GetU32(2));
        // Register 16 is restored only after its final use as the object pointer on the previous
        // line.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        // The frame is released first so register 29 matches its value on entry, and the restored
        // register 31 is handed to the dispatcher as the return target.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
