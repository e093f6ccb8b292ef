/*
 * Runs one step of a five-state machine for a structure whose address arrives in register 4 and is
 * kept in register 16 for the whole call; the current state word sits at +8. After reserving a
 * 160-byte frame, the code leaves at once unless the word at +44 is nonzero and either +128 is
 * nonzero or both +52 and +48 are. It then reads a handler address from a word table indexed by
 * the state and jumps to one of five handler blocks, passing any other address to
 * RuntimeDispatcher. The handlers make calls and do float arithmetic on the structure and on a
 * second object whose address sits at +16, and several of them write a new state to +8. Each
 * handler leaves through the shared epilogue, which restores register 16, the return address and
 * the stack pointer before returning through RuntimeDispatcher.OnReturn.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>0x0033E078</summary>
    public static void sub_0033E078(CpuContext* ctx, byte* ram)
    {
        // Function entry — check block dispatch table
        if (RuntimeDispatcher.CheckEntry(0x33E078, ctx, ram)) return;
        // Reserves a 160-byte frame with register 29 as the stack pointer; the +160 in the
        // epilogue must stay paired with this value.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        // Saves the full 128-bit register 16 at sp+144 because the body overwrites it with the
        // structure address; the shared exit and two direct restores reload it from this slot.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));  // sq
        // Saves the return address at sp+128, since register 31 is overwritten with a continuation
        // address before every call below.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128, ctx->GetU64(31));
        // Copies the first argument into register 16 (adding register 0, which reads as zero), so
        // the structure pointer survives the calls that reuse register 4.
        ctx->SetU64(16, ((ctx->GetU64(4) + ctx->GetU64(0))));
        // A zero word at +44 means the function exits without touching the state.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44));
        {
            bool __cond = (ctx->GetU64(2) == ctx->GetU64(0));
            if (__cond) goto L_0033e0cc;
        }
        // A nonzero word at +128 skips the +52 and +48 checks and goes straight to dispatch; when
        // it is zero, both of those words must be nonzero to proceed.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 128));
        {
            bool __cond = (ctx->GetU64(2) != ctx->GetU64(0));
            if (__cond) goto L_0033e0a4;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52));
        {
            bool __cond = (ctx->GetU64(2) == ctx->GetU64(0));
            if (__cond) goto L_0033e0cc;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48));
        {
            bool __cond = (ctx->GetU64(2) == ctx->GetU64(0));
            if (__cond) goto L_0033e0cc;
        }
L_0033e0a4:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
        // The state is compared unsigned, so 0 to 4 pass and anything else, a negative word
        // included, exits; for example, state 7 yields 0 here and the function leaves.
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 5ul ? 1 : 0));
        {
            // The condition is captured before register 2 is overwritten with the table's high
            // part on the next line; evaluating it after that assignment would break the bounds
            // check.
            bool __cond = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 5111808);
            if (__cond) goto L_0033e0cc;
        }
        // Multiplies the state by 4 to get a word offset (state 3 gives 12) and adds it to the
        // table base built from the high constant plus -24208.
        ctx->SetS32(3, (int)((uint)((uint)ctx->GetU32(3) << (int)((uint)2))));
        ctx->SetS32(2, ctx->GetS32(2) + -24208);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        // The loaded word is a code address: the five known handler addresses become direct jumps,
        // and any other value goes to RuntimeDispatcher.JumpIndirect.
        switch (ctx->GetU32(4))
        {
            case 0x33E0E0: goto L_0033e0e0;
            case 0x33E118: goto L_0033e118;
            case 0x33E390: goto L_0033e390;
            case 0x33E3BC: goto L_0033e3bc;
            case 0x33E4EC: goto L_0033e4ec;
        }
        // Indirect jump — use runtime dispatch
        RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
        return;
L_0033e0e0:
        ctx->SetS32(4, 5832704);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44));
        // Register 31 receives the address that follows the call; every direct and indirect call
        // in this function is preceded by the same setup.
        ctx->SetU64(31, ((ulong)0x33e0f0));
        ctx->SetS32(4, ctx->GetS32(4) + -16576);
        sub_004128A0(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 128));
        {
            // When +128 is nonzero, the second sub_004128A0 call (with the +52 word) is skipped;
            // register 2 is 1 on both paths, so the state written next is 1 either way.
            bool __cond = (ctx->GetU64(3) != ctx->GetU64(0));
            ctx->SetS32(2, 1);
            if (__cond) goto L_0033e110;
        }
        ctx->SetS32(4, 5767168);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52));
        ctx->SetU64(31, ((ulong)0x33e10c));
        ctx->SetS32(4, ctx->GetS32(4) + 21856);
        sub_004128A0(ctx, ram);
        ctx->SetS32(2, 1);
L_0033e110:
        {
            // __bdslot is always 1, so the store runs first and the jump is unconditional; several
            // handlers end with this pattern of a last write followed by the jump to the exit.
            int __bdslot = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
            if (__bdslot != 0) goto L_0033e0cc;
        }
L_0033e118:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 132));
        ctx->SetS32(4, (int)((short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));
        ctx->SetU64(31, ((ulong)0x33e12c));
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        // Indirect call — use runtime dispatch
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        {
            // A zero result in register 2 from that indirect call ends the step with the state
            // unchanged.
            bool __cond = (ctx->GetU64(2) == ctx->GetU64(0));
            if (__cond) goto L_0033e0cc;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 132));
        // The record's +24 and +28 entries follow the same pattern; for example, a halfword of -8
        // with the structure at 0x1000 passes 0xFF8 in register 4.
        ctx->SetS32(4, (int)((short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28));
        ctx->SetU64(31, ((ulong)0x33e148));
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        // Indirect call — use runtime dispatch
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        ctx->SetU64(31, ((ulong)0x33e150));
        // Passes the stack pointer as the buffer argument to sub_003DB680.
        ctx->SetU64(4, ((ctx->GetU64(29) + ctx->GetU64(0))));
        sub_003DB680(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 128));
        {
            // With +128 nonzero, only sp+104 is cleared before the shared block; otherwise the +16
            // object is configured first by the calls below.
            bool __cond = (ctx->GetU64(3) == ctx->GetU64(0));
            if (__cond) goto L_0033e260;
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetU32(0));
        goto L_0033e2b4;
L_0033e260:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
        ctx->SetS32(5, 1);
        // The float argument in FPU register 12 is loaded by bit pattern through register 1;
        // registers 5, 6, 7 and 8 get 1, the +52 word, -1 and zero for sub_003F19B0.
        ctx->SetS32(1, -1082130432);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetS32(7, -1);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52));
        ctx->SetU64(31, ((ulong)0x33e17c));
        ctx->SetU64(8, ((ctx->GetU64(0) + ctx->GetU64(0))));
        sub_003F19B0(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
        ctx->SetS32(5, 131072);
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        // Stores a float pattern at the +16 object's +92, then stores this structure's address at
        // that object's +112 and zero at its +108, before sub_003F3E30 runs with register 5 =
        // 131072 and the same FPU register 12.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 92, ctx->GetFpuBits(12));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 112, ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 108, ctx->GetU32(0));
        ctx->SetU64(31, ((ulong)0x33e1a8));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
        sub_003F3E30(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetU32(0));
L_0033e2b4:
        ctx->SetS32(4, ctx->GetS32(29) + 64);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100, ctx->GetU32(0));
        ctx->SetU64(6, ((ctx->GetU64(29) + ctx->GetU64(0))));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 103);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 96);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 83);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 76);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84, ctx->GetU32(3));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 83);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 76);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetU32(3));
        ctx->SetU64(31, ((ulong)0x33e1f8));
        // sub_003C5930 gets register 4 = sp+64 (the triple at sp+76 follows it), register 5 = the
        // +20 object's address plus 104, and register 6 = sp.
        ctx->SetS32(5, ctx->GetS32(5) + 104);
        sub_003C5930(ctx, ram);
        ctx->SetS32(2, -365756416);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44));
        // Register 2 becomes the constant's high part ORed with 6332; only when +44 equals this
        // value are the two triples rewritten below. FPU register 9 is loaded from sp+76 on both
        // paths.
        ctx->SetU64(2, ctx->GetU64(2) | ((ulong)((ushort)((int)(ushort)6332))));
        {
            bool __cond = (ctx->GetU64(3) != ctx->GetU64(2));
            ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76));
            if (__cond) goto L_0033e58c;
        }
        // On a match, the first triple becomes (x1*A, y1*B, 0) and the second becomes (-x1*A,
        // -y1*B, z2*C), where A and B are the two constants built next, C is the third, and z2 is
        // the word at sp+84.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));
        ctx->SetS32(1, 1050214400);
        ctx->SetU64(1, ctx->GetU64(1) | ((ulong)(unchecked((ushort)(short)(ushort)39322))));
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(1, 1059586048);
        ctx->SetU64(1, ctx->GetU64(1) | ((ulong)(unchecked((ushort)(short)(ushort)62915))));
        ctx->SetFpuBits(4, ctx->GetU32(1));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84));
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
        ctx->SetS32(1, 1045168128);
        ctx->SetU64(1, ctx->GetU64(1) | ((ulong)(unchecked((ushort)(short)(ushort)52429))));
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(1));
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(2));
        ctx->F[1] = Ps2Float.Neg(ctx->F[1]);
        ctx->F[2] = Ps2Float.Neg(ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetFpuBits(2));
        // Reloads FPU register 9 because sp+76 was just rewritten.
        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76));
L_0033e58c:
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));
        // Takes the difference of the two triples (second minus first), squaring each component
        // and parking it at sp+96 to sp+104.
        ctx->F[1] = Ps2Float.Sub(ctx->F[9], ctx->F[7]);
        ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84));
        ctx->F[2] = Ps2Float.Sub(ctx->F[8], ctx->F[6]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72));
        ctx->F[3] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetFpuBits(1));
        ctx->F[0] = Ps2Float.Sub(ctx->F[10], ctx->F[5]);
        ctx->F[4] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100, ctx->GetFpuBits(2));
        ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetFpuBits(0));
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[4]);
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[1]);
        // The length is sqrt(dx²+dy²+dz²); for example, triples (0,0,0) and (3,4,0) give 9+16+0 =
        // 25 and a length of 5.
        ctx->F[3] = Ps2Float.Sqrt(ctx->F[3]);
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // The sums x1+x2, y1+y2 and z1+z2 are each multiplied by the constant in FPU register 1,
        // which also scales the length; the scaled sums go to sp+96 to sp+104 and the raw sums to
        // sp+112 to sp+120.
        ctx->F[7] = Ps2Float.Add(ctx->F[7], ctx->F[9]);
        ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[8]);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
        ctx->SetS32(3, ctx->GetS32(16) + 96);
        ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[10]);
        ctx->SetS32(4, 2);
        ctx->F[2] = Ps2Float.Mul(ctx->F[7], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetFpuBits(3));
        ctx->F[4] = Ps2Float.Mul(ctx->F[6], ctx->F[1]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[1]);
        // The scaled length is multiplied again by the float at +152 of the +20 object, and this
        // result overwrites the earlier value stored at +40.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 152));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetFpuBits(2));
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetFpuBits(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116, ctx->GetFpuBits(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120, ctx->GetFpuBits(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetFpuBits(3));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 103);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 96);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104));
        // Copies the three scaled sums from sp+96 into the structure's +96 to +104 as an unaligned
        // 12-byte move.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 103);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 96);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 104, ctx->GetU32(5));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 152));
        // Multiplies each copied component by the same +152 float of the +20 object.
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetFpuBits(0));
        // Adds the triple at +48 to +56 of the object whose address sits at +36, component by
        // component, into +96 to +104.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 48));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 100));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 100, ctx->GetFpuBits(2));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56));
        // Register 4 was set to 2 earlier, so the state becomes 2; the final +104 store runs in
        // the delay-slot pattern just before the exit.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(4));
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
        {
            int __bdslot = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 104, ctx->GetFpuBits(3));
            if (__bdslot != 0) goto L_0033e0cc;
        }
L_0033e390:
        ctx->SetS32(2, 1);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
        {
            bool __cond = (ctx->GetS64(5) < ((long)((long)(0))));
            // Writes 1 to +116 on both paths; sub_0034FE50 runs only when the word at +24 is
            // non-negative as signed, with that word in register 5 and the structure in register
            // 4.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 116, ctx->GetU32(2));
            if (!__cond)
            {
                ctx->SetU64(31, ((ulong)0x33e3a8));
                ctx->SetU64(4, ((ctx->GetU64(16) + ctx->GetU64(0))));
                sub_0034FE50(ctx, ram);
            }
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 112));
        {
            bool __cond = (ctx->GetU64(2) == ctx->GetU64(0));
            // When +112 is zero, the state stays unchanged; register 2 becomes 3 on both paths,
            // but only the nonzero path stores it as the new state.
            ctx->SetS32(2, 3);
            if (__cond) goto L_0033e0cc;
        }
        {
            int __bdslot = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
            if (__bdslot != 0) goto L_0033e0cc;
        }
L_0033e3bc:
        ctx->SetS32(2, 4849664);
        ctx->SetS32(1, 1114636288);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // The factor g is a float read at the base plus 4294966724 (2^32 − 572), multiplied by the
        // constant in FPU register 1.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966724));
        ctx->SetS32(3, ctx->GetS32(16) + 84);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84));
        ctx->SetS32(2, ctx->GetS32(16) + 72);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        ctx->SetS32(4, 1);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72));
        // Scales the triple at +84 to +92 by g, keeps the result at sp+0 to sp+8 and adds it to
        // +72 to +80; for example, (2,0,-1) with g = 0.5 added to (10,10,10) gives (11,10,9.5).
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(2));
        // Writes 1 to +12 before the +128 test, so it happens on both outcomes.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 128));
        {
            bool __cond = (ctx->GetU64(2) == ctx->GetU64(0));
            if (__cond) goto L_0033e8f4;
        }
        // With +128 nonzero the step ends here; register 16 is restored directly, and the jump
        // skips the identical reload at the shared exit.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        goto L_0033e594;
L_0033e8f4:
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetU64(5, ((ctx->GetU64(0) + ctx->GetU64(0))));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
        ctx->SetU64(6, ((ctx->GetU64(0) + ctx->GetU64(0))));
        // Fills sp+0 to sp+8 with one float three times and passes sp in register 7, with zeros in
        // registers 5 and 6, to sub_003EDC78 for the +16 object.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
        ctx->SetU64(7, ((ctx->GetU64(29) + ctx->GetU64(0))));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(0));
        ctx->SetU64(31, ((ulong)0x33e460));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0));
        sub_003EDC78(ctx, ram);
        ctx->SetS32(2, 4849664);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
        ctx->SetU64(31, ((ulong)0x33e474));
        // The third argument to sub_003EED48 is a word at the base plus 4294966712 (2^32 − 584);
        // the +36 word is the second.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966712));
        sub_003EED48(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
        ctx->SetU64(31, ((ulong)0x33e480));
        ctx->SetS32(5, 131072);
        sub_003F3B20(ctx, ram);
        {
            // A zero result from sub_003F3B20 ends the step with the state unchanged.
            bool __cond = (ctx->GetU64(2) == ctx->GetU64(0));
            if (__cond) goto L_0033e0cc;
        }
        // With +108 nonzero, the +16 object gets sub_003F3E30 with FPU register 12 zero, then
        // sub_003F3940 with another float pattern and register 6 = 1, and the state becomes 4.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 108));
        {
            bool __cond = (ctx->GetU64(2) == ctx->GetU64(0));
            if (__cond)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56));
                goto L_0033e4c8;
            }
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
        ctx->SetFpuBits(12, ctx->GetU32(0));
        ctx->SetU64(31, ((ulong)0x33e4a4));
        ctx->SetS32(5, 131072);
        sub_003F3E30(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
        ctx->SetS32(5, 131072);
        ctx->SetS32(1, 1065287680);
        ctx->SetU64(1, ctx->GetU64(1) | ((ulong)(unchecked((ushort)(short)(ushort)48759))));
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetU64(31, ((ulong)0x33e4c0));
        ctx->SetS32(6, 1);
        sub_003F3940(ctx, ram);
        {
            int __bdslot = 1;
            ctx->SetS32(2, 4);
            if (__bdslot != 0) goto L_0033e4e4;
        }
L_0033e4c8:
        {
            // The test uses the +56 word before register 2 is replaced by 4: a zero word sets
            // state 4, while a nonzero word calls sub_003F2ED8 and leaves the state unchanged.
            bool __cond = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 4);
            if (__cond) goto L_0033e4e4;
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
        ctx->SetU64(31, ((ulong)0x33e4dc));
        ctx->SetS32(5, 131072);
        sub_003F2ED8(ctx, ram);
        {
            int __bdslot = 1;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
            if (__bdslot != 0) goto L_0033e594;
        }
L_0033e4e4:
        {
            int __bdslot = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
            if (__bdslot != 0) goto L_0033e0cc;
        }
L_0033e4ec:
        ctx->SetS32(2, 1);
        // Sets only the flag at +120; this handler leaves the state at +8 as it was.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 120, ctx->GetU32(2));
L_0033e0cc:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
L_0033e594:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        // Return — use runtime dispatch
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
