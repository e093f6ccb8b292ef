/*
 * Runs one routine of the emulated program against the CPU state in ctx and the emulated RAM,
 * taking pointer arguments in registers 4, 5 and 6. It gets two objects from the register-5
 * argument and reads a record at +380 from a lookup on each. It then walks a chain of nodes,
 * filling a 64-byte frame buffer and a three-word vector for each node and passing them to a fixed
 * set of helpers and virtual calls. A final pass does the same for the second object's own data.
 * Registers 16–23, 30 and 31 are saved in a 272-byte frame and restored on every exit, and the
 * restored register 31 is handed to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Float;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments come in registers 4, 5 and 6, and the callees receive theirs the same way. No
    /// result is placed in register 2 on purpose, so whatever the last callee left there remains.
    /// </summary>
    public static void sub_001594F0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the routine returns before touching the stack or any
        // register, leaving control to the dispatcher.
        if (RuntimeDispatcher.CheckEntry(0x001594F0u, ctx, ram)) return;
        // Register 29 is the frame base from here on. Offsets 0–111 hold scratch data, 112 holds
        // register 31, and 128–256 hold the saved vector registers. The same 272 bytes are given
        // back at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(17));
        // Register 0 reads as zero, so each "+ GetU64(0)" is a plain copy. Register 16 keeps the
        // register-5 argument, register 17 keeps the register-4 argument, and register 30 keeps
        // the register-6 argument.
        ctx->SetU64(16, ctx->GetU64(5)  + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(30));
        ctx->SetU64(17, ctx->GetU64(4)  + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(18));
        ctx->SetU64(4,  ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU64(31));
        // Before each call, register 31 gets the address the call returns to. Callees and the
        // dispatcher rely on it being current.
        ctx->SetU64(31, 0x00159530u);
        ctx->SetU64(30, ctx->GetU64(6) + ctx->GetU64(0));
        // Both helpers get the same register-4 argument. Their results, returned in register 2,
        // become register 18 and register 16.
        sub_00178B60(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0015953Cu);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00178B50(ctx, ram);
        // Register 16 is assigned on both paths, so the copy happens even when a zero first result
        // ends the routine early.
        if (ctx->GetU64(18) == ctx->GetU64(0)) { ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); goto restore_s0; }
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // This early exit restores register 16 itself and then skips to restore_rest, which has
        // the same effect as going through restore_s0.
        if (ctx->GetU64(16) == ctx->GetU64(0)) { ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u)); goto restore_rest; }
        // Virtual-call pattern used throughout: the word at +80 is a table. The signed halfword at
        // +176 is added to the object to form register 4, and the word at +180 is the target. For
        // example, object 0x1000 with halfword -8 gives register 4 = 0xFF8.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180u));
        uint vt1 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00159560u);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(vt1, ctx, ram);
        // The first object's result is kept at frame offset 96 because the loop test compares
        // against it on every pass.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180u));
        uint vt2 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00159578u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(vt2, ctx, ram);
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
        if (ctx->GetU64(2) == ctx->GetU64(0)) { ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u)); goto restore_rest; }
        if (ctx->GetU64(20) == ctx->GetU64(0)) { ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u)); goto restore_rest; }
        // Each result's word at +380 is read. Register 23 comes from the first result, and
        // register 3 from the second (register 20). Both must be nonzero to go on. Frame offset
        // 100 gets register 3 on either path.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 380u));
        ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380u));
        if (ctx->GetU64(23) == ctx->GetU64(0)) { Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(3)); goto restore_s0; }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(3));
        if (ctx->GetU64(3) == ctx->GetU64(0)) { ctx->SetS32(5, ctx->GetS32(20) + 896); goto restore_s0; }
        ctx->SetS32(5, ctx->GetS32(20) + 896);
        // Two words in the register-4 argument's record are cleared before the rest of it is
        // filled.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 268u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 272u, ctx->GetU32(0));
        // Register 20 + 896 is an embedded sub-object. Its address is saved at offset 108 for the
        // call after the loop.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 108u, ctx->GetU32(5));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 896u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
        uint vt3 = ctx->GetU32(2);
        ctx->SetU64(31, 0x001595C8u);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(vt3, ctx, ram);
        // Only bit 2 (value 4) of the sub-object call's result picks which three-word pattern is
        // built at frame offset 0.
        ctx->SetU64(2, ctx->GetU64(2) & 4UL);
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto scale_one;
        // When the bit is set, offset 0 gets this bit pattern as a float register value and
        // offsets 4 and 8 get zero. Because single_ret1 is 1, the goto below is always taken.
        ctx->SetS32(1, 1073741824);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(0));
        var single_ret1 = 1;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        if (single_ret1 != 0) goto scale_done;
        scale_one:
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
        scale_done:
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 0u);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(17) + 35u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(17) + 28u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 36u, ctx->GetU32(5));
        // Register 5 holds a fixed base. The large offsets are added as uint and wrap around 32
        // bits, so they land below the base. A zero flag word means the float at +52 of the object
        // pointed to by base + 20136 is copied into the neighbouring slot, and the flag is set to
        // 1 so that later calls reuse the copy.
        ctx->SetS32(5, 5308416);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294945708u));
        if (ctx->GetU64(2) != ctx->GetU64(0)) { ctx->SetS32(5, 5308416); goto first_cached; }
        ctx->SetS32(3, 5308416);
        ctx->SetS32(4, 1);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20136u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4294945708u, ctx->GetU32(4));
        ctx->SetS32(4, 5308416);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945704u, ctx->GetFpuBits(0));
        ctx->SetS32(5, 5308416);
        first_cached:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294945716u));
        if (ctx->GetU64(2) != ctx->GetU64(0)) { ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u)); goto second_cached; }
        ctx->SetS32(3, 5308416);
        ctx->SetS32(4, 1);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20136u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4294945716u, ctx->GetU32(4));
        ctx->SetS32(5, 5308416);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4294945712u, ctx->GetFpuBits(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u));
        second_cached:
        ctx->SetS32(16, 4784128);
        ctx->SetS32(17, ctx->GetS32(17) + 28);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        uint vt4 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00159690u);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        // The result replaces register 18 and is the starting point for the chain walk.
        RuntimeDispatcher.CallIndirect(vt4, ctx, ram);
        // The global object's table pointer is at +96, with this-adjust and target at +368/+372.
        // The three-word block is passed in register 5. The same call is repeated after the loop,
        // using the pointer saved at offset 104.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8168u));
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 96u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 368u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 372u));
        uint vt5 = ctx->GetU32(3);
        ctx->SetU64(31, 0x001596B0u);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(vt5, ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 320u));
        // If the word at +320 is nonzero, the walk starts from it. Otherwise it starts from
        // register 18 itself.
        if (ctx->GetU64(2) != 0UL) ctx->SetU64(18, ctx->GetU64(2));
        ctx->SetU64(21, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetU32(17));
        // Register 19 points at a 64-byte buffer at offsets 16–79, and register 17 at a three-word
        // vector at offsets 80, 84 and 88. Register 22 = register 20 + 272 is the source for the
        // final buffer copy.
        ctx->SetS32(19, ctx->GetS32(29) + 16);
        ctx->SetS32(17, ctx->GetS32(29) + 80);
        var single_ret2 = 1;
        ctx->SetS32(22, ctx->GetS32(20) + 272);
        // single_ret2 is 1, so the test always runs first and the body runs only after the test
        // passes.
        if (single_ret2 != 0) goto loop_test;
        loop_body:
        ctx->SetU64(31, 0x001596D8u);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        // The buffer is passed to sub_003DB680, then the register-16 sub-object at +896 is called
        // through entries +16/+20. After that, 64 bytes from register 16 + 272 are copied into the
        // buffer. Register 16 here is the value the loop test just matched.
        sub_003DB680(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 896u));
        ctx->SetS32(5, ctx->GetS32(16) + 896);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
        uint vt6 = ctx->GetU32(2);
        ctx->SetU64(31, 0x001596F0u);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(vt6, ctx, ram);
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(16) + 272u));
        ctx->SetS32(4, ctx->GetS32(16) + 272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(3));
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 16u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(2));
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 32u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(3));
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 48u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        uint vt7 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00159728u);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(vt7, ctx, ram);
        // A zero result from the node's +24/+28 virtual call leaves the loop at once, skipping
        // this node's helpers.
        if (ctx->GetU64(2) == ctx->GetU64(0)) { ctx->SetS32(3, 5308416); goto after_loop; }
        ctx->SetS32(3, 5308416);
        ctx->SetS32(5, 5308416);
        // Vector x = [r30] + first cached float + node int at +340, and y = [r30+4] + second
        // cached float + node int at +336. z is stored as zero. For example, 10.0 + 1.5 + 3 gives
        // x = 14.5.
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294945704u));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 336u));
        ctx->F[5] = CvtSW((int)ctx->GetFpuBits(5));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294945712u));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 340u));
        ctx->F[4] = CvtSW((int)ctx->GetFpuBits(4));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 0u));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4u));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->F[1] = Add(ctx->F[1], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetU32(0));
        ctx->F[0] = Add(ctx->F[0], ctx->F[2]);
        ctx->F[1] = Add(ctx->F[1], ctx->F[4]);
        ctx->F[0] = Add(ctx->F[0], ctx->F[5]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(1));
        ctx->SetU64(31, 0x0015977Cu);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(0));
        sub_003DBDE0(ctx, ram);
        // Float register 12 takes the float at register 23 + 152 before sub_003DB1D8 is called
        // with the buffer as both register 4 and register 5.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 152u));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0015978Cu);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        sub_003DB1D8(ctx, ram);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8168u));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(6, 1);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 96u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 240u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 244u));
        uint vt8 = ctx->GetU32(3);
        ctx->SetU64(31, 0x001597ACu);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
        // The global object's entries +240/+244 receive the buffer in register 5 and 1 in register
        // 6.
        RuntimeDispatcher.CallIndirect(vt8, ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8168u));
        ctx->SetU64(31, 0x001597B8u);
        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
        // The first object's +380 record is passed with the global object to sub_00453E38.
        sub_00453E38(ctx, ram);
        // Moves to the next node through the link at +316. A zero link ends the walk at the test.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 316u));
        loop_test:
        if (ctx->GetU64(18) == ctx->GetU64(0)) goto after_loop;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180u));
        uint vt9 = ctx->GetU32(2);
        ctx->SetU64(31, 0x001597D8u);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(vt9, ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
        if (ctx->GetU64(16) == ctx->GetU64(2)) goto loop_body;
        after_loop:
        ctx->SetU64(31, 0x001597F0u);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_003DB680(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 896u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 108u));
        uint vt10 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00159808u);
        ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(vt10, ctx, ram);
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(20) + 272u));
        ctx->SetS32(4, 5308416);
        // This vector has no per-node integers: x = [r30] + first cached float, y = [r30+4] +
        // second cached float, z = 0. The floats are written to offsets 80 and 84.
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294945704u));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(3));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(3, 5308416);
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(22) + 16u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(2));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294945712u));
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(22) + 32u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 0u));
        ctx->F[1] = Add(ctx->F[1], ctx->F[2]);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(2));
        ctx->F[0] = Add(ctx->F[0], ctx->F[3]);
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(22) + 48u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(1));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(0));
        ctx->SetU64(31, 0x00159860u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetU32(0));
        sub_003DBDE0(ctx, ram);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8168u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 96u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 368u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 372u));
        uint vt11 = ctx->GetU32(3);
        ctx->SetU64(31, 0x0015987Cu);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(vt11, ctx, ram);
        // The word at +20 of the record saved at offset 100 picks between the flagged call and the
        // helper tail.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u));
        // Register 17 = register 20 + 924 on both paths.
        if (ctx->GetU64(2) == ctx->GetU64(0)) { ctx->SetS32(17, ctx->GetS32(20) + 924); goto flag_clear; }
        ctx->SetS32(17, ctx->GetS32(20) + 924);
        // A zero register 17 ends the routine, with register 5 already loaded.
        if (ctx->GetU64(17) == ctx->GetU64(0)) { ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8168u)); goto restore_s0; }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8168u));
        ctx->SetS32(2, 1);
        // The word at register 17 + 124 is 1 only while sub_00404058 runs and is reset to zero
        // right after. That call receives register 17, the global object, the +380 record and the
        // buffer.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 124u, ctx->GetU32(2));
        ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001598ACu);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100u));
        sub_00404058(ctx, ram);
        var single_ret3 = 1;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 124u, ctx->GetU32(0));
        // single_ret3 is 1, so this path always exits here. The block below is reached only from
        // the test on the word at +20.
        if (single_ret3 != 0) goto restore_s0;
        flag_clear:
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100u));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 152u));
        ctx->SetU64(31, 0x001598C8u);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        sub_003DB1D8(ctx, ram);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8168u));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(6, 1);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 96u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 240u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 244u));
        uint vt12 = ctx->GetU32(3);
        ctx->SetU64(31, 0x001598E8u);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(vt12, ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8168u));
        ctx->SetU64(31, 0x001598F4u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100u));
        sub_00453E38(ctx, ram);
        restore_s0:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        restore_rest:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        // Register 31 is restored before the frame is released, because OnReturn receives that
        // restored value.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetS32(29, ctx->GetS32(29) + 272);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
