/*
 * Two routines work on an object passed in register 4. The object holds a table of 8-byte integer
 * x/y pairs, reached through the pointer at +152 and indexed by the value at +160, plus a float
 * position at +168/+172. sub_00106860 moves that position toward the current table entry by a step
 * scaled from two virtual-call results and a float reached through register 5; it snaps to the
 * entry when near or when the step would overshoot. sub_00106A10 compares the current entry with
 * the previous one, and if they are not within squared distance 4 it makes a virtual call, may
 * call sub_00106AF8, and then passes the entry as floats to sub_00106EA0. Both routines keep
 * values in callee-saved registers 16 and 17 across calls, and they share state only through guest
 * RAM and the CpuContext registers.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static unsafe void sub_00106860(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped: no frame is built and nothing
        // is restored.
        if (RuntimeDispatcher.CheckEntry(0x00106860, ctx, ram))
        {
            return;
        }
        // Opens a 128-byte frame. Registers 16 and 17 are saved as full 128-bit values at +96 and
        // +80, the return address at +64 and F20 at +112, and all are restored from the same
        // offsets at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96,  ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80,  ctx->GetVec(17));
        // Register 16 keeps the object and register 17 the pointer from register 5, so both
        // survive the calls below, which overwrite argument registers such as register 4.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetFpuBits(20));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64,  ctx->GetU64(31));
        // The object's first word points to a table of routines. Offset 432 holds a signed 16-bit
        // adjustment added to the object pointer and offset 436 the routine address. Register 5 is
        // loaded from the object's own offset 436 before the call.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 436));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 432));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 436));
        uint jumpTarget_92 = ctx->GetU32(3);
        // Register 31 is set to the address following this call site before CallIndirect,
        // following the same return-address convention that OnReturn reads at the end.
        ctx->SetU64(31, 0x00106894);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(jumpTarget_92, ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // The first call's float result in F0 is moved to F20, which is saved in the frame and so
        // can be carried across the second call.
        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 424));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 428));
        uint jumpTarget_102 = ctx->GetU32(3);
        ctx->SetU64(31, 0x001068AC);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(jumpTarget_102, ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152));
        // F20 becomes the product of both call results and later scales the step length.
        ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
        // The index at +160 is shifted left by 3 to give a byte offset into the 8-byte entries;
        // for example, index 5 gives 40.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 160));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(3, (int)(uint)(ctx->GetU32(3) << 3));
        // F0 and F2 hold the current float position from +168 and +172.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 168));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 172));
        // Each entry is a pair of 32-bit integers converted with CvtSW: F7 is the target x and F6
        // the target y, also written to the frame at +0 and +4.
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->F[7] = Ps2Float.CvtSW((int)ctx->GetFpuBits(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(7));
        // F5 and F4 are the x and y differences from position to target, and F3 becomes their
        // Euclidean length; for example, differences 3 and 4 give 5.
        ctx->F[5] = Ps2Float.Sub(ctx->F[7], ctx->F[0]);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        ctx->F[6] = Ps2Float.CvtSW((int)ctx->GetFpuBits(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(5));
        ctx->F[4] = Ps2Float.Sub(ctx->F[6], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(6));
        ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(4));
        ctx->F[3] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        ctx->F[3] = Ps2Float.Sqrt(ctx->F[3]);
        // Register 1 is built from an upper and a lower part and moved to F0 as a threshold; a
        // distance below it counts as already at the target.
        ctx->SetS32(1, unchecked((int)953221120));
        ctx->SetU64(1, ctx->GetU64(1) | 46871);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[0]);
        if (ctx->Cop1Condition)
        {
            // Near enough: the position is set exactly to the target, and the value at register
            // 17's pointer is left unchanged.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 172, ctx->GetFpuBits(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 168, ctx->GetFpuBits(7));
        }
        else
        {
            // F0 becomes this constant divided by the distance. It scales the differences into the
            // direction components kept at +16 and +20, while F2, the step length, is F20 times
            // the float at register 17's pointer.
            ctx->SetS32(1, unchecked((int)1065353216));
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[3]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[20], ctx->F[8]);
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[2]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(1));
            // The step would overshoot when the distance is less than the step length.
            bool outsideRange = !ctx->Cop1Condition;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(0));
            bool applyStep = true;
            if (outsideRange)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            }
            else
            {
                // The overshoot case snaps only when register 0's value compares below the step
                // length; otherwise it falls through to the normal step path.
                ctx->SetFpuBits(0, ctx->GetU32(0));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[2]);
                bool stepPositive = ctx->Cop1Condition;
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                if (stepPositive)
                {
                    // The unused share of the step, (step - distance) / step times the value at
                    // register 17, is written back there before snapping. For example, F20 5 and
                    // value 2 give step 10, and distance 4 leaves (10-4)/10*2 = 1.2.
                    ctx->F[0] = Ps2Float.Sub(ctx->F[2], ctx->F[3]);
                    ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[2]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[8], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 172, ctx->GetFpuBits(6));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 168, ctx->GetFpuBits(7));
                    applyStep = false;
                }
            }
            if (applyStep)
            {
                // Step path: both direction components are multiplied by the step length, and the
                // value at register 17 is overwritten with register 0's value.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                // The words stored at +32 and +36 are replaced by the copy a few lines below
                // before they are read.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(0));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetFpuBits(1));
                // The left/right doubleword load and store pair copies the 8 bytes at +48..+55 to
                // +32..+39 through register 2, moving the x and y offsets together.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 55));
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 48));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 39));
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 32));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                // The position at +168/+172 is advanced by the copied offsets and stored back.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 168));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 172));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 168, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 172, ctx->GetFpuBits(1));
            }
        }
        // The epilogue reloads everything the prologue saved, pops the frame and hands register 31
        // to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_00106A10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00106A10, ctx, ram))
        {
            return;
        }
        // Opens a 64-byte frame. Registers 16 and 17 are saved at +48 and +32 and the return
        // address at +16, while +0 and +4 later hold a float pair for sub_00106EA0.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48,  ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32,  ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16,  ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // Reads the entries at index and index-1 from the same table used by sub_00106860, each
        // with x at +0 and y at +4.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 160));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152));
        ctx->SetS32(5, ctx->GetS32(2) + -1);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(5, (int)(uint)(ctx->GetU32(5) << 3));
        ctx->SetS32(2, (int)(uint)(ctx->GetU32(2) << 3));
        ctx->SetS32(5, ctx->GetS32(3) + ctx->GetS32(5));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(6));
        {
            // Each square is formed as a 64-bit product. Its low and high 32-bit halves go to LO
            // and HI, and the register keeps only the low half.
            long product = (long)ctx->GetS32(4) * ctx->GetS32(4);
            ctx->LO = (ulong)(int)(product);
            ctx->HI = (ulong)(int)(product >> 32);
            ctx->SetS32(4, (int)product);
        }
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(7));
        {
            long product = (long)ctx->GetS32(2) * ctx->GetS32(2);
            ctx->LO = (ulong)(int)(product);
            ctx->HI = (ulong)(int)(product >> 32);
            ctx->SetS32(2, (int)product);
        }
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        // Register 2 becomes 1 when the squared distance between the two entries is below 4. For
        // example, differences 1 and 1 give 2, so it is 1; differences 2 and 0 give 4, so it is 0.
        ctx->SetU64(2, ctx->GetS64(2) < 4 ? 1UL : 0UL);
        // Entries that close end the routine without any call; only the saved registers are
        // restored.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        }
        else
        {
            // Virtual call through offsets 528/532 of the object's routine table, with the signed
            // 16-bit adjustment added to the object pointer.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 528));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 532));
            uint jumpTarget_171 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00106A8C);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(jumpTarget_171, ctx, ram);
            // A zero result in register 2 skips sub_00106AF8, while a nonzero result calls it with
            // the object in register 4. Either way, register 7 is reloaded from +152 afterwards.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152));
            }
            else
            {
                ctx->SetU64(31, 0x00106A9C);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00106AF8(ctx, ram);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152));
            }
            // Arguments for sub_00106EA0 are the object in register 4, the register-17 pointer in
            // register 5 and the frame base in register 6. The current entry is stored as floats
            // at +0 and +4 of that frame.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 160));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(3, (int)(uint)(ctx->GetU32(3) << 3));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->SetU64(31, 0x00106AE0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0));
            sub_00106EA0(ctx, ram);
            // Register 16 is restored separately in each branch, while register 17 and the return
            // address are restored in the shared tail.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
