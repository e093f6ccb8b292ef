/*
 * Runs one guest routine on the emulated CPU state and RAM. It takes two object pointers in
 * registers 4 and 5, keeps them in saved registers 17 and 18, and checks values reached from the
 * address 0x00514D30 to decide whether to act at all. When those checks and the call to
 * sub_001249A0 pass, it subtracts two 3-float vectors held by a global object, stores a rotated
 * copy at offset 76 of the first object and normalizes it. It then makes two indirect calls
 * through the second object's table and calls sub_0034E900 and sub_0034E9A0. Every path past the
 * entry check leaves through the shared epilogue.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0033AE28(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true the routine returns at once, before the
        // frame is built.
        if (RuntimeDispatcher.CheckEntry(0x0033AE28, ctx, ram)) return;
        // Opens an 80-byte frame in register 29: sp+16 holds register 31, sp+32/48/64 hold the
        // 128-bit saves of registers 18/17/16, and sp+0..11 is scratch for the vector copy below.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(2, unchecked((int)(((uint)(0X0051)) << 16)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)((int)(64)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)((int)(48)), ctx->GetVec(17));
        // Adding register 0, which reads as zero, makes a plain copy: register 16 keeps the base,
        // 17 the first argument and 18 the second.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)((int)(32)), ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)((int)(16)), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + 19760);
        // A null pointer at base+372 skips every state check and goes straight to the sub_001249A0
        // call.
        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)((int)(372))))));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        if (!(ctx->GetU64(4) == ctx->GetU64(0)))
        {
            // A null field at +20 also jumps to the sub_001249A0 call, with register 4 already set
            // to first object+340.
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)((int)(20))))));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, ctx->GetS32(17) + 340);
                goto L0;
            }
            // The word at +1844 picks the path. A value of 5 ends the routine. Below 6 (unsigned),
            // a 1 ends it; from 6 up, an 8 ends it; any other value asks sub_001DD428. For
            // example, 3 is under 6, is compared with 1, differs, so the call is made.
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)((int)(1844))))));
            ctx->SetS32(2, 5);
            bool eqTmp1 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(2, (ctx->GetU64(3) < ((ulong)(6)) ? 1UL : 0UL));
            if (eqTmp1) goto L2;
            bool ne = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 1);
            if (!ne)
            {
                ctx->SetS32(2, 8);
            }
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)((int)(64))));
                goto L3;
            }
            // Register 31 takes the resume address, and register 4 still holds the pointer read
            // from base+372 as the argument.
            ctx->SetU64(31, 3387024UL);
            sub_001DD428(ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            // The signed result ends the routine when it lies in 2..4. For example, 3 is under 5
            // and not under 2, so it exits; 7 fails the under-5 test and continues.
            ctx->SetU64(2, (ctx->GetS64(3) < (long)((ulong)(5)) ? 1UL : 0UL));
            bool eqTmp2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, (ctx->GetS64(3) < (long)((ulong)(2)) ? 1UL : 0UL));
            if (!eqTmp2 && ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)((int)(64))));
                goto L3;
            }
        }
        ctx->SetS32(4, ctx->GetS32(17) + 340);
        L0:
        ;
        ctx->SetU64(31, 3387060UL);
        // The second argument is zero and the first is first object+340. A zero result ends the
        // routine.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001249A0(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)((int)(64))));
            goto L3;
        }
        // The pointer at first object+356 must be non-null and its word at +40 non-zero, or the
        // routine ends through L2.
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)((int)(356))))));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)((int)(64))));
            goto L3;
        }
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)((int)(40))))));
        bool eqTmp3 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 6 is again 0x00514D30. Its words at +384 and +400 are read below.
        ctx->SetS32(6, ctx->GetS32(16) + 19760);
        if (!eqTmp3)
        {
            ctx->SetS32(5, ctx->GetS32(17) + 76);
            // Loads the 3-float vectors at +1632 and +1788 of the object at base+384. Float
            // registers 0/1/2 become x/y/z of the second minus the first.
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)((int)(384))))));
            ctx->SetS32(3, ctx->GetS32(2) + 1788);
            ctx->SetS32(4, ctx->GetS32(2) + 1632);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)((int)(1632))));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)((int)(8))));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)((int)(8))));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)((int)(1788))));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
            // The difference is written to sp+0..11, then copied as 12 bytes into first
            // object+76..87 by a left/right doubleword pair plus one word.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)((int)(8)), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)((int)(0)), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)((int)(4)), ctx->GetFpuBits(1));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)((int)(7)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)((int)(8))))));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + (uint)((int)(83)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + (uint)((int)(76)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)((int)(84)), ctx->GetU32(3));
            // Rewrites the vector at +76 as (-y, x, w). Here x and y come from the difference and
            // w is the float at first object+8, so the copied z is overwritten.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)((int)(80))));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)((int)(76))));
            ctx->F[3] = Ps2Float.Neg(ctx->F[0]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)((int)(8))));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)((int)(80)), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)((int)(84)), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)((int)(76)), ctx->GetFpuBits(3));
            // Computes the length sqrt(y² + x² + w²). Register 0 supplies the 0.0 bit pattern for
            // the equality test.
            ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)((int)(4))));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)((int)(8))));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            ctx->F[1] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
            ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
            ctx->SetFpuBits(0, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
            // A zero length skips the division and leaves the vector as is. Otherwise each
            // component is multiplied by 1/length: (-3, 4, 0) has length 5, scale 0.2, and becomes
            // (-0.6, 0.8, 0).
            if (ctx->Cop1Condition)
            {
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)((int)(400))))));
            }
            else
            {
                // 0x3F800000 is the IEEE-754 bit pattern of 1.0f, so float register 2 becomes the
                // reciprocal of the length.
                ctx->SetS32(1, unchecked((int)(((uint)(0X3F80)) << 16)));
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->F[2] = Ps2Float.Div(ctx->F[2], ctx->F[1]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)((int)(76)), ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)((int)(4))));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)((int)(8))));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + (uint)((int)(4)), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + (uint)((int)(8)), ctx->GetFpuBits(0));
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)((int)(400))))));
            }
            // If the pointer at base+400 is null, or its word at +688 is 0 or 8, the first
            // indirect call, the 12-byte copy and sub_0034E900 all run. Any other value jumps to
            // L1.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)((int)(96))))));
            }
            else
            {
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)((int)(688))))));
                bool eqTmp4 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                if (!eqTmp4)
                {
                    // XOR with 8 gives zero only for 8, so register 3 is 1 exactly when the value
                    // is neither 0 nor 8.
                    ctx->SetU64(2, ctx->GetU64(2) ^ (ulong)((int)(8)));
                    ctx->SetU64(3, (ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL));
                }
                bool ne2 = !(ctx->GetU64(3) == ctx->GetU64(0));
                // Set before the jump so register 5 is first object+48 at L1 on both paths.
                ctx->SetS32(5, ctx->GetS32(17) + 48);
                if (ne2) goto L1;
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)((int)(96))))));
            }
            ctx->SetS32(16, ctx->GetS32(17) + 48);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // Reads a signed 16-bit offset at +368 and a function pointer at +372 from the table
            // at second object+96. The call receives the second object plus that offset, and first
            // object+48.
            ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)((int)(368))))));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)((int)(372))))));
            uint ptr = ctx->GetU32(2);
            ctx->SetU64(31, 3387388UL);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ptr, ctx, ram);
            // Copies 12 bytes from the first object's start to +12..23 of the object at first
            // object+356. That object and the second object are then passed to sub_0034E900.
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)((int)(356))))));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + (uint)((int)(7)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17));
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)((int)(8))))));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + (uint)((int)(19)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3) + (uint)((int)(12)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + (uint)((int)(20)), ctx->GetU32(4));
            ctx->SetU64(31, 3387428UL);
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)((int)(356))))));
            sub_0034E900(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            L1:
            ;
            // Re-reads the table at second object+96 for a second offset-adjusted indirect call.
            // Then sub_0034E9A0 gets the object at first object+356 and the second object.
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)((int)(96))))));
            ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)((int)(368))))));
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)((int)(372))))));
            uint ptr2 = ctx->GetU32(3);
            ctx->SetU64(31, 3387452UL);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ptr2, ctx, ram);
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)((int)(356))))));
            ctx->SetU64(31, 3387464UL);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0034E9A0(ctx, ram);
        }
        L2:
        ;
        // Only paths reaching L2 reload register 16 here; the jumps to L3 reload it themselves.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)((int)(64))));
        L3:
        ;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)((int)(48))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)((int)(32))));
        // Restores the return address, pops the 80-byte frame and returns through the dispatcher
        // with that address.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)((int)(16))));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
