/*
 * Runs one guest routine against the emulated register file and RAM, using register 29 as the
 * stack pointer, register 0 as a constant zero, register 2 for results and registers 4 to 9 for
 * arguments. It pushes a 320-byte frame, saves registers 16 to 23, 30 and 31, and then makes a
 * chain of guest calls whose results choose the branches. Register 19 keeps the incoming first
 * argument object, and register 20 keeps the object returned by sub_00255750. Small float vectors
 * are built in the frame and passed to two sub_0016F1F0 calls and to calls through a function
 * table, and outcomes are recorded as words inside the register-19 object. Every exit reloads
 * register 16 itself and then runs the local RestoreFrame, and each guest call is preceded by
 * loading register 31 with its guest return address.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    
    public static void sub_0015BB18(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, the body is skipped completely, before any frame is
        // pushed or any register is changed.
        if (RuntimeDispatcher.CheckEntry(0x0015BB18, ctx, ram)) return;
        // Reserves 320 bytes. Every frame offset below, from 0 to 304, is relative to this lowered
        // stack pointer, so the matching +320 in RestoreFrame must stay in step with it.
        ctx->SetS32(29, ctx->GetS32(29) + -320);
        ctx->SetS32(2, 5308416);
        // Register 19 must be saved here, before it is overwritten with the first argument two
        // steps later.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256, ctx->GetVec(19));
        // Together with the arithmetic right shift that follows, this sign-extends the low 16 bits
        // of the second argument. For example, 0x0001FFFF becomes 0xFFFF0000 and then -1.
        ctx->SetS32(5, (int)ctx->GetU32(5) << 16);
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) >> 16);
        // The uint addition wraps modulo 2^32, so the large literal acts as -22908 and the word is
        // read from 5308416 - 22908. That word becomes the first argument of sub_00255750.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(30));
        // The return address is saved as a 64-bit value before register 31 is overwritten for the
        // first call. RestoreFrame reads it back from offset 160.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 160, ctx->GetU64(31));
        ctx->SetU64(31, 1424224);
        // Saves the sign-extended second argument at frame offset 148. It is reloaded into
        // register 5 once the main branches join.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148, ctx->GetU32(5));
        sub_00255750(ctx, ram);
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        // When sub_00255750 returns zero, all vector and probing work is skipped. Register 20
        // stays zero, and only the word at offset 524 of the register-19 object is fetched for the
        // later test.
        if (ctx->GetU64(20) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 524));
        }
        else
        {
            // This is a table call. The object at register 20 holds a table pointer at +80, and
            // the table entry gives a signed 16-bit adjustment at +24 and a function address at
            // +28. The adjustment is added to the object pointer to form the first argument.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 80));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
            uint funcAddr1 = ctx->GetU32(2);
            ctx->SetU64(31, 1424256);
            ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(funcAddr1, ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            // When the call returns non-null, register 20 becomes the word at +320 of the result
            // if that word is nonzero, and otherwise becomes the result itself. A null result
            // leaves register 20 unchanged.
            bool branch2 = ctx->GetU64(3) != ctx->GetU64(0);
            ctx->SetS32(22, 1);
            if (branch2)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 320));
                ctx->SetU64(20, ctx->GetU64(3) + ctx->GetU64(0));
                if (ctx->GetU64(2) != 0) ctx->SetU64(20, ctx->GetU64(2));
            }
            // Puts a fixed float bit pattern into FPU register 2. It is the scale factor for both
            // converted integers below.
            ctx->SetS32(1, 1031798784);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 488, ctx->GetU32(22));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 464));
            // The integer words at +200 and +196 of the register-20 object are converted to float
            // and multiplied by the scale. They are stored at frame offsets 0 and 4, and offset 8
            // is zeroed, so frames 0..8 hold a three-float vector.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 200));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 196));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetFpuBits(0));
            bool branch3 = ctx->GetU64(2) != ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(1));
            // When the word at +464 of the register-19 object is zero, +468 is set to 1 and +472
            // to 3. Then sub_00346710's result is passed to sub_00346758, and that result goes to
            // sub_003455A0 together with a pointer to the frame vector at offset 0.
            if (!branch3)
            {
                ctx->SetS32(2, 3);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 468, ctx->GetU32(22));
                ctx->SetU64(31, 1424352);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 472, ctx->GetU32(2));
                sub_00346710(ctx, ram);
                ctx->SetU64(31, 1424360);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00346758(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 1424372);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_003455A0(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 524));
            }
            else
            {
                // Frame offset 16 receives output from sub_0017BD70. It is then handed with frame
                // offset 32 to sub_0034A460, whose first argument is the fixed address 5308416 +
                // 19760. The same address is then passed to sub_0034A420.
                ctx->SetS32(17, ctx->GetS32(29) + 16);
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 1424396);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0017BD70(ctx, ram);
                ctx->SetS32(16, 5308416);
                ctx->SetS32(23, ctx->GetS32(29) + 32);
                ctx->SetS32(16, ctx->GetS32(16) + 19760);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 1424424);
                ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
                sub_0034A460(ctx, ram);
                ctx->SetU64(31, 1424432);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0034A420(ctx, ram);
                bool branch9 = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 16 starts at 1 (copied from register 22). The two sub_0016F1F0 results
                // below can clear it.
                ctx->SetU64(16, ctx->GetU64(22) + ctx->GetU64(0));
                // A null result from sub_0034A420 ends the routine here.
                if (branch9)
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304));
                    RestoreFrame(ctx, ram);
                    return;
                }
                // Copies three consecutive floats from +640 of that result into frame offsets 48,
                // 52 and 56. The pointer is advanced by 640 first, so the second and third loads
                // use +4 and +8.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 640));
                ctx->SetS32(2, ctx->GetS32(2) + 640);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetFpuBits(1));
                // This is the same table-call pattern as before, but using entry fields +176 and
                // +180. The call's result is kept in register 18 and becomes the fourth argument
                // of both sub_0016F1F0 calls.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 80));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180));
                uint funcAddr2 = ctx->GetU32(2);
                ctx->SetU64(31, 1424488);
                ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(funcAddr2, ctx, ram);
                // Loads the vector that sub_0034A460 wrote at frame offset 32 as (x, y, z). The
                // negated copies -x, -y, -z go to frame offset 96.
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                ctx->SetS32(3, 4915200);
                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                ctx->SetS32(17, ctx->GetS32(29) + 144);
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
                ctx->F[10] = Ps2Float.Neg(ctx->F[6]);
                ctx->SetS32(1, 1148846080);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[8] = Ps2Float.Neg(ctx->F[7]);
                ctx->F[9] = Ps2Float.Neg(ctx->F[5]);
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                // Each component is scaled by the constant loaded just above. The scaled vector
                // goes to offset 128, and the base point at offset 48 plus the scaled vector goes
                // to offset 112.
                ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
                ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
                ctx->F[7] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
                // Register 3 was just set to the fixed address 4915200. The word at +576 there is
                // stored at frame offset 144, which is the sixth argument of both probing calls.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 576));
                ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[5]);
                ctx->SetS32(21, (int)ctx->GetU32(29) + 96);
                ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[6]);
                ctx->SetS32(30, (int)ctx->GetU32(29) + 112);
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                // The first call receives the register-19 object, the negated vector at offset 96,
                // the shifted point at offset 112, register 18, an output area at offset 64, and
                // offset 144.
                ctx->SetS32(8, (int)ctx->GetU32(29) + 64);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetFpuBits(10));
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100, ctx->GetFpuBits(8));
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetFpuBits(9));
                ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetFpuBits(4));
                ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116, ctx->GetFpuBits(2));
                ctx->SetU64(9, ctx->GetU64(17) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120, ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128, ctx->GetFpuBits(6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132, ctx->GetFpuBits(7));
                ctx->SetU64(31, 1424648);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136, ctx->GetFpuBits(5));
                sub_0016F1F0(ctx, ram);
                // If the first call returned 1, the XOR gives 0 and register 16 is cleared.
                ctx->SetU64(2, ctx->GetU64(2) ^ 1);
                // The second call receives the original vector at offset 32 and the base point at
                // offset 48, and writes to offset 80. All other arguments are the same as in the
                // first call.
                ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                if (ctx->GetU64(2) == 0) ctx->SetU64(16, ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(9, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(6, (int)ctx->GetU32(29) + 48);
                ctx->SetU64(31, 1424684);
                ctx->SetS32(8, (int)ctx->GetU32(29) + 80);
                sub_0016F1F0(ctx, ram);
                // A zero result from the second call sets register 16 back to 1. So register 16 is
                // zero only when the first call returned 1 and the second returned nonzero.
                if (ctx->GetU64(2) == 0) ctx->SetU64(16, ctx->GetU64(22));
                bool branch25 = ctx->GetU64(16) != ctx->GetU64(0);
                if (!branch25)
                {
                    // Adds the two output vectors at offsets 64 and 80 component by component. The
                    // unscaled sums are stored at offset 112.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84));
                    ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88));
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72));
                    // Each sum is multiplied by this fixed float and the products are stored at
                    // offset 96. The third product is also copied to FPU register 12 before
                    // sub_0017BD60 is called with the register-19 object.
                    ctx->SetS32(1, 1056964608);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetFpuBits(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116, ctx->GetFpuBits(2));
                    ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                    ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetFpuBits(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100, ctx->GetFpuBits(2));
                    ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                    ctx->SetU64(31, 1424788);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetFpuBits(0));
                    sub_0017BD60(ctx, ram);
                    // Subtracts the vector at offset 96 from the vector at offset 0, component by
                    // component. The difference is written to offset 112.
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96));
                    ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                    ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104));
                    ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetFpuBits(1));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
                    // This is a table call on the register-19 object, with its table at +104 and
                    // the entry at +208 and +212. The second argument is register 30, which points
                    // to the difference at offset 112.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 104));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116, ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120, ctx->GetFpuBits(0));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 208));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 212));
                    uint funcAddr3 = ctx->GetU32(2);
                    ctx->SetU64(31, 1424860);
                    ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(funcAddr3, ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 524));
                }
                else
                {
                    // When register 16 is nonzero, the same table call is made with a zeroed
                    // vector at offset 96. Then sub_0017BD60 is called with 0.0f in FPU register
                    // 12, because register 0's bits are all zero.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 104));
                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 208));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 212));
                    uint funcAddr4 = ctx->GetU32(2);
                    ctx->SetU64(31, 1424900);
                    ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(funcAddr4, ctx, ram);
                    ctx->SetFpuBits(12, ctx->GetU32(0));
                    ctx->SetU64(31, 1424912);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_0017BD60(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 524));
                }
            }
        }
        // At this join, register 2 holds the word at +524 of the register-19 object on every path
        // that reaches it. Zero takes the sub_0015D1F0 path at the end.
        bool branch27 = ctx->GetU64(2) == ctx->GetU64(0);
        // Restores the sign-extended second argument. Nothing in between changes register 5 before
        // the sub_0015D1F0 call, so that call sees the value again.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 148));
        if (!branch27)
        {
            // Without a register-20 object, register 3 is 0. That skips the block below, and the
            // routine goes directly to the fixed notification and exit.
            bool branch28 = ctx->GetU64(20) == ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(20) + 132);
            if (branch28)
            {
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(31, 1424948);
                ctx->SetS32(5, 43);
                sub_00215868(ctx, ram);
                // Reads a halfword through the pointer returned by sub_00215868 (called with +132
                // of the object and 43). The shift, XOR and mask leave 1 exactly when bit 5 is
                // clear. For example, 0x0020 gives 0 and 0x0000 gives 1.
                ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(3, (int)ctx->GetU32(3) >> 5);
                ctx->SetU64(3, ctx->GetU64(3) ^ 1);
                ctx->SetU64(3, ctx->GetU64(3) & 1);
            }
            bool branch29 = ctx->GetU64(3) == ctx->GetU64(0);
            // This is the upper part of the constant that is OR'd with 30903 before sub_002E90C0
            // is called. Every route into that call reloads register 4 with this value first,
            // because the block below overwrites register 4.
            ctx->SetS32(4, 1848049664);
            bool takeL3 = false;
            if (!branch29)
            {
                bool branch30 = ctx->GetU64(20) == ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304));
                if (branch30)
                {
                    RestoreFrame(ctx, ram);
                    return;
                }
                // When the signed halfword at +20 of the structure at +232 is nonzero, register 20
                // may be replaced. The table call's result is used, or the word at +320 of that
                // result when that word is nonzero. A null result leaves register 20 unchanged.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 232));
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 20));
                bool branch31 = ctx->GetU64(3) == ctx->GetU64(0);
                if (!branch31)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 80));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                    uint funcAddr5 = ctx->GetU32(2);
                    ctx->SetU64(31, 1425016);
                    ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(funcAddr5, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 320));
                    if (ctx->GetU64(3) == 0) ctx->SetU64(3, ctx->GetU64(2));
                    if (ctx->GetU64(3) != 0) ctx->SetU64(20, ctx->GetU64(3));
                }
                bool branch34 = ctx->GetU64(20) == ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304));
                if (branch34)
                {
                    RestoreFrame(ctx, ram);
                    return;
                }
                // Any null among the word at +236, the result of sub_001D9E48 and the register-20
                // object ends the routine without recording anything.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 236));
                bool branch35 = ctx->GetU64(16) == ctx->GetU64(0);
                if (branch35)
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304));
                    RestoreFrame(ctx, ram);
                    return;
                }
                ctx->SetU64(31, 1425056);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_001D9E48(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                bool branch36 = ctx->GetU64(16) == ctx->GetU64(0);
                if (branch36)
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304));
                    RestoreFrame(ctx, ram);
                    return;
                }
                ctx->SetU64(31, 1425076);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // Register 17 keeps sub_002E8AE0's result, and register 4 receives sub_0034B3F8's
                // result.
                sub_002E8AE0(ctx, ram);
                ctx->SetU64(31, 1425084);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0034B3F8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, 5308416);
                // When the word at 5308416 + 20792 is zero, an extra check applies. If
                // sub_0034B3F8's result is less than register 17 (signed), the routine goes
                // straight to the fixed notification.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20792));
                bool takeL2 = false;
                if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 516));
                }
                else
                {
                    ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(17) ? 1UL : 0UL);
                    bool branch44 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(4, 1848049664);
                    if (branch44) takeL2 = true;
                    else ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 516));
                }
                if (!takeL2)
                {
                    // The main path below is taken when the word at +516 of the register-19 object
                    // is zero, or when sub_002E9648 returns nonzero for it.
                    if (ctx->GetU64(4) == ctx->GetU64(0))
                    {
                        takeL3 = true;
                    }
                    else
                    {
                        ctx->SetU64(31, 1425136);
                        sub_002E9648(ctx, ram);
                        bool branch45 = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(4, 1848049664);
                        takeL3 = branch45;
                    }
                }
            }
            if (!takeL3)
            {
                ctx->SetU64(31, 1425152);
                ctx->SetU64(4, ctx->GetU64(4) | 30903);
                sub_002E90C0(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304));
                RestoreFrame(ctx, ram);
                return;
            }
            ctx->SetU64(31, 1425168);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // Passes the sub_001D9E48 result to sub_001D9E90. Then the +400 area of the
            // register-19 object, that result and zero go to sub_00179648. A zero answer leads to
            // the fixed notification with +476 and +480 cleared.
            sub_001D9E90(ctx, ram);
            ctx->SetS32(16, ctx->GetS32(19) + 400);
            ctx->SetU64(22, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1425192);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00179648(ctx, ram);
            bool branch46 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(16, 4915200);
            if (branch46)
            {
                // Register 18 is the word at +400. When it is zero, the scan and the +492 store
                // are skipped, but the notification and the record call still run.
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 400));
                ctx->SetS32(21, 4915200);
                bool branch47 = ctx->GetU64(18) == ctx->GetU64(0);
                ctx->SetS32(23, ctx->GetS32(19) + 496);
                if (!branch47)
                {
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 1425228);
                    ctx->SetS32(5, 1);
                    sub_00253C98(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(20) + 132);
                    ctx->SetU64(31, 1425244);
                    ctx->SetS32(5, 1);
                    sub_00215868(ctx, ram);
                    // From here on, register 20 no longer points to an object. It holds the signed
                    // halfword that the loop compares against.
                    ctx->SetS32(20, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                    // Makes at most four passes. Each pass compares the halfword reached through
                    // register 18 with the saved halfword, and on a mismatch calls sub_0015DAB0 on
                    // the +400 area with zero and tries again.
                    while (true)
                    {
                        ctx->SetU64(2, ctx->GetU64(17) < 4 ? 1UL : 0UL);
                        bool branch48 = ctx->GetU64(2) != ctx->GetU64(0);
                        // Register 2 is set to 1 on both exits, the match and the four failed
                        // passes, so the store after the loop always writes 1 to +492.
                        ctx->SetS32(2, 1);
                        if (!branch48) break;
                        ctx->SetS32(4, ctx->GetS32(18) + 132);
                        ctx->SetU64(31, 1425292);
                        ctx->SetS32(5, 1);
                        sub_00215868(ctx, ram);
                        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                        if (ctx->GetU64(3) == ctx->GetU64(20))
                        {
                            ctx->SetS32(2, 1);
                            break;
                        }
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetU64(31, 1425264);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_0015DAB0(ctx, ram);
                        ctx->SetS32(17, ctx->GetS32(17) + 1);
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 492, ctx->GetU32(2));
                }
                // Builds a different constant from the upper bits shown and 28726, then passes it
                // to sub_002E90C0.
                ctx->SetS32(4, -1984692224);
                ctx->SetS32(16, ctx->GetS32(16) + 5872);
                ctx->SetU64(31, 1425328);
                ctx->SetU64(4, ctx->GetU64(4) | 28726);
                sub_002E90C0(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 448, ctx->GetU32(0));
                ctx->SetS32(2, ctx->GetS32(21) + 4440);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 524));
                ctx->SetS32(5, 3);
                // Fills a six-word record at frame offset 0 with 3, the word at +8 of the +496
                // area, the address 4915200 + 4440, the word at +524, register 18 and zero. The
                // record pointer is passed to the function whose address is stored at +12 of that
                // area.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 8));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 12));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(18));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(6));
                uint funcAddr6 = ctx->GetU32(7);
                ctx->SetU64(31, 1425384);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(0));
                RuntimeDispatcher.CallIndirect(funcAddr6, ctx, ram);
                // Records 5 at +96 of the register-19 object and clears +476 and +480. The frame
                // word at offset 8 is overwritten with 4915200 + 5872 only after the call has used
                // the record.
                ctx->SetS32(2, 5);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 96, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 480, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 476, ctx->GetU32(0));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304));
                RestoreFrame(ctx, ram);
                return;
            }
            // Register 4 is reloaded because sub_00179648 and its callers overwrote it. Words +476
            // and +480 are cleared after the notification.
            ctx->SetS32(4, 1848049664);
            ctx->SetU64(31, 1425412);
            ctx->SetU64(4, ctx->GetU64(4) | 30903);
            sub_002E90C0(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 480, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 476, ctx->GetU32(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304));
            RestoreFrame(ctx, ram);
            return;
        }
        ctx->SetU64(31, 1425428);
        ctx->SetS32(4, ctx->GetS32(19) + 400);
        // This path runs when the word at +524 was zero. It passes the +400 area and the restored
        // register 5 to sub_0015D1F0, and a zero result leads only to the fixed notification.
        sub_0015D1F0(ctx, ram);
        bool branch50 = ctx->GetU64(2) == ctx->GetU64(0);
        if (branch50)
        {
            ctx->SetS32(4, 1848049664);
            ctx->SetU64(31, 1425552);
            ctx->SetU64(4, ctx->GetU64(4) | 30903);
            sub_002E90C0(ctx, ram);
        }
        else
        {
            // Clears +448 and sends another constant, built from the upper bits shown and 56946,
            // to sub_002E90C0. Register 17 holds the 3 used as the record's first word and, after
            // the call, as the value stored at +96.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 448, ctx->GetU32(0));
            ctx->SetS32(4, 1725825024);
            ctx->SetU64(4, ctx->GetU64(4) | 56946);
            ctx->SetU64(31, 1425456);
            ctx->SetS32(17, 3);
            sub_002E90C0(ctx, ram);
            // This is the same six-word record as on the other path, but the +524 and +400 words
            // are read again here, after the notification call.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 524));
            ctx->SetS32(2, 4915200);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 400));
            ctx->SetS32(2, ctx->GetS32(2) + 4440);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
            ctx->SetS32(5, ctx->GetS32(19) + 496);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(4));
            ctx->SetS32(16, 4915200);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(3));
            ctx->SetS32(16, ctx->GetS32(16) + 5872);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(17));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
            uint funcAddr7 = ctx->GetU32(3);
            ctx->SetU64(31, 1425524);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            RuntimeDispatcher.CallIndirect(funcAddr7, ctx, ram);
            // Sets +492 to 1, records 3 at +96, and rewrites frame offset 8 after the record call.
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 96, ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 492, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(16));
        }
        // Both outcomes of sub_0015D1F0 end by clearing +480 and +476 before the frame is
        // released.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 480, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 476, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304));
        RestoreFrame(ctx, ram);

        // Restores only registers 17 to 23, 30 and 31, so each caller must reload register 16
        // first. The stack pointer is raised by 320 only after all frame reads, and the restored
        // register 31 is then reported to the dispatcher as the return address.
        static void RestoreFrame(CpuContext* ctx, byte* ram)
        {
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160));
            ctx->SetS32(29, ctx->GetS32(29) + 320);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
