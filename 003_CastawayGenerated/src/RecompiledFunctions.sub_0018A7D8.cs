/*
 * Updates a record whose guest address is in register 4, using CpuContext registers and guest
 * memory accessed through Ps2Memory. Two scale factors, held in F9 and F10, are first settled
 * against a block near guest address 5290544. Each one is either written into that block or taken
 * from it, depending on a flag word at offset 168. A weight in F12, supplied by the caller, and
 * its complement F8 then drive four matching passes, each over a three-float vector and a scalar.
 * A final scalar update follows, and control leaves through RuntimeDispatcher.OnReturn with
 * register 31.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Expects F12 to already hold the blend weight on entry, since nothing here sets it; F11, F13
    /// and F14 are loaded once below and are reused unchanged by all four passes, so they must not
    /// be overwritten in between.
    /// </summary>
    public static void sub_0018A7D8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method returns at once, so none of the memory updates
        // below and no OnReturn call happen.
        if (RuntimeDispatcher.CheckEntry(0x0018A7D8, ctx, ram)) return;
        ctx->SetS32(2, unchecked((int)5308416));
        ctx->SetS32(3, unchecked((int)5308416));
        // The unsigned add wraps: 5308416 + 4294944420 modulo 2^32 is 5285540, so register 5
        // receives the word 22876 bytes below register 2's value and then serves as the base for
        // the two defaults at offsets 1228 and 1232.
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2) + 4294944420u))));
        // Register 6 keeps a copy of 5308416 so the same block base can be recomputed into
        // register 3 after the first flag check.
        ctx->SetU64(6, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
        // 5308416 − 17872 = 5290544, the base of the block that holds the flag at +168 and the
        // stored factors at +128 and +96.
        ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + -17872)));
        ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(5) + 1232u)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(3) + 168u))));
        // F0 keeps the default for F10 because the second flag check may replace F10 with the
        // stored value, yet that check still needs the default in order to write it out.
        ctx->SetFpuBits(0, (ctx->GetFpuBits(10)));
        {
            // The flag is compared as a full 64-bit register against register 0, before F9 is
            // loaded. After this block F9 equals the word at +128 on either branch: either the
            // fresh default just written there, or the value already stored.
            bool b = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(5) + 1228u)));
            if (!b)
            {
                ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(3) + 128u)));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(3) + 128u), (ctx->GetFpuBits(9)));
            }
        }
        ctx->SetS32(3, unchecked((int)(ctx->GetS32(6) + -17872)));
        // Same flag word again: if it is zero, the default kept in F0 is stored at +96 and F10
        // keeps it; otherwise F10 takes the stored word. Either way F10 ends equal to the word at
        // +96.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(3) + 168u))));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(3) + 96u), (ctx->GetFpuBits(0)));
        }
        else
        {
            ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(3) + 96u)));
        }
        // Register 2 now points at the first three-float vector, read as x at +0, y at +4 and z at
        // +8.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(4) + 36u))));
        // Each constant is built in two steps: SetS32 supplies the upper half, the low 16 bits are
        // ORed in, and the resulting bit pattern is moved unconverted into an FPU register.
        ctx->SetS32(1, unchecked((int)1050214400));
        ctx->SetU64(1, (ulong)(ctx->GetU64(1) | 39322ul));
        ctx->SetFpuBits(14, ctx->GetU32(1));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2))));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2) + 4u)));
        ctx->SetS32(1, unchecked((int)1058471936));
        ctx->SetU64(1, (ulong)(ctx->GetU64(1) | 2621ul));
        ctx->SetFpuBits(13, ctx->GetU32(1));
        (ctx->F)[0] = Ps2Float.Mul((ctx->F)[3], (ctx->F)[14]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2) + 8u)));
        (ctx->F)[6] = Ps2Float.Mul((ctx->F)[4], (ctx->F)[13]);
        ctx->SetS32(1, unchecked((int)1038155776));
        ctx->SetU64(1, (ulong)(ctx->GetU64(1) | 18350ul));
        ctx->SetFpuBits(11, ctx->GetU32(1));
        // F5 is needed here only to form F8 = F5 − F12. F8 is computed once and reused by every
        // later pass, even though F5 is overwritten afterwards.
        ctx->SetS32(1, unchecked((int)1065353216));
        ctx->SetFpuBits(5, ctx->GetU32(1));
        (ctx->F)[7] = Ps2Float.Mul((ctx->F)[1], (ctx->F)[11]);
        // This pass's scalar comes from +40 and is scaled by F9 below.
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(4) + 40u)));
        (ctx->F)[0] = Ps2Float.Add((ctx->F)[0], (ctx->F)[6]);
        (ctx->F)[8] = Ps2Float.Sub((ctx->F)[5], (ctx->F)[12]);
        (ctx->F)[2] = Ps2Float.Mul((ctx->F)[9], (ctx->F)[2]);
        (ctx->F)[0] = Ps2Float.Add((ctx->F)[0], (ctx->F)[7]);
        (ctx->F)[3] = Ps2Float.Mul((ctx->F)[8], (ctx->F)[3]);
        (ctx->F)[1] = Ps2Float.Mul((ctx->F)[8], (ctx->F)[1]);
        (ctx->F)[0] = Ps2Float.Mul((ctx->F)[12], (ctx->F)[0]);
        (ctx->F)[4] = Ps2Float.Mul((ctx->F)[8], (ctx->F)[4]);
        (ctx->F)[2] = Ps2Float.Mul((ctx->F)[12], (ctx->F)[2]);
        (ctx->F)[1] = Ps2Float.Add((ctx->F)[0], (ctx->F)[1]);
        (ctx->F)[3] = Ps2Float.Add((ctx->F)[0], (ctx->F)[3]);
        (ctx->F)[0] = Ps2Float.Add((ctx->F)[0], (ctx->F)[4]);
        // Each component c becomes F8*c + F12*s, where s = x*F14 + y*F13 + z*F11 is formed from
        // the old components before any store. With illustrative values F8 = 0.75, F12 = 0.25 and
        // s = 4, a component of 8 becomes 6 + 1 = 7.
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(2) + 8u), (ctx->GetFpuBits(1)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(2)), (ctx->GetFpuBits(3)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(2) + 4u), (ctx->GetFpuBits(0)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(4) + 40u)));
        (ctx->F)[0] = Ps2Float.Mul((ctx->F)[8], (ctx->F)[1]);
        (ctx->F)[2] = Ps2Float.Add((ctx->F)[2], (ctx->F)[0]);
        // The candidate for the scalar v is F8*v + F12*F9*v, and it is stored only when strictly
        // smaller than v, so this field can drop here but never rise. For example, with F8 = 0.75,
        // F12 = 0.25, F9 = 2 and v = 10 the candidate is 12.5, so v stays 10.
        ctx->Cop1Condition = Ps2Float.CompareLt((ctx->F)[2], (ctx->F)[1]);
        if (ctx->Cop1Condition)
        {
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(4) + 40u), (ctx->GetFpuBits(2)));
        }
        // The second pass repeats the vector blend on the vector pointed to by +4, with the scalar
        // at +8 scaled by F9.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(4) + 4u))));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(4) + 8u)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2))));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2) + 4u)));
        (ctx->F)[5] = Ps2Float.Mul((ctx->F)[9], (ctx->F)[5]);
        (ctx->F)[0] = Ps2Float.Mul((ctx->F)[2], (ctx->F)[14]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2) + 8u)));
        (ctx->F)[4] = Ps2Float.Mul((ctx->F)[3], (ctx->F)[13]);
        (ctx->F)[6] = Ps2Float.Mul((ctx->F)[1], (ctx->F)[11]);
        (ctx->F)[2] = Ps2Float.Mul((ctx->F)[8], (ctx->F)[2]);
        (ctx->F)[0] = Ps2Float.Add((ctx->F)[0], (ctx->F)[4]);
        (ctx->F)[1] = Ps2Float.Mul((ctx->F)[8], (ctx->F)[1]);
        (ctx->F)[3] = Ps2Float.Mul((ctx->F)[8], (ctx->F)[3]);
        (ctx->F)[0] = Ps2Float.Add((ctx->F)[0], (ctx->F)[6]);
        (ctx->F)[5] = Ps2Float.Mul((ctx->F)[12], (ctx->F)[5]);
        (ctx->F)[0] = Ps2Float.Mul((ctx->F)[12], (ctx->F)[0]);
        (ctx->F)[1] = Ps2Float.Add((ctx->F)[0], (ctx->F)[1]);
        (ctx->F)[2] = Ps2Float.Add((ctx->F)[0], (ctx->F)[2]);
        (ctx->F)[0] = Ps2Float.Add((ctx->F)[0], (ctx->F)[3]);
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(2) + 8u), (ctx->GetFpuBits(1)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(2)), (ctx->GetFpuBits(2)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(2) + 4u), (ctx->GetFpuBits(0)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(4) + 8u)));
        (ctx->F)[0] = Ps2Float.Mul((ctx->F)[8], (ctx->F)[1]);
        (ctx->F)[2] = Ps2Float.Add((ctx->F)[5], (ctx->F)[0]);
        // As in the first pass, the lower candidate wins, and the field at +8 is rewritten only
        // when it shrinks.
        ctx->Cop1Condition = Ps2Float.CompareLt((ctx->F)[2], (ctx->F)[1]);
        if (ctx->Cop1Condition)
        {
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(4) + 8u), (ctx->GetFpuBits(2)));
        }
        // The third and fourth passes use F10 instead of F9 as the scalar factor; this pass
        // handles the vector pointed to by +60 and the scalar at +64.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(4) + 60u))));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(4) + 64u)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2))));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2) + 4u)));
        (ctx->F)[5] = Ps2Float.Mul((ctx->F)[10], (ctx->F)[5]);
        (ctx->F)[0] = Ps2Float.Mul((ctx->F)[2], (ctx->F)[14]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2) + 8u)));
        (ctx->F)[4] = Ps2Float.Mul((ctx->F)[3], (ctx->F)[13]);
        (ctx->F)[6] = Ps2Float.Mul((ctx->F)[1], (ctx->F)[11]);
        (ctx->F)[2] = Ps2Float.Mul((ctx->F)[8], (ctx->F)[2]);
        (ctx->F)[0] = Ps2Float.Add((ctx->F)[0], (ctx->F)[4]);
        (ctx->F)[1] = Ps2Float.Mul((ctx->F)[8], (ctx->F)[1]);
        (ctx->F)[3] = Ps2Float.Mul((ctx->F)[8], (ctx->F)[3]);
        (ctx->F)[0] = Ps2Float.Add((ctx->F)[0], (ctx->F)[6]);
        (ctx->F)[5] = Ps2Float.Mul((ctx->F)[12], (ctx->F)[5]);
        (ctx->F)[0] = Ps2Float.Mul((ctx->F)[12], (ctx->F)[0]);
        (ctx->F)[1] = Ps2Float.Add((ctx->F)[0], (ctx->F)[1]);
        (ctx->F)[2] = Ps2Float.Add((ctx->F)[0], (ctx->F)[2]);
        (ctx->F)[0] = Ps2Float.Add((ctx->F)[0], (ctx->F)[3]);
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(2) + 8u), (ctx->GetFpuBits(1)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(2)), (ctx->GetFpuBits(2)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(2) + 4u), (ctx->GetFpuBits(0)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(4) + 64u)));
        (ctx->F)[0] = Ps2Float.Mul((ctx->F)[8], (ctx->F)[1]);
        (ctx->F)[5] = Ps2Float.Add((ctx->F)[5], (ctx->F)[0]);
        ctx->Cop1Condition = Ps2Float.CompareLt((ctx->F)[5], (ctx->F)[1]);
        if (ctx->Cop1Condition)
        {
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(4) + 64u), (ctx->GetFpuBits(5)));
        }
        // The fourth pass handles the vector pointed to by +68 and the scalar at +72, again scaled
        // by F10.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(4) + 68u))));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(4) + 72u)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2))));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2) + 4u)));
        (ctx->F)[5] = Ps2Float.Mul((ctx->F)[10], (ctx->F)[5]);
        (ctx->F)[0] = Ps2Float.Mul((ctx->F)[2], (ctx->F)[14]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2) + 8u)));
        (ctx->F)[4] = Ps2Float.Mul((ctx->F)[3], (ctx->F)[13]);
        (ctx->F)[6] = Ps2Float.Mul((ctx->F)[1], (ctx->F)[11]);
        (ctx->F)[2] = Ps2Float.Mul((ctx->F)[8], (ctx->F)[2]);
        (ctx->F)[0] = Ps2Float.Add((ctx->F)[0], (ctx->F)[4]);
        (ctx->F)[1] = Ps2Float.Mul((ctx->F)[8], (ctx->F)[1]);
        (ctx->F)[3] = Ps2Float.Mul((ctx->F)[8], (ctx->F)[3]);
        (ctx->F)[0] = Ps2Float.Add((ctx->F)[0], (ctx->F)[6]);
        (ctx->F)[5] = Ps2Float.Mul((ctx->F)[12], (ctx->F)[5]);
        (ctx->F)[0] = Ps2Float.Mul((ctx->F)[12], (ctx->F)[0]);
        (ctx->F)[1] = Ps2Float.Add((ctx->F)[0], (ctx->F)[1]);
        (ctx->F)[2] = Ps2Float.Add((ctx->F)[0], (ctx->F)[2]);
        (ctx->F)[0] = Ps2Float.Add((ctx->F)[0], (ctx->F)[3]);
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(2) + 8u), (ctx->GetFpuBits(1)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(2)), (ctx->GetFpuBits(2)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(2) + 4u), (ctx->GetFpuBits(0)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(4) + 72u)));
        (ctx->F)[0] = Ps2Float.Mul((ctx->F)[8], (ctx->F)[1]);
        (ctx->F)[5] = Ps2Float.Add((ctx->F)[5], (ctx->F)[0]);
        ctx->Cop1Condition = Ps2Float.CompareLt((ctx->F)[5], (ctx->F)[1]);
        if (ctx->Cop1Condition)
        {
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(4) + 72u), (ctx->GetFpuBits(5)));
        }
        // The field at +12 is blended toward a fixed constant as F8*v + F12*constant. Unlike the
        // earlier scalars, it is written back without any comparison.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(4) + 12u)));
        ctx->SetS32(1, unchecked((int)1043857408));
        ctx->SetU64(1, (ulong)(ctx->GetU64(1) | 20972ul));
        ctx->SetFpuBits(0, ctx->GetU32(1));
        (ctx->F)[1] = Ps2Float.Mul((ctx->F)[8], (ctx->F)[1]);
        (ctx->F)[0] = Ps2Float.Mul((ctx->F)[12], (ctx->F)[0]);
        (ctx->F)[0] = Ps2Float.Add((ctx->F)[0], (ctx->F)[1]);
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(4) + 12u), (ctx->GetFpuBits(0)));
        // The method exits by passing the address held in register 31 to the dispatcher.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
