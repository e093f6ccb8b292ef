/*
 * Works on the structure whose address arrives in r4 (a0) and stays in r17 (s1) throughout, using
 * MIPS register conventions on the emulated context: r29 is the stack pointer, r31 the return
 * address and r0 reads as zero. Nothing beyond the call to sub_002E0F48 runs unless that call
 * returns nonzero. When the word at s1+12 is set, the function fills the words at s1+24, +28 and
 * +32 on demand, may create and link an object stored at s1+36/+40, and passes that object to
 * sub_00403FA0 and sub_0034C4B8. It then adds an amount derived from s1+84 and a global float to
 * the float at s1+80, keeps the sum below 24.0 from above, and hands a frame-built parameter block
 * to sub_0018B488. Every nonzero path ends with sub_002E1010 and sub_002C51F0 on s1, and the
 * callee-saved registers spilled to the 320-byte frame are restored before OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using static Castaway.Core.Ps2Float;

#pragma warning disable CS0162, CS0164, CS0219 // unreachable code / unused labels

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // sub_002C4CA0 @ 0x002C4CA0
    public static unsafe void sub_002C4CA0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the function leaves before any register or stack change,
        // so nothing needs undoing on that path.
        if (RuntimeDispatcher.CheckEntry(0x002C4CA0, ctx, ram)) return;

        // Opens a 320-byte frame; sp must move before the spills because every save slot is
        // addressed from the new value, and the same 320 is added back at the end.
        ctx->SetS32(29, (int)ctx->GetS32(29) + -320);
        // The callee-saved s0 to s7 and fp (r16 to r23, r30) are spilled as full 128-bit values
        // into sp+176..sp+319, so their upper halves are kept too; each is read back with Read128
        // from the same offset.
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 288), ctx->GetVec(17));
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 304), ctx->GetVec(16));
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 272), ctx->GetVec(18));
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 256), ctx->GetVec(19));
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 240), ctx->GetVec(20));
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 224), ctx->GetVec(21));
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 208), ctx->GetVec(22));
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 192), ctx->GetVec(23));
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176), ctx->GetVec(30));
        // The caller's r31 goes to the 64-bit slot at sp+160; r31 is overwritten before every call
        // below, so only this copy lets the final OnReturn reach the caller.
        global::Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetU64(31));
        // Before each call, r31 is set to a fixed return point, the value a MIPS jal would leave
        // there.
        ctx->SetU64(31, (ulong)2903252);
        // s1 keeps the incoming a0, and every field access below, such as s1+12 or s1+80, goes
        // through it.
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        sub_002E0F48(ctx, ram);
        // The zero test on v0 (r2) from sub_002E0F48 is captured before s0 is reloaded; a zero
        // result skips straight to the register restore at the end.
        bool _c = ctx->GetU64(2) == ctx->GetU64(0);
        // s0 is reloaded on both paths: on the zero path this is its final restore, while the body
        // overwrites s0 and reloads it again after sub_002C51F0.
        ctx->SetVec(16, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 304)));
        if (!_c)
        {
        // A zero word at s1+12 skips the setup and the s1+40 calls, and execution continues at the
        // +464 read with r2 still holding 5308416.
        ctx->SetS32(2, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12))));
        bool _c2 = ctx->GetU64(2) == ctx->GetU64(0);
        // r2 gets 5308416 whatever the test gives; inside the block it becomes the base in s2
        // (r18), and adding 19760 reaches the structure whose word at +1060 is tested here and
        // again later.
        ctx->SetS32(2, 5308416);
        if (!_c2)
        {
        ctx->SetU64(18, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) + 19760));
        ctx->SetS32(3, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 1060))));
        // Only a zero word at +1060 leads into the field setup and the s1+40 calls; nonzero goes
        // straight to rebuilding r2 from s2.
        bool _c3 = !(ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(2, (int)((int)ctx->GetS32(18) + 19760));
        if (!_c3)
        {
        // The words at s1+24, +28 and +32 are filled on demand: each one that reads zero is
        // replaced by the result of sub_0040D9C0, and both arms then read the next field so the
        // following test sees it.
        ctx->SetS32(2, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 24))));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
        ctx->SetS32(2, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 28))));
        }
        else
        {
        // a0 is built as 5832704 + (-16576) and a1 as 372899840 | 39267; +32 uses the same a1, +28
        // uses -714014720 | 37446, and each field has its own a0.
        ctx->SetS32(4, 5832704);
        ctx->SetS32(5, 372899840);
        ctx->SetS32(4, (int)((int)ctx->GetS32(4) + -16576));
        ctx->SetU64(31, (ulong)2903324);
        ctx->SetU64(5, (ulong)(ctx->GetU64(5) | 39267));
        sub_0040D9C0(ctx, ram);
        // The result is stored even when it is zero, and a zero left in any of the three fields
        // later sends execution past the object creation.
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 24), ctx->GetU32(2));
        ctx->SetS32(2, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 28))));
        }
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
        ctx->SetS32(2, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 32))));
        }
        else
        {
        ctx->SetS32(4, 5767168);
        ctx->SetS32(5, -714014720);
        ctx->SetS32(4, (int)((int)ctx->GetS32(4) + 21856));
        ctx->SetU64(31, (ulong)2903360);
        ctx->SetU64(5, (ulong)(ctx->GetU64(5) | 37446));
        sub_0040D9C0(ctx, ram);
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 28), ctx->GetU32(2));
        ctx->SetS32(2, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 32))));
        }
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
        ctx->SetS32(2, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 24))));
        }
        else
        {
        ctx->SetS32(4, 5767168);
        ctx->SetS32(5, 372899840);
        ctx->SetS32(4, (int)((int)ctx->GetS32(4) + 32008));
        ctx->SetU64(31, (ulong)2903396);
        ctx->SetU64(5, (ulong)(ctx->GetU64(5) | 39267));
        sub_0040D9C0(ctx, ram);
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 32), ctx->GetU32(2));
        ctx->SetS32(2, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 24))));
        }
        // Object creation happens only when +24, +28 and +32 are all nonzero and +36 is zero;
        // otherwise a0 just takes the word at s1+40. Example: +24 = 0x100, +28 = 0, +32 = 0x200
        // fails the second test and skips creation.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        ctx->SetS32(4, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 40))));
        }
        else
        {
        ctx->SetS32(2, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 28))));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        ctx->SetS32(4, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 40))));
        }
        else
        {
        ctx->SetS32(2, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 32))));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        ctx->SetS32(4, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 40))));
        }
        else
        {
        // +36 is the last gate: a nonzero word there means the object is already linked, so only
        // s1+40 is loaded.
        ctx->SetS32(2, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 36))));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
        ctx->SetS32(4, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 40))));
        }
        else
        {
        // The v0 of sub_003BD250 becomes a0 of sub_003BFC60, which also gets 1520 in a1 and 16 in
        // a2, with a3 and t0 cleared.
        ctx->SetU64(31, (ulong)2903456);
        sub_003BD250(ctx, ram);
        ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(8, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(5, 1520);
        ctx->SetU64(31, (ulong)2903480);
        ctx->SetS32(6, 16);
        sub_003BFC60(ctx, ram);
        // The result of sub_003BFC60 is kept in s0 and passed to sub_0047C480 with 0 and the same
        // 1520, then to sub_00330070.
        ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(6, 1520);
        ctx->SetU64(31, (ulong)2903500);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0047C480(ctx, ram);
        ctx->SetU64(31, (ulong)2903508);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00330070(ctx, ram);
        ctx->SetS32(4, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12))));
        ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        // The v0 of sub_00330070 is written to both s1+40 and s1+36, so +36 turns nonzero whenever
        // that value is nonzero; it is also a1 of sub_001961F8, with a0 the word at s1+12 and a2
        // zero.
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 40), ctx->GetU32(2));
        ctx->SetU64(31, (ulong)2903532);
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 36), ctx->GetU32(2));
        sub_001961F8(ctx, ram);
        ctx->SetS32(6, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 40))));
        ctx->SetS32(5, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12))));
        // Calls through a table whose address is the first word of the object at s1+40: the signed
        // halfword at table+384 is added to the object address to form a0, and the word at
        // table+388 is the target. Example: object 0x1000 with halfword -8 gives a0 = 0x0FF8.
        ctx->SetS32(2, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6)))));
        ctx->SetS32(4, (int)((int)(short)global::Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 384))));
        ctx->SetS32(3, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 388))));
        var _fp = ctx->GetU32(3);
        ctx->SetU64(31, (ulong)2903560);
        ctx->SetS32(4, (int)((int)ctx->GetS32(6) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(_fp, ctx, ram);
        ctx->SetS32(4, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 40))));
        ctx->SetS32(5, 372899840);
        ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(5, (ulong)(ctx->GetU64(5) | 39267));
        // s0 is repointed to object+924, and that address goes in t0 to sub_001940B0 alongside the
        // object in a0 and the +24 constant in a1; the same +924 address is a0 for the later calls
        // in this block.
        ctx->SetS32(16, (int)((int)ctx->GetS32(4) + 924));
        ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)2903592);
        ctx->SetU64(8, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_001940B0(ctx, ram);
        ctx->SetS32(7, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 40))));
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        // A second table call uses entries +352 and +356 in the same way, with a1 and a2 cleared.
        ctx->SetS32(2, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7)))));
        ctx->SetS32(4, (int)((int)(short)global::Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 352))));
        ctx->SetS32(3, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 356))));
        var _fq = ctx->GetU32(3);
        ctx->SetU64(31, (ulong)2903624);
        ctx->SetS32(4, (int)((int)ctx->GetS32(7) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(_fq, ctx, ram);
        ctx->SetS32(5, 372899840);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(5, (ulong)(ctx->GetU64(5) | 39267));
        ctx->SetS32(6, 1);
        ctx->SetU64(31, (ulong)2903648);
        ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        // sub_003ED388 receives object+924, the +24 constant, 1 and 0.
        sub_003ED388(ctx, ram);
        ctx->SetS32(2, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 24))));
        ctx->SetS32(5, 131072);
        ctx->SetS32(6, -714014720);
        // -1082130432 is the IEEE-754 bit pattern of -1.0, passed in f12 to sub_003F19B0; before
        // that, the float at offset 152 of the structure whose address is in s1+24 is copied to
        // s0+96.
        ctx->SetS32(1, (int)((int)-1082130432));
        ctx->SetFpuBits(12, (uint)ctx->GetU32(1));
        ctx->SetFpuBits(0, (uint)(global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 152))));
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        // a1 becomes 131072 | 255 and a2 the +28 constant; a3 is -1 and t0 zero.
        ctx->SetU64(5, (ulong)(ctx->GetU64(5) | 255));
        ctx->SetU64(6, (ulong)(ctx->GetU64(6) | 37446));
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 96), ctx->GetFpuBits(0));
        ctx->SetS32(7, -1);
        ctx->SetU64(31, (ulong)2903700);
        ctx->SetU64(8, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_003F19B0(ctx, ram);
        ctx->SetS32(1, (int)((int)1065353216));
        ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
        // 1065353216 is the bit pattern of 1.0, stored at s0+92; s0+108 is zeroed, s0+112 gets s1
        // and s1+76 gets s0, so each structure points at the other.
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 108), ctx->GetU32(0));
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 92), ctx->GetFpuBits(0));
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 112), ctx->GetU32(17));
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 76), ctx->GetU32(16));
        ctx->SetS32(4, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 40))));
        }
        }
        }
        }
        // a0 holds the word at s1+40 on every path reaching here; when it is zero, the global
        // float copy and both calls are skipped.
        bool _c4 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, 4849664);
        if (!_c4)
        {
        ctx->SetS32(3, 4849664);
        // The float at 4849664-572 is copied to the next word at 4849664-568; both offsets appear
        // as unsigned wraps of the negative numbers.
        ctx->SetFpuBits(0, (uint)(global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294966724u))));
        ctx->SetS32(4, (int)((int)ctx->GetS32(4) + 924));
        // The test is made on object+924 rather than on the object, so it fails only if the sum
        // wraps to zero.
        bool _c5 = ctx->GetU64(4) == ctx->GetU64(0);
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4294966728u), ctx->GetFpuBits(0));
        if (!_c5)
        {
        // f12 is 0.0 (the bits of r0) unless the word at s1+96 is nonzero, in which case it is
        // 1.0; sub_00403FA0 gets it with a0 = object+924.
        ctx->SetS32(2, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 96))));
        ctx->SetFpuBits(12, (uint)ctx->GetU32(0));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
        ctx->SetS32(1, (int)((int)1065353216));
        ctx->SetFpuBits(12, (uint)ctx->GetU32(1));
        }
        ctx->SetU64(31, (ulong)2903788);
        sub_00403FA0(ctx, ram);
        }
        // sub_0034C4B8 runs whenever s1+40 is nonzero, with a1 pointing at s1+44.
        ctx->SetS32(4, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 40))));
        ctx->SetU64(31, (ulong)2903800);
        ctx->SetS32(5, (int)((int)ctx->GetS32(17) + 44));
        sub_0034C4B8(ctx, ram);
        }
        // r2 is set back to s2+19760 so that the +464 read below uses the same structure as the
        // +1060 test.
        ctx->SetS32(2, (int)((int)ctx->GetS32(18) + 19760));
        }
        // The word at +464 follows the same pattern as s1+40, with 384 in place of 924:
        // sub_00403FA0 on pointer+384 with f12 chosen by s1+96, then sub_00310B38 on the pointer
        // itself.
        ctx->SetS32(4, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 464))));
        bool _c6 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(4, (int)((int)ctx->GetS32(4) + 384));
        if (!_c6)
        {
        bool _c7 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, (int)((int)ctx->GetS32(18) + 19760));
        if (!_c7)
        {
        ctx->SetS32(2, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 96))));
        ctx->SetFpuBits(12, (uint)ctx->GetU32(0));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
        ctx->SetS32(1, (int)((int)1065353216));
        ctx->SetFpuBits(12, (uint)ctx->GetU32(1));
        }
        ctx->SetU64(31, (ulong)2903856);
        sub_00403FA0(ctx, ram);
        // r2 is not preserved across calls under MIPS convention, so the base is rebuilt before
        // +464 is read again.
        ctx->SetS32(2, (int)((int)ctx->GetS32(18) + 19760));
        }
        ctx->SetU64(31, (ulong)2903868);
        ctx->SetS32(4, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 464))));
        sub_00310B38(ctx, ram);
        }
        // The +1060 word is read again, after the calls above, and now chooses between the two
        // ways of advancing s1+80.
        ctx->SetS32(2, (int)((int)ctx->GetS32(18) + 19760));
        ctx->SetS32(3, 5308416);
        ctx->SetS32(4, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 1060))));
        bool _c8 = ctx->GetU64(4) == ctx->GetU64(0);
        // fp (r30) takes the word at 5308416-22876 on both paths, but only the nonzero path uses
        // it, as a0 of sub_00353C48 and as the base of a store at +92.
        ctx->SetS32(30, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294944420u))));
        if (!_c8)
        {
        // f7 is the float at s1+84 times the global float at 4849664-572 when s1+96 is nonzero,
        // else 0.0; it is stored unchanged at s1+88.
        ctx->SetS32(2, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 96))));
        bool _c9 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 4849664);
        if (!_c9)
        {
        ctx->SetFpuBits(1, (uint)(global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 84))));
        ctx->SetFpuBits(0, (uint)(global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294966724u))));
        ctx->F[7] = Mul(ctx->F[0], ctx->F[1]);
        }
        else
        {
        ctx->SetFpuBits(7, (uint)ctx->GetU32(0));
        }
        // Constants are loaded as IEEE-754 bit patterns: f5 about 1/3600 (965804032 | 41652), f1
        // 3600.0, f4 about 1/60 (1015545856 | 34953), f3 60.0 and f8 24.0.
        ctx->SetS32(1, (int)((int)965804032));
        ctx->SetU64(1, (ulong)(ctx->GetU64(1) | 41652));
        ctx->SetFpuBits(5, (uint)ctx->GetU32(1));
        // s7 = s1+20, and s6, s5, s4, s0, s2 and s3 = sp+80, +92, +140, +104, +116 and +128 are
        // set for the calls after the arithmetic; s2 no longer holds the base after this.
        ctx->SetS32(23, (int)((int)ctx->GetS32(17) + 20));
        ctx->SetS32(1, (int)((int)1163984896));
        ctx->SetFpuBits(1, (uint)ctx->GetU32(1));
        ctx->SetS32(22, (int)((int)ctx->GetS32(29) + 80));
        ctx->F[0] = Mul(ctx->F[7], ctx->F[5]);
        ctx->SetS32(1, (int)((int)1015545856));
        ctx->SetU64(1, (ulong)(ctx->GetU64(1) | 34953));
        ctx->SetFpuBits(4, (uint)ctx->GetU32(1));
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 88), ctx->GetFpuBits(7));
        ctx->SetS32(21, (int)((int)ctx->GetS32(29) + 92));
        ctx->SetS32(1, (int)((int)1114636288));
        ctx->SetFpuBits(3, (uint)ctx->GetU32(1));
        ctx->SetS32(20, (int)((int)ctx->GetS32(29) + 140));
        // f7 is split into three 16-bit signed integers: whole multiples of 3600, whole multiples
        // of 60 in the remainder, and what is left; f2 is rebuilt as first + second/60 +
        // third/3600. Example: f7 = 7384 gives 2, 3 and 4, so f2 is about 2.0511.
        ctx->SetFpuBits(2, (uint)(CvtWS(ctx->F[0])));
        ctx->SetS32(2, (int)((int)ctx->GetFpuBits(2)));
        ctx->SetFpuBits(6, (uint)(global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 80))));
        ctx->SetS32(1, (int)((int)1103101952));
        ctx->SetFpuBits(8, (uint)ctx->GetU32(1));
        ctx->SetS32(16, (int)((int)ctx->GetS32(29) + 104));
        ctx->SetS32(18, (int)((int)ctx->GetS32(29) + 116));
        ctx->SetS32(19, (int)((int)ctx->GetS32(29) + 128));
        // Shifting left and then arithmetically right by 16 keeps only the low 16 bits,
        // sign-extended, so a converted value outside -32768..32767 wraps; for example, 70000
        // becomes 4464.
        ctx->SetS32(2, (int)((int)((uint)((int)ctx->GetU32(2) << 16))));
        ctx->SetS32(8, (int)((int)((int)ctx->GetS32(2) >> 16)));
        ctx->SetFpuBits(2, (uint)ctx->GetU32(8));
        ctx->F[2] = CvtSW((int)ctx->GetFpuBits(2));
        // f1 = f7 - first*3600 is the remainder used for the next two parts.
        ctx->F[1] = Mul(ctx->F[2], ctx->F[1]);
        ctx->F[1] = Sub(ctx->F[7], ctx->F[1]);
        ctx->F[0] = Mul(ctx->F[1], ctx->F[4]);
        ctx->SetFpuBits(7, (uint)(CvtWS(ctx->F[0])));
        ctx->SetS32(2, (int)((int)ctx->GetFpuBits(7)));
        ctx->SetS32(2, (int)((int)((uint)((int)ctx->GetU32(2) << 16))));
        ctx->SetS32(9, (int)((int)((int)ctx->GetS32(2) >> 16)));
        ctx->SetFpuBits(0, (uint)ctx->GetU32(9));
        ctx->F[0] = CvtSW((int)ctx->GetFpuBits(0));
        // second*60 is taken from the remainder, and second/60 is added to f2.
        ctx->F[3] = Mul(ctx->F[0], ctx->F[3]);
        ctx->F[0] = Mul(ctx->F[0], ctx->F[4]);
        ctx->F[1] = Sub(ctx->F[1], ctx->F[3]);
        ctx->F[2] = Add(ctx->F[2], ctx->F[0]);
        ctx->SetFpuBits(0, (uint)(CvtWS(ctx->F[1])));
        ctx->SetS32(2, (int)((int)ctx->GetFpuBits(0)));
        ctx->SetS32(2, (int)((int)((uint)((int)ctx->GetU32(2) << 16))));
        ctx->SetS32(10, (int)((int)((int)ctx->GetS32(2) >> 16)));
        ctx->SetFpuBits(0, (uint)ctx->GetU32(10));
        ctx->F[0] = CvtSW((int)ctx->GetFpuBits(0));
        ctx->F[0] = Mul(ctx->F[0], ctx->F[5]);
        ctx->F[2] = Add(ctx->F[2], ctx->F[0]);
        // f2 is added to the float at s1+80, and the sum is stored before the range check.
        ctx->F[6] = Add(ctx->F[6], ctx->F[2]);
        // A sum of at least 24.0 is reduced by 24.0 until it is below 24.0 and stored again;
        // anything below 24.0, including a negative value, is kept. Example: 23.5 + 2.0511 =
        // 25.5511 becomes 1.5511.
        ctx->Cop1Condition = CompareLe(ctx->F[8], ctx->F[6]);
        bool _c10 = !ctx->Cop1Condition;
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 80), ctx->GetFpuBits(6));
        if (!_c10)
        {
        ctx->SetFpuBits(0, (uint)ctx->GetFpuBits(8));
        ctx->F[6] = Sub(ctx->F[6], ctx->F[0]);
        while (true)
        {
        ctx->Cop1Condition = CompareLe(ctx->F[0], ctx->F[6]);
        if (!ctx->Cop1Condition)
        {
        break;
        }
        ctx->F[6] = Sub(ctx->F[6], ctx->F[0]);
        }
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 80), ctx->GetFpuBits(6));
        }
        // sub_001E31F8 runs on s1+20 with a1, a2 and a3 cleared.
        ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(23) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)2904208);
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_001E31F8(ctx, ram);
        ctx->SetS32(2, (int)((int)4849664));
        ctx->SetU64(4, (ulong)(ctx->GetU64(30) + ctx->GetU64(0)));
        // The global float at 4849664-572 is written to fp+92, and sub_00353C48 then gets fp and
        // s1+20.
        ctx->SetFpuBits(0, (uint)(global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294966724u))));
        ctx->SetU64(5, (ulong)(ctx->GetU64(23) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)2904232);
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(30) + 92), ctx->GetFpuBits(0));
        sub_00353C48(ctx, ram);
        ctx->SetS32(4, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12))));
        // a1 points at a block at sp+0 whose words at +4, +36, +52, +16, +60 and +68 point to
        // sp+80, +92, +140, +104, +116 and +128 in the same frame, with +76 zeroed; a0 is the word
        // at s1+12.
        ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        // f12 carries the wrapped s1+80 value, and a2 is 1 on this path, against 0 on the other.
        ctx->SetFpuBits(12, (uint)(global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 80))));
        ctx->SetS32(6, 1);
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(22));
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ctx->GetU32(21));
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 52), ctx->GetU32(20));
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU32(16));
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 60), ctx->GetU32(18));
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 68), ctx->GetU32(19));
        ctx->SetU64(31, (ulong)2904280);
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 76), ctx->GetU32(0));
        sub_0018B488(ctx, ram);
        ctx->SetU64(31, (ulong)2904288);
        ctx->SetS32(4, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12))));
        // sub_001870E0 takes the word at s1+12, reloaded after sub_0018B488.
        sub_001870E0(ctx, ram);
        }
        else
        {
        // On this path, s1+88 gets s1+84 times 1/3600 times the global float, or 0.0 when s1+96 is
        // zero, and that value is added to s1+80 directly without being split into integer parts.
        ctx->SetS32(2, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 96))));
        bool _c11 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 4849664);
        if (!_c11)
        {
        ctx->SetFpuBits(0, (uint)(global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 84))));
        ctx->SetS32(1, (int)((int)965804032));
        ctx->SetU64(1, (ulong)(ctx->GetU64(1) | 41652));
        ctx->SetFpuBits(1, (uint)ctx->GetU32(1));
        ctx->SetFpuBits(2, (uint)(global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294966724u))));
        ctx->F[0] = Mul(ctx->F[0], ctx->F[1]);
        ctx->F[2] = Mul(ctx->F[2], ctx->F[0]);
        }
        else
        {
        ctx->SetFpuBits(2, (uint)ctx->GetU32(0));
        }
        ctx->SetFpuBits(0, (uint)(global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 80))));
        ctx->SetS32(22, (int)((int)ctx->GetS32(29) + 80));
        ctx->SetS32(1, (int)((int)1103101952));
        ctx->SetFpuBits(1, (uint)ctx->GetU32(1));
        ctx->SetS32(21, (int)((int)ctx->GetS32(29) + 92));
        ctx->F[0] = Add(ctx->F[0], ctx->F[2]);
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 88), ctx->GetFpuBits(2));
        ctx->SetS32(20, (int)((int)ctx->GetS32(29) + 140));
        ctx->SetS32(16, (int)((int)ctx->GetS32(29) + 104));
        ctx->SetS32(18, (int)((int)ctx->GetS32(29) + 116));
        ctx->SetS32(19, (int)((int)ctx->GetS32(29) + 128));
        // Same wrap as the other path: 24.0 is subtracted while the sum is at least 24.0. Example:
        // 23.9 + 0.2 = 24.1 becomes about 0.1.
        ctx->Cop1Condition = CompareLe(ctx->F[1], ctx->F[0]);
        bool _c12 = !ctx->Cop1Condition;
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 80), ctx->GetFpuBits(0));
        if (!_c12)
        {
        ctx->F[0] = Sub(ctx->F[0], ctx->F[1]);
        while (true)
        {
        ctx->Cop1Condition = CompareLe(ctx->F[1], ctx->F[0]);
        if (!ctx->Cop1Condition)
        {
        break;
        }
        ctx->F[0] = Sub(ctx->F[0], ctx->F[1]);
        }
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 80), ctx->GetFpuBits(0));
        }
        ctx->SetS32(4, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12))));
        ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetFpuBits(12, (uint)(global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 80))));
        // a2 is 0 here, and sub_001E31F8 and sub_00353C48 are not called on this path.
        ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(22));
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ctx->GetU32(21));
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 52), ctx->GetU32(20));
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU32(16));
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 60), ctx->GetU32(18));
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 68), ctx->GetU32(19));
        ctx->SetU64(31, (ulong)2904484);
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 76), ctx->GetU32(0));
        sub_0018B488(ctx, ram);
        ctx->SetU64(31, (ulong)2904492);
        ctx->SetS32(4, (int)((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12))));
        sub_001870E0(ctx, ram);
        }
        }
        // Both outcomes of the +1060 test, and the path where s1+12 is zero, end with sub_002E1010
        // and then sub_002C51F0 on s1.
        ctx->SetU64(31, (ulong)2904500);
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_002E1010(ctx, ram);
        ctx->SetU64(31, (ulong)2904508);
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_002C51F0(ctx, ram);
        // s0 is restored here because the body repointed it; the zero-result path restored it
        // earlier.
        ctx->SetVec(16, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 304)));
        }
        // The remaining saved registers and r31 come back from the offsets used at entry; sp is
        // raised only after the last load, since every load is relative to it.
        ctx->SetVec(17, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 288)));
        ctx->SetVec(18, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 272)));
        ctx->SetVec(19, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 256)));
        ctx->SetVec(20, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 240)));
        ctx->SetVec(21, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 224)));
        ctx->SetVec(22, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 208)));
        ctx->SetVec(23, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 192)));
        ctx->SetVec(30, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176)));
        ctx->SetU64(31, (ulong)(global::Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 160))));
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 320));
        // Control returns to the caller through the restored r31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
