/*
 * Two routines share one object passed in r4 (a0). sub_00182060 fills that object's fields with
 * starting values and stores its second and third arguments at offsets 880 and 884. sub_00182210
 * reads the record pointer at offset 880, scales three floats in that record in place, and then
 * makes a chain of calls on the object's sub-blocks at offsets 576 and 640, ending with an
 * indirect call. Both follow the MIPS register convention held in CpuContext: r29 is the stack
 * pointer and r31 the return address. Each saves r16–r19 and r31 on its frame, restores them, and
 * leaves through RuntimeDispatcher.OnReturn. Each first passes its own address (1581152 is
 * 0x182060, 1581584 is 0x182210) to RuntimeDispatcher.CheckEntry and returns at once when that
 * reports true.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00182060(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1581152, ctx, ram)) return;
        // Opens a 96-byte frame; the saved registers go at sp+32..95 and r31 at sp+16, and all of
        // them are read back at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        ctx->SetS32(3, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        // Adding r0, which always reads zero, makes this a plain copy: s0 keeps the object
        // pointer, s3 keeps a1 and s2 keeps a2 so they survive the call below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        ctx->SetS32(2, ctx->GetS32(2) + 13080);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        ctx->SetS32(4, ctx->GetS32(16) + 28);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        // Header words: +20 gets the sum built in r2, +16, +8 and +12 get 1, and +0, +4 and +24
        // get zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(2));
        ctx->SetS32(7, ctx->GetS32(16) + 80);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(3));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
        ctx->SetS32(2, 3);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
        ctx->SetS32(5, -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x18, ctx->GetU32(0));
        // r4 is s0+28 here, so these six stores clear s0+56 through s0+76.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 44, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 48, ctx->GetU32(0));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        while (!(ctx->GetU64(2) == ctx->GetU64(5)))
        {
            ctx->SetS32(2, ctx->GetS32(2) + -1);
        }
        // Two sub-blocks 248 bytes apart, at s0+80 (r7) and s0+328 (r5), are cleared with the same
        // pattern: an array at +112 and the words at +240 and +244.
        ctx->SetS32(5, ctx->GetS32(4) + 300);
        ctx->SetS32(2, ctx->GetS32(7) + 112);
        ctx->SetS32(3, 3);
        ctx->SetS32(4, ctx->GetS32(16) + 704);
        ctx->SetS32(17, ctx->GetS32(16) + 936);
        ctx->SetS32(6, -1);
        bool firstLoopAgain;
        // r3 counts 3, 2, 1, 0, -1 and the loop stops at -1, so it runs four times. r2 steps by 32
        // from s0+192, zeroing +12 and +28 of the entries at s0+192, 224, 256 and 288.
        do
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28, ctx->GetU32(0));
            firstLoopAgain = !(ctx->GetU64(3) == ctx->GetU64(6));
            ctx->SetS32(2, ctx->GetS32(2) + 32);
        }
        while (firstLoopAgain);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 244, ctx->GetU32(0));
        ctx->SetS32(2, 3);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 240, ctx->GetU32(0));
        ctx->SetS32(3, -1);
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        while (!(ctx->GetU64(2) == ctx->GetU64(3)))
        {
            ctx->SetS32(2, ctx->GetS32(2) + -1);
        }
        // The second block's array starts at s0+328+112 = s0+440 and gets the same four-entry
        // clear.
        ctx->SetS32(2, ctx->GetS32(5) + 112);
        ctx->SetS32(3, 3);
        ctx->SetS32(6, -1);
        bool secondLoopAgain;
        do
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28, ctx->GetU32(0));
            secondLoopAgain = !(ctx->GetU64(3) == ctx->GetU64(6));
            ctx->SetS32(2, ctx->GetS32(2) + 32);
        }
        while (secondLoopAgain);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 244, ctx->GetU32(0));
        ctx->SetU64(31, 1581444);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 240, ctx->GetU32(0));
        // At this call a0 = s0+704, a1 = s0+328, a2 = -1 and a3 = s0+80.
        sub_003ED128(ctx, ram);
        // Zeroes sp+0..11. Those 12 bytes are copied to s0+916..927 and from there to s0+904..915,
        // so both triples end up zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
        ctx->SetS32(3, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        // The caller's a1 and a2, kept in s3 and s2 across the call, become the record pointer at
        // +880 and the word at +884.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 880, ctx->GetU32(19));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 884, ctx->GetU32(18));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 888, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 892, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 896, ctx->GetU32(0));
        // The Left/Right pair at +7 and +0 forms one 8-byte load that needs no 8-byte alignment;
        // the store target s0+916 is only 4-byte aligned.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 923);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 916);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 924, ctx->GetU32(5));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 923);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 916);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 924));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 911);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 904);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 912, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 928, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 932, ctx->GetU32(0));
        // s1 is s0+936, so these stores cover 936..948 and put the 1 still in r3 at +944.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 936, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 948, ctx->GetU32(0));
        // Restores r16–r19 and r31 from the offsets they were saved to, then pops the frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00182210(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1581584, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        // s1 = s0+576 and s3 = s0+640 sit in saved registers so they stay valid across the calls
        // below.
        ctx->SetS32(17, ctx->GetS32(16) + 576);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        ctx->SetS32(19, ctx->GetS32(16) + 640);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 880));
        ctx->SetU64(31, 1581632);
        // a0 still holds the object; a1 gets word 48 of the record that s0+880 points to.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 48));
        sub_00195670(ctx, ram);
        // The record pointer is read again because r2 and r3 are not preserved across calls.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 880));
        ctx->SetS32(18, ctx->GetS32(29) + 16);
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 40));
        ctx->SetS32(5, ctx->GetS32(3) + 12);
        // The object's first word gets the FPU bits of the constant just loaded, and +56 copies
        // the record's word at +40.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56, ctx->GetU32(2));
        // The scale factor's bit pattern is built in two steps, upper part first and then the low
        // 16 bits ORed in.
        ctx->SetS32(1, 1015939072);
        ctx->SetU64(1, ctx->GetU64(1) | 64054);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        // Each of the record's floats at +12, +16 and +20 is multiplied by f0, and the products
        // land at sp+0, +4 and +8 in the same order. For example, 2.0 at record+12 puts 2.0 times
        // the factor at sp+0.
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(3));
        // Copies the 12 scaled bytes back to record+12..23 with r2 as scratch, so the scaling
        // happens in place.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 19);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 12);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 20, ctx->GetU32(5));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 880));
        // The three scaled values go into f12, f13 and f14 in offset order, with a0 = sp+16 (s2)
        // as the buffer for the next call.
        ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
        ctx->SetU64(31, 1581760);
        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16));
        sub_003DD348(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 1581772);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003DD280(ctx, ram);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 880));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 1581792);
        // a0 and a1 both point at s0+576 and a2 = record+24.
        ctx->SetS32(6, ctx->GetS32(6) + 24);
        sub_003DB248(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 880));
        ctx->SetU64(31, 1581804);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // sub_003DBDE0 runs once for the block at s0+576 and once, further down, for the block at
        // s0+640, each time with the record pointer in a1.
        sub_003DBDE0(ctx, ram);
        ctx->SetU64(31, 1581812);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_003DB680(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 880));
        ctx->SetU64(31, 1581824);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_003DBDE0(ctx, ram);
        ctx->SetU64(31, 1581832);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001956C8(ctx, ram);
        // Goes through the word at s0+20, which sub_00182060 sets to a fixed value. The halfword
        // at +128 is sign-extended and added to s0 to form a0 (an offset of -16 gives s0-16), and
        // the word at +132 is the call target.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 128));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 132));
        uint __indirectTarget = ctx->GetU32(3);
        ctx->SetU64(31, 1581852u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(__indirectTarget, ctx, ram);
        ctx->SetU64(31, 1581860);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // Ends with a call on the object itself, and then the saved registers are restored the
        // same way sub_00182060 restores them.
        sub_001957C0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
