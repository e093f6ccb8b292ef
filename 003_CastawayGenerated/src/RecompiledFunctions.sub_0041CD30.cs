/*
 * Runs a fixed sequence of calls for two objects, passed in registers 4 and 5 and kept in
 * registers 18 and 17. Two table-dispatched calls on the first object produce values kept in
 * registers 16 and 19. Those values feed sub_00420EB0 and five table-dispatched calls on the
 * second object. A flag word and a cached global float then decide whether sub_0042BFD0 runs on a
 * copied four-word block. The function ends with sub_00437EA0, sub_004212E8 and sub_00437EA0
 * again.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // PS2 0x0041CD30
    public static unsafe void sub_0041CD30(CpuContext* ctx, byte* ram)
    {
        // dispatch guard for function entry
        if (RuntimeDispatcher.CheckEntry(4312368u, ctx, ram)) return;
        // Reserves a 112-byte frame and saves registers 16–19 as full 128-bit values at sp+96 down
        // to sp+48, and register 31 at sp+32; the epilogue reloads the same slots before popping
        // the frame.
        ctx->SetS32(29, (ctx->GetS32(29) + -112));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)96u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)80u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)64u), ctx->GetVec(18));
        // Adding register 0, which always reads zero, is a plain copy; register 17 keeps the
        // second argument across the calls below.
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)48u), ctx->GetVec(19));
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + (uint)32u), ctx->GetU64(31));
        // Table dispatch: the table pointer is read from offset 0 of the object in 18; a
        // sign-extended 16-bit adjustment at table+168 is added to the object address to form
        // register 4, and the word at table+172 is the target. Example: adjustment -8 and object
        // 0x100000 pass 0x0FFFF8.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)0)));
        ctx->SetS32(4, (int)(short)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + (uint)168)))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)172u)));
        var t0 = ctx->GetU32(2);
        // Register 31 receives the resume address before each call, and the final OnReturn is
        // given the value restored into it.
        ctx->SetU64(31, (ulong)4312420u);
        ctx->SetS32(4, (ctx->GetS32(18) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)0)));
        // The first call's result in register 2 is kept in callee-saved register 16; the next call
        // uses table entry 160/164 with register 5 set to 5.
        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(5, 5);
        ctx->SetS32(4, (int)(short)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + (uint)160)))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)164u)));
        var t0_2 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)4312448u);
        ctx->SetS32(4, (ctx->GetS32(18) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(t0_2, ctx, ram);
        // The second result is kept in register 19. sub_00420EB0 is called with register 4 set to
        // the second object, registers 5 and 7 set to the first result, register 6 set to the
        // second result, and registers 8 and 9 set to the words at offsets 24 and 28 of the first
        // object.
        ctx->SetU64(19, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + (uint)28u))));
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + (uint)24u))));
        ctx->SetU64(7, (ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)4312480u);
        ctx->SetU64(6, (ctx->GetU64(19) + ctx->GetU64(0)));
        sub_00420EB0(ctx, ram);
        // The calls that follow use the table pointer at offset 96 of the second object, reloaded
        // before each call. Entry 472/476 is called with registers 5–8 set to 0, 3, 1, 0.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)96u)));
        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(6, 3);
        ctx->SetS32(4, (int)(short)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + (uint)472)))));
        ctx->SetS32(7, 1);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)476u)));
        var t0_3 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)4312516u);
        ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(t0_3, ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)96u)));
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        // 1056964608 is the IEEE-754 single-precision bit pattern of 0.5, passed in f12 to entry
        // 480/484 together with registers 5–7 set to 0, 5, 0.
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetS32(6, 5);
        ctx->SetS32(4, (int)(short)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + (uint)480)))));
        ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)484u)));
        var t0_4 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)4312556u);
        ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(t0_4, ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)96u)));
        ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
        // f12 is reset to the bits of 0.0 before entry 552/556, which is called with register 5
        // set to 1 and registers 6–9 set to zero.
        ctx->SetFpuBits(12, ctx->GetU32(0));
        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)(short)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + (uint)552)))));
        ctx->SetU64(9, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)556u)));
        ctx->SetS32(5, 1);
        ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
        var t0_5 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)4312600u);
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.CallIndirect(t0_5, ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)96u)));
        // Entry 328/332 receives 64 and 0 in registers 5 and 6.
        ctx->SetS32(5, 64);
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)(short)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + (uint)328)))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)332u)));
        var t0_6 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)4312628u);
        ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(t0_6, ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)96u)));
        // Entry 296/300 receives the second result and 0 in registers 5 and 6.
        ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)(short)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + (uint)296)))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)300u)));
        var t0_7 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)4312656u);
        ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(t0_7, ctx, ram);
        // A nonzero flag at offset 1536 of the second object always forces the update block. A
        // zero flag skips the block only when the float at offset 960 of the first object equals
        // the global at 5832704+14208. Example: flag 0, global 2.0, object 3.0 runs the update;
        // with object 2.0 it is skipped.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)1536u)));
        var v0_2 = ctx->GetU64(3) == (ulong)(0);
        ctx->SetS32(5, 5832704);
        var skipUpdate = false;
        if (v0_2) { ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)14208)); ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)960)); ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]); if (ctx->Cop1Condition) { ctx->SetS32(5, 1); skipUpdate = true; } };
        if (!skipUpdate)
        {
            // Storing the object's float into the global makes a later call with a zero flag and
            // an unchanged value skip this block.
            ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)960u));
            ctx->SetS32(2, ctx->GetS32(17) + (int)(1552));
            // The four words at offsets 1552–1564 of the second object are copied to sp+0..12 and
            // again to sp+16..28. sub_0042BFD0 gets the first-call result in register 4, sp+16 in
            // register 5, and the float at offset 1540 in f12.
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)1552u));
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + (uint)14208, ctx->GetFpuBits(13));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)0, ctx->GetFpuBits(3));
            ctx->SetS32(5, ctx->GetS32(29) + 16);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)4u));
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)1540u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)4u, ctx->GetFpuBits(2));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)8u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)16u, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)20u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)24u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)28u, ctx->GetFpuBits(1));
            ctx->SetU64(31, (ulong)4312768u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)12u, ctx->GetFpuBits(1));
            sub_0042BFD0(ctx, ram);
            // The flag is cleared after the update. Register 5 is 1 on both paths, so the next
            // sub_00437EA0 receives 1.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)1536u, ctx->GetU32(0));
            ctx->SetS32(5, 1);
        }
        // The closing order is sub_00437EA0 on the second result with 1, sub_004212E8 on the
        // second object, then sub_00437EA0 again with 0.
        ctx->SetU64(31, (ulong)4312784u);
        ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
        sub_00437EA0(ctx, ram);
        ctx->SetU64(31, (ulong)4312792u);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_004212E8(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)4312804u);
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_00437EA0(ctx, ram);
        // Restores the saved registers from the same slots, then releases the 112 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)32u));
        ctx->SetS32(29, (ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
