/*
 * Two routines work on a register context (ctx) and a byte memory (ram). sub_0033A748 takes the
 * word at +12 of the object in register 4 and scales it by constants and by the results of two
 * indirect calls. From these it builds two identical four-float vectors on its stack frame, then
 * passes them with the object's +304 address to sub_00402E88 and sub_00402D30. sub_0033A898 fills
 * a record addressed by register 4 with register 0's value, sets some fields to constants and
 * adjusts one flag word. Both run RuntimeDispatcher.CheckEntry first and end by passing register
 * 31 to OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.Ps2Float;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0033A748(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, including the frame setup, so
        // nothing below runs and no return is signalled from here.
        if (RuntimeDispatcher.CheckEntry(0x33A748, ctx, ram)) return;
        // Register 29 is the frame base. It drops by 144 here and rises by 144 before returning,
        // and all save slots (+32 to +128) and the local floats (+0 to +28) lie inside that
        // window.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        // Registers 16 to 19 and f20 to f22 carry values across the calls below, so their incoming
        // contents are saved here and reloaded from the same slots in the epilogue.
        Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        // The incoming object pointer is kept in register 16 because register 4 is reused as the
        // first argument of each call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        ctx->SetS32(17, 4849664);
        Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        ctx->SetS32(18, ctx->GetS32(29) + 16);
        Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        ctx->SetS32(19, ctx->GetS32(16) + 304);
        Write32(ctx, ram, ctx->GetU32(29) + 128, ctx->GetFpuBits(22));
        Write32(ctx, ram, ctx->GetU32(29) + 120, ctx->GetFpuBits(21));
        Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetFpuBits(20));
        // Register 17 keeps the base 4849664, so the word at base+1832 can be reloaded into
        // register 5 after the first call.
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(17) + 1832));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 12));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5)));
        // The object's +12 word plus one is converted by CvtSW and multiplied by f22. For example,
        // a stored 4 gives 5 times that constant in f20.
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        // The upper value ORed with the low 16 bits forms one 32-bit pattern. It is moved into f22
        // as raw bits, not converted as an integer.
        ctx->SetS32(1, 1036779520);
        ctx->SetU64(1, ctx->GetU64(1) | 52429);
        ctx->SetFpuBits(22, ctx->GetU32(1));
        ctx->SetFpuBits(20, ctx->GetU32(2));
        ctx->F[20] = CvtSW((int)ctx->GetFpuBits(20));
        // Indirect call: the word at register 5 supplies a table. Its signed 16-bit value at +336
        // is added to register 5 to form register 4, and its word at +340 is the call target.
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 336));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 340));
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        uint __rt_9 = ctx->GetU32(2);
        // Register 31 is loaded with a return address just before each call, because the epilogue
        // hands register 31 to OnReturn.
        ctx->SetU64(31, 3385272);
        ctx->F[20] = Mul(ctx->F[20], ctx->F[22]);
        RuntimeDispatcher.CallIndirect(__rt_9, ctx, ram);
        ctx->SetS32(1, 1023410176);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // f0 after the call is multiplied by f20 and later offset by the constant built in f2.
        ctx->F[0] = Mul(ctx->F[20], ctx->F[0]);
        ctx->SetS32(1, 1026949120);
        ctx->SetU64(1, ctx->GetU64(1) | 56174);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        // Words +16 to +28 receive f1, then f2 (through register 18, which points at +16), then
        // f20 + f1, then f0.
        Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(1));
        ctx->F[20] = Add(ctx->F[20], ctx->F[1]);
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(17) + 1832));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 12));
        ctx->F[0] = Add(ctx->F[0], ctx->F[2]);
        Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetFpuBits(20));
        Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetFpuBits(2));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetFpuBits(0));
        // The +12 word is read again after the call, incremented and scaled by f22 into f21, the
        // same way f20 was built before.
        ctx->SetFpuBits(21, ctx->GetU32(2));
        ctx->F[21] = CvtSW((int)ctx->GetFpuBits(21));
        // The three floats at +16..+24 are copied to +0..+8, and f0 goes to +12 and +28, so both
        // 16-byte blocks hold the same vector.
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetFpuBits(2, Read32(ctx, ram, ctx->GetU32(29) + 20));
        ctx->SetFpuBits(3, Read32(ctx, ram, ctx->GetU32(29) + 24));
        ctx->F[21] = Mul(ctx->F[21], ctx->F[22]);
        Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
        Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(2));
        Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(3));
        Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetFpuBits(0));
        // A second indirect call is built the same way; its f0 result replaces f20.
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 336));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 340));
        uint __rt_0 = ctx->GetU32(3);
        ctx->SetU64(31, 3385396);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(__rt_0, ctx, ram);
        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
        // sub_00402E88 gets the object's +304 address (register 19) in register 4 and the stack
        // vector at +0 in register 5.
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 3385412);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00402E88(ctx, ram);
        ctx->SetS32(1, 1110704128);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(13, ctx->GetU32(1));
        // f12 = constant / f20 × f21, so the second call's result divides the constant and the
        // rescaled counter multiplies it. f13 and f14 get one raw pattern and f15 another before
        // sub_00402D30 is called, again with the +304 address.
        ctx->F[12] = Div(ctx->F[12], ctx->F[20]);
        ctx->SetS32(1, 1128792064);
        ctx->SetFpuBits(15, ctx->GetU32(1));
        ctx->SetFpuBits(14, ctx->GetFpuBits(13));
        ctx->SetU64(31, 3385456);
        ctx->F[12] = Mul(ctx->F[12], ctx->F[21]);
        sub_00402D30(ctx, ram);
        // The epilogue reloads every saved register from the slots used in the prologue, then
        // restores register 29.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetFpuBits(22, Read32(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetFpuBits(21, Read32(ctx, ram, ctx->GetU32(29) + 120));
        ctx->SetFpuBits(20, Read32(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0033A898(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x33A898, ctx, ram)) return;
        // The record address is copied to register 10 so register 4 can serve as a loop counter.
        // No frame is used and nothing is called.
        ctx->SetU64(10, ctx->GetU64(4) + ctx->GetU64(0));
        // Registers 2 and 3 point at +12 and +24, so their +4 and +8 stores reach +16, +20, +28
        // and +32. Together with the direct stores they fill +0 through +44 with register 0's
        // value.
        Write32(ctx, ram, ctx->GetU32(10) + 8, ctx->GetU32(0));
        ctx->SetS32(2, ctx->GetS32(10) + 12);
        Write32(ctx, ram, ctx->GetU32(10) + 4, ctx->GetU32(0));
        ctx->SetS32(3, ctx->GetS32(10) + 24);
        Write32(ctx, ram, ctx->GetU32(10), ctx->GetU32(0));
        ctx->SetS32(4, 3);
        Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
        ctx->SetS32(5, ctx->GetS32(10) + 48);
        Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(10) + 12, ctx->GetU32(0));
        ctx->SetS32(2, -1);
        Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(10) + 24, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(10) + 36, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(10) + 40, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(10) + 44, ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(4) + -1);
        bool continueLoop;
        do
        {
            continueLoop = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetS32(4, ctx->GetS32(4) + -1);
        } while (continueLoop);
        // Register 2 starts at record +160 (register 5 is +48, plus 112). The counter runs 3, 2,
        // 1, 0 and stops at −1, so four passes write +172/+188, +204/+220, +236/+252 and
        // +268/+284.
        ctx->SetS32(2, ctx->GetS32(5) + 112);
        ctx->SetS32(3, 3);
        // Registers 7, 8, 6 and 11 hold the sub-block bases +296, +308, +372 and +436 used below.
        ctx->SetS32(7, ctx->GetS32(10) + 296);
        ctx->SetS32(8, ctx->GetS32(10) + 308);
        ctx->SetS32(6, ctx->GetS32(10) + 372);
        ctx->SetS32(11, ctx->GetS32(10) + 436);
        ctx->SetS32(4, -1);
        do
        {
            Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            Write32(ctx, ram, ctx->GetU32(2) + 28, ctx->GetU32(0));
            ctx->SetS32(2, ctx->GetS32(2) + 32);
        } while (!(ctx->GetU64(3) == ctx->GetU64(4)));
        // Through register 5 (+48), these two stores reach record +292 and +288.
        Write32(ctx, ram, ctx->GetU32(5) + 244, ctx->GetU32(0));
        ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(5) + 240, ctx->GetU32(0));
        ctx->SetS32(3, 3);
        Write32(ctx, ram, ctx->GetU32(7) + 4, ctx->GetU32(0));
        ctx->SetS32(4, -1);
        Write32(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(10) + 296, ctx->GetU32(0));
        // The raw pattern in f0 is stored at +320 and +324, while the other words from +296 to
        // +368 get register 0's value.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Write32(ctx, ram, ctx->GetU32(8) + 4, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(8) + 8, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(10) + 324, ctx->GetFpuBits(0));
        Write32(ctx, ram, ctx->GetU32(10) + 308, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(10) + 320, ctx->GetFpuBits(0));
        Write32(ctx, ram, ctx->GetU32(10) + 328, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(10) + 332, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(10) + 336, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(10) + 340, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(10) + 344, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(10) + 348, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(10) + 352, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(10) + 356, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(10) + 360, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(10) + 364, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(10) + 368, ctx->GetU32(0));
        // Register 2 was set to +372. Four passes with a 16-byte step write +384, +400, +416 and
        // +432.
        do
        {
            Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            ctx->SetS32(2, ctx->GetS32(2) + 16);
        } while (!(ctx->GetU64(3) == ctx->GetU64(4)));
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(3, 8192);
        Write32(ctx, ram, ctx->GetU32(10) + 436, ctx->GetU32(0));
        ctx->SetS32(5, 1);
        // The block at +436 is written twice in the same order, and its +4 word gets 8192 both
        // times. The later store of register 6 (2048) to record +440 hits that same word, so 2048
        // is the value left.
        Write32(ctx, ram, ctx->GetU32(11) + 4, ctx->GetU32(3));
        ctx->SetS32(9, -3);
        Write32(ctx, ram, ctx->GetU32(11) + 8, ctx->GetU32(0));
        ctx->SetS32(8, -5);
        Write32(ctx, ram, ctx->GetU32(11) + 20, ctx->GetU32(0));
        ctx->SetS32(7, -9);
        Write32(ctx, ram, ctx->GetU32(11) + 24, ctx->GetU32(0));
        ctx->SetS32(4, 3473408);
        Write32(ctx, ram, ctx->GetU32(11) + 28, ctx->GetU32(0));
        // 3473408 − 7544 gives 3465864, which is stored at +476.
        ctx->SetS32(4, ctx->GetS32(4) + -7544);
        Write32(ctx, ram, ctx->GetU32(11) + 32, ctx->GetU32(0));
        ctx->SetS32(6, 2048);
        Write32(ctx, ram, ctx->GetU32(11) + 36, ctx->GetFpuBits(0));
        ctx->SetU64(2, ctx->GetU64(10) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(11) + 40, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(11) + 44, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(11) + 48, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(11) + 52, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(11) + 56, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(11) + 12, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(11) + 16, ctx->GetU32(0));
        // +288 was filled with register 0's value earlier and now gets 1 from register 5.
        Write32(ctx, ram, ctx->GetU32(10) + 288, ctx->GetU32(5));
        Write32(ctx, ram, ctx->GetU32(10) + 292, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(11) + 4, ctx->GetU32(3));
        Write32(ctx, ram, ctx->GetU32(11) + 36, ctx->GetFpuBits(0));
        Write32(ctx, ram, ctx->GetU32(11) + 56, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(11) + 8, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(11) + 20, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(11) + 24, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(11) + 28, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(11) + 32, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(11) + 40, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(11) + 44, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(11) + 48, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(11) + 52, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(10) + 440, ctx->GetU32(6));
        // The flag word at +340 is reread and changed: OR 1 sets bit 0, the ANDs with −3, −5 and
        // −9 clear bits 1 to 3, and OR 16 sets bit 4. Other bits are kept because the masks are
        // sign-extended, so a word holding 0 ends as 17.
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(10) + 340));
        Write32(ctx, ram, ctx->GetU32(10) + 476, ctx->GetU32(4));
        ctx->SetU64(3, ctx->GetU64(3) | 1);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(9));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(8));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(7));
        ctx->SetU64(3, ctx->GetU64(3) | 16);
        Write32(ctx, ram, ctx->GetU32(10) + 340, ctx->GetU32(3));
        // Control goes back through OnReturn with register 31 unchanged from entry, since this
        // routine never writes it.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
