/*
 * Builds derived geometry records inside the object whose address arrives in register 4, working
 * entirely through the MIPS registers held in ctx and the guest memory in ram. It first runs two
 * sub_003F6210 calls and one indirect call, whose float result becomes a shared third coordinate.
 * It then forms four points from the floats at +96/+104 and +100/+108, passes each through
 * sub_003DB168 and stores the results at +800, +812, +824 and +836. Cross products of pairs of
 * those points are normalized, multiplied by three 16-byte rows at +224 and written as four-float
 * records at +672, +688, +704 and +720; a fifth record at +736 comes from the fixed vector (0, 0,
 * -1). Each record k at +672+16k owns three bytes at +764+3k and three at +779+3k, which receive
 * sign-dependent byte offsets. The word at +796 picks the point pairs, and the callee-saved
 * registers spilled in the prologue are restored before control goes back through the dispatcher.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the object address in register 4, and its visible results are the records written into
    /// that object. Every offset below is a guest address relative either to the stack pointer in
    /// register 29 or to the object pointer that register 19 keeps for the whole body.
    /// </summary>
    public static unsafe void sub_003EA738(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check for guest address 0x003EA738 reports true, the method
        // returns before the frame is allocated or any register changes, so this check must stay
        // ahead of the prologue.
        if (RuntimeDispatcher.CheckEntry(0x003eA738, ctx, ram)) return;
        // Allocates a 272-byte frame by moving the stack pointer down. The upper part holds saved
        // state: vector registers 16 to 23 in 16-byte slots at +128..+240, the return address at
        // +112, and FPU registers 20 and 21 at +256 and +264. The lower part is scratch: sp+0..+12
        // is the vector handed to sub_003DB168, sp+16..+40 keeps per-axis bases and reciprocals,
        // and sp+48..+104 holds temporary vectors.
        ctx->SetS32(29, ctx->GetS32(29) + -272);
        // Saves the full 128-bit contents of registers 16 to 23 because the body overwrites all of
        // them. The saves are interleaved with argument setup, but every save, including the FPU
        // and return-address slots, completes before the first call.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(19));
        // Register 16 first serves as a fixed base. The word at base+1832 is read three times
        // below: as the first argument of both sub_003F6210 calls and as the object of the
        // indirect call. Register 16 is later reused as a stack scratch pointer, which is why it
        // was saved.
        ctx->SetS32(16, 4849664);
        // Adding register 0, the MIPS zero register, turns this into a plain copy. Register 19
        // keeps the incoming object pointer for the rest of the method, because register 4 is
        // overwritten during every call setup that follows.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(17));
        // First sub_003F6210 call: register 4 gets the word at base+1832, register 5 gets
        // object+576 and register 6 gets object+544. The floats at +576..+584 and +592..+600 are
        // read only after both calls have returned.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1832u));
        ctx->SetS32(5, ctx->GetS32(19) + 576);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(18));
        ctx->SetS32(6, ctx->GetS32(19) + 544);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(20));
        // Registers 18, 20 and 21 are callee-saved, so these derived addresses survive the calls.
        // Object+416 is the second argument of every sub_003DB168 call. Object+824 and object+800,
        // the latter set just below, later serve as the two points of the first cross product.
        ctx->SetS32(18, ctx->GetS32(19) + 416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(21));
        ctx->SetS32(20, ctx->GetS32(19) + 824);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(23));
        // FPU registers 21 and 20 are saved as raw bits, which lets them carry the constant 1.0
        // and the indirect call's result across later calls.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 264u, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetFpuBits(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU64(31));
        // Register 31 receives the guest return address for the call that follows. All seven calls
        // in this method are preceded by such a store, and the caller's value saved at sp+112 is
        // what the epilogue reloads.
        ctx->SetU64(31, 4106124ul);
        ctx->SetS32(21, ctx->GetS32(19) + 800);
        sub_003F6210(ctx, ram);
        // 1065353216 is the IEEE-754 bit pattern of 1.0f. FPU register 21 keeps this 1.0, which
        // serves as the numerator of the three reciprocals and of the first normalization and as
        // the fourth component of every vector passed to sub_003DB168.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(21, ctx->GetU32(1));
        // Second sub_003F6210 call, with the same first argument but with the addresses object+608
        // and object+560.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1832u));
        ctx->SetS32(5, ctx->GetS32(19) + 608);
        ctx->SetU64(31, 4106148ul);
        ctx->SetS32(6, ctx->GetS32(19) + 560);
        sub_003F6210(ctx, ram);
        // Indirect call through a table. Register 5 holds the object at base+1832, and its first
        // word points at a table. The signed 16-bit value at table+328 is added to the object
        // address to form the first argument, and the word at table+332 is the target.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1832u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 328u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 332u));
        // The target is copied out of register 3 before registers 31 and 4 are set, so the call
        // goes to the address read from table+332 even though setup continues afterwards.
        uint _jr_target = ctx->GetU32(3);
        ctx->SetU64(31, 4106172ul);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_jr_target, ctx, ram);
        // Loads three floats from object+576..+584 and replaces each with 1.0 divided by it, so
        // the steps after it multiply instead of divide; 4.0 at +576 becomes 0.25. The indirect
        // call's float result is moved into callee-saved FPU register 20 because FPU register 0 is
        // reused at once.
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 576u));
        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 580u));
        // Registers 17 and 16 become stack pointers. Sp+48 holds the vector under construction,
        // and sp+64 is the output address passed in register 4 to sub_003DB168. Register 6 is set
        // to the stack pointer itself, so the callee's third argument addresses the copy built at
        // sp+0.
        ctx->SetS32(17, ctx->GetS32(29) + 48);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 584u));
        ctx->F[3] = Ps2Float.Div(ctx->F[21], ctx->F[3]);
        ctx->F[4] = Ps2Float.Div(ctx->F[21], ctx->F[4]);
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 592u));
        ctx->F[5] = Ps2Float.Div(ctx->F[21], ctx->F[5]);
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 596u));
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 600u));
        ctx->SetS32(16, ctx->GetS32(29) + 64);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96u));
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 100u));
        // Each component is computed as (value - base) * reciprocal. The first uses the float at
        // +96 with base +592, the second uses +100 with base +596, and the third uses the indirect
        // call's result with base +600. With +96 = 10, +592 = 2 and +576 = 4, the first component
        // is (10 - 2) * 0.25 = 2.
        ctx->F[2] = Ps2Float.Sub(ctx->F[20], ctx->F[8]);
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[6]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(3));
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[7]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(4));
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[5]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(5));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        // The bases go to sp+16..+24 and the reciprocals to sp+32..+40. The three corners that
        // follow reload them from there instead of recomputing them.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(6));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(2));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(0));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(8));
        // The fourth component at sp+60 is set to 1.0 before each transform, so the vector handed
        // to sub_003DB168 is always four floats ending in 1.0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetFpuBits(21));
        // The four floats are copied from sp+48 to sp+0, where register 6 points. Register 31 is
        // set and the call is made only after this copy.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(2));
        ctx->SetU64(31, 4106352ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetFpuBits(3));
        // Sub_003DB168 is called with register 4 = sp+64, where its output is read afterwards,
        // register 5 = object+416, and register 6 = sp+0 holding the four-float vector. All four
        // corners use these same three arguments.
        sub_003DB168(ctx, ram);
        // Reads the four floats that sub_003DB168 left at sp+64 back into sp+48..+60. Registers 4,
        // 5 and 6 are reloaded alongside because the MIPS calling convention lets the callee
        // clobber argument registers.
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        // A MIPS left/right load pair reads the eight bytes at sp+48 into register 2 regardless of
        // alignment, and the next word goes to register 3. The matching store pair plus a word
        // store then copy those 12 bytes, the first three result floats, to object+800. The fourth
        // result float is not copied.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 55u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 48u);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(19) + 807u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(19) + 800u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 808u, ctx->GetU32(3));
        // Second corner: its first input is the float at +104 and its second is the float at +100.
        // It reuses the bases and reciprocals from sp+16..+40 and the same third component, and
        // its transformed result lands at object+812.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 104u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 100u));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->F[2] = Ps2Float.Sub(ctx->F[20], ctx->F[2]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetFpuBits(21));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(2));
        ctx->SetU64(31, 4106528ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetFpuBits(3));
        // Transform of the second corner, with the same three arguments as the first.
        sub_003DB168(ctx, ram);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 55u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 48u);
        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(19) + 819u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(19) + 812u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 820u, ctx->GetU32(10));
        // Third corner: it pairs the float at +96 with the float at +108, and its transformed
        // result goes to object+824.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 108u));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->F[2] = Ps2Float.Sub(ctx->F[20], ctx->F[2]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetFpuBits(21));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(2));
        ctx->SetU64(31, 4106704ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetFpuBits(3));
        sub_003DB168(ctx, ram);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 13, ctx->GetU32(29) + 55u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 13, ctx->GetU32(29) + 48u);
        ctx->SetS32(14, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 13, ctx->GetU32(19) + 831u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 13, ctx->GetU32(19) + 824u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 832u, ctx->GetU32(14));
        // Fourth corner: it pairs +104 with +108. Its third component is computed into FPU
        // register 20 itself, so the indirect call's result is consumed here and is no longer
        // available.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 104u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 108u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        ctx->F[20] = Ps2Float.Sub(ctx->F[20], ctx->F[2]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[5]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[3]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetFpuBits(21));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(2));
        ctx->SetU64(31, 4106880ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetFpuBits(3));
        // Last of the four transforms. No call follows, so the registers set from here on only
        // have to survive the method's own code.
        sub_003DB168(ctx, ram);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
        // Register 3 = 2 is the value that the word at object+796 is compared against. Register 16
        // is moved to sp+80 just below, so it can later address the vector built at sp+80..+88.
        ctx->SetS32(3, 2);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetFpuBits(0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 22, ctx->GetU32(29) + 55u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 22, ctx->GetU32(29) + 48u);
        ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
        // The fourth transformed corner is stored at object+836. From here on, the four points at
        // +800, +812, +824 and +836 are the only point inputs of the cross products.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 22, ctx->GetU32(19) + 843u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 22, ctx->GetU32(19) + 836u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 844u, ctx->GetU32(23));
        // The word at +796 selects the pairing. None of this method's own writes reach +796, since
        // the records end at +751, the bytes at +793 and the points start at +800, so all three
        // reads of it see the same value.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 796u));
        ctx->SetS32(16, ctx->GetS32(29) + 80);
        // Any value other than 2 builds the default records at +672 and +720. When the value is 2,
        // both records are built further down from a different pair of points.
        if (ctx->GetU64(2) != ctx->GetU64(3))
        {
            // Cross product of the point at +800 (a) with the point at +824 (b): x = a.y*b.z -
            // a.z*b.y, y = a.z*b.x - a.x*b.z, z = a.x*b.y - a.y*b.x. Here registers 21 and 20 are
            // the general registers that hold object+800 and object+824, not the FPU registers
            // with the same numbers.
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
            ctx->F[6] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 800u));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 824u));
            ctx->F[4] = Ps2Float.Mul(ctx->F[2], ctx->F[7]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[5]);
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[5]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[7]);
            // The three differences are written to sp+64, +68 and +72 as x, y and z. They are then
            // moved to sp+48..+56 with the same 12-byte unaligned copy used for the corners.
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
            ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[6]);
            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(3));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 71u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 64u);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 55u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 48u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(4));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
            // Length is sqrt(x*x + y*y + z*z). FPU register 6 is loaded with all-zero bits, which
            // is 0.0, for the comparison.
            ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
            ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
            ctx->SetFpuBits(6, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[6]);
            ctx->SetS32(2, ctx->GetS32(19) + 224);
            // Only a nonzero length is normalized, by multiplying each component by 1.0 / length;
            // (0, 3, 4) with length 5 becomes (0, 0.6, 0.8). A zero-length cross product, from
            // parallel or coincident points, stays the zero vector, so no division by zero occurs.
            if (!ctx->Cop1Condition)
            {
                ctx->F[0] = Ps2Float.Div(ctx->F[21], ctx->F[0]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(0));
            }
            // FPU register 13 keeps 0.0 as the threshold for the loop's sign test. Register 2 was
            // pointed at object+224 before the branch, and the floats at offsets 0..40 from it
            // form three rows of 16 bytes each.
            ctx->SetFpuBits(13, ctx->GetFpuBits(6));
            ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u));
            ctx->SetU64(15, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetS32(3, ctx->GetS32(19) + 672);
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 224u));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            // FPU registers 0, 1 and 3 take the components from sp+48..+56, so the same reads
            // serve whether or not the normalization branch ran.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetS32(14, ctx->GetS32(19) + 836);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
            ctx->SetS32(11, ctx->GetS32(19) + 720);
            ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            // Each output component j is computed as n.x*row0[j] + n.y*row1[j] + n.z*row2[j],
            // where rowK starts at object+224+16*K. The sums end in FPU registers 4, 0 and 2 for
            // components 0, 1 and 2.
            ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
            ctx->F[6] = Ps2Float.Mul(ctx->F[1], ctx->F[6]);
            ctx->F[4] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 32u));
            ctx->F[9] = Ps2Float.Mul(ctx->F[1], ctx->F[9]);
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 40u));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[11]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[10]);
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36u));
            ctx->F[5] = Ps2Float.Mul(ctx->F[3], ctx->F[5]);
            // The floats at +640, +644 and +648 are read for the dot product that forms the
            // record's fourth value.
            ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 640u));
            ctx->F[7] = Ps2Float.Mul(ctx->F[3], ctx->F[7]);
            ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 644u));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 648u));
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[12]);
            // These are the addresses of the byte slots. Object+764 and +779 in registers 4 and 5
            // belong to this record, and the pair +773/+788 in registers 13 and 12 is kept for the
            // record at +720. Register 7 is the loop index, and registers 10 and 9 both start at
            // 12.
            ctx->SetS32(13, ctx->GetS32(19) + 773);
            ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[9]);
            ctx->SetS32(12, ctx->GetS32(19) + 788);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[6]);
            ctx->SetS32(5, ctx->GetS32(19) + 779);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
            ctx->SetS32(4, ctx->GetS32(19) + 764);
            ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[7]);
            ctx->SetS32(10, 12);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
            ctx->SetS32(9, 12);
            // The transformed vector is stored twice, at sp+64 and at sp+80..+88. The copy at
            // sp+64 is then moved to sp+48, so that register 8, set to sp+48, can walk its
            // components in the loop.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(0));
            ctx->SetU64(8, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(4));
            // Registers 18 and 20 serve only as scratch for this copy. The value object+416 in
            // register 18 is no longer needed after the last transform call, and both registers
            // are reassigned before the record at +736 is built.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 18, ctx->GetU32(29) + 71u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 18, ctx->GetU32(29) + 64u);
            ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 18, ctx->GetU32(29) + 55u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 18, ctx->GetU32(29) + 48u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(20));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
            // The dot product of the transformed vector with the point at +640..+648 is negated to
            // give the fourth value. For vector (0, 0, 1) and point (5, 6, 7), the record becomes
            // (0, 0, 1, -7).
            ctx->F[8] = Ps2Float.Mul(ctx->F[0], ctx->F[8]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
            ctx->F[10] = Ps2Float.Mul(ctx->F[2], ctx->F[10]);
            // Record at object+672. X is written here, and y, z and the negated dot product follow
            // at +676, +680 and +684 through register 3.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 672u, ctx->GetFpuBits(0));
            ctx->F[11] = Ps2Float.Mul(ctx->F[1], ctx->F[11]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(1));
            ctx->F[8] = Ps2Float.Add(ctx->F[8], ctx->F[10]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(2));
            ctx->F[3] = Ps2Float.Add(ctx->F[8], ctx->F[11]);
            ctx->F[0] = Ps2Float.Neg(ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(2));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetFpuBits(1));
            // For each component in order, the loop writes a pair of byte offsets. A component of
            // at least 0.0 gives slot +764+i the value 4*i and slot +779+i the value 12+4*i;
            // otherwise the two values are swapped. For (0.5, -0.2, 0.0) the first slots get 0,
            // 16, 8 and the second slots get 12, 4, 20.
            do
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0u));
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[13], ctx->F[0]);
                ctx->SetS32(2, (int)ctx->GetU32(7) << 2);
                if (ctx->Cop1Condition)
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 0u, (byte)ctx->GetU32(2));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 0u, (byte)ctx->GetU32(9));
                }
                else
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 0u, (byte)ctx->GetU32(10));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 0u, (byte)ctx->GetU32(2));
                }
                // All cursors move together: the index and both byte pointers by 1, and both
                // running offsets and the component pointer by 4. The loop condition is a signed
                // test index < 3 taken after the increment, so the body runs exactly three times.
                ctx->SetS32(7, ctx->GetS32(7) + 1);
                ctx->SetS32(5, ctx->GetS32(5) + 1);
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                ctx->SetS32(10, ctx->GetS32(10) + 4);
                ctx->SetS32(9, ctx->GetS32(9) + 4);
                ctx->SetU64(2, ctx->GetS64(7) < (long)3 ? 1u : 0u);
                ctx->SetS32(8, ctx->GetS32(8) + 4);
            } while (ctx->GetU64(2) != ctx->GetU64(0));
            // Second default record: the cross product of the point at +824 (register 15) with the
            // point at +836 (register 14). It uses the same component formulas, the same copy to
            // sp+48 and the same zero-length test.
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(15) + 8u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 4u));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(15) + 4u));
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 8u));
            ctx->F[7] = Ps2Float.Mul(ctx->F[4], ctx->F[2]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 824u));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 836u));
            ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[6]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[5]);
            ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[5]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[3]);
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[7]);
            ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 23, ctx->GetU32(29) + 71u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 23, ctx->GetU32(29) + 64u);
            ctx->SetS32(24, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 23, ctx->GetU32(29) + 55u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 23, ctx->GetU32(29) + 48u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(24));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
            ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
            ctx->SetFpuBits(6, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[6]);
            // FPU register 13 is refreshed with 0.0 for this record's loop. The normalization
            // numerator is rebuilt from the 1.0 bit pattern in register 1 instead of being taken
            // from FPU register 21.
            ctx->SetFpuBits(13, ctx->GetFpuBits(6));
            if (!ctx->Cop1Condition)
            {
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(0));
            }
            // Register 6 still holds object+224, so the same rows transform this vector. Registers
            // 4 and 3 take the slot addresses +788 and +773 saved earlier, and register 5 later
            // walks the components at sp+48.
            ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 16u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
            ctx->SetU64(4, ctx->GetU64(12) + ctx->GetU64(0));
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 24u));
            ctx->SetU64(3, ctx->GetU64(13) + ctx->GetU64(0));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 224u));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetS32(9, 12);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
            ctx->SetS32(8, 12);
            ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
            ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20u));
            ctx->F[6] = Ps2Float.Mul(ctx->F[3], ctx->F[6]);
            ctx->F[4] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 40u));
            ctx->F[9] = Ps2Float.Mul(ctx->F[3], ctx->F[9]);
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 32u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[11]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[10]);
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 36u));
            ctx->F[7] = Ps2Float.Mul(ctx->F[1], ctx->F[7]);
            ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 640u));
            ctx->F[5] = Ps2Float.Mul(ctx->F[1], ctx->F[5]);
            ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 644u));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
            ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 648u));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[12]);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[9]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[6]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[5]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 71u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 64u);
            ctx->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 55u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 48u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(12));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
            ctx->F[8] = Ps2Float.Mul(ctx->F[0], ctx->F[8]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
            ctx->F[10] = Ps2Float.Mul(ctx->F[2], ctx->F[10]);
            // Record at object+720, through register 11. X is written here, and y, z and the
            // negated dot product follow at +724, +728 and +732.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 720u, ctx->GetFpuBits(0));
            ctx->F[11] = Ps2Float.Mul(ctx->F[1], ctx->F[11]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(1));
            ctx->F[8] = Ps2Float.Add(ctx->F[8], ctx->F[10]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(2));
            ctx->F[3] = Ps2Float.Add(ctx->F[8], ctx->F[11]);
            ctx->F[0] = Ps2Float.Neg(ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 4u, ctx->GetFpuBits(2));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 8u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 12u, ctx->GetFpuBits(1));
            // Same sign test as before. When the component is non-negative, slot +773+i gets 4*i
            // and slot +788+i gets 12+4*i; otherwise the two values are swapped.
            do
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[13], ctx->F[0]);
                ctx->SetS32(2, (int)ctx->GetU32(7) << 2);
                if (ctx->Cop1Condition)
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 0u, (byte)ctx->GetU32(2));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 0u, (byte)ctx->GetU32(8));
                }
                else
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 0u, (byte)ctx->GetU32(9));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 0u, (byte)ctx->GetU32(2));
                }
                ctx->SetS32(7, ctx->GetS32(7) + 1);
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                ctx->SetS32(9, ctx->GetS32(9) + 4);
                ctx->SetS32(8, ctx->GetS32(8) + 4);
                ctx->SetU64(2, ctx->GetS64(7) < (long)3 ? 1u : 0u);
                ctx->SetS32(5, ctx->GetS32(5) + 4);
            } while (ctx->GetU64(2) != ctx->GetU64(0));
        }
        // Reads the selector again and compares it with 3. Registers 6, 15, 20 and 18 are set
        // before the branch because the record at +736 below needs object+224, +736, +776 and +791
        // on every path.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 796u));
        ctx->SetS32(2, 3);
        ctx->SetS32(6, ctx->GetS32(19) + 224);
        ctx->SetS32(15, ctx->GetS32(19) + 736);
        ctx->SetS32(20, ctx->GetS32(19) + 776);
        ctx->SetS32(18, ctx->GetS32(19) + 791);
        // Any value other than 3 builds the default records at +688 and +704.
        if (ctx->GetU64(3) != ctx->GetU64(2))
        {
            // Cross product of the point at +836 (a) with the point at +812 (b), using the same
            // component formulas as the first record.
            ctx->SetS32(2, ctx->GetS32(19) + 836);
            ctx->SetS32(3, ctx->GetS32(19) + 812);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            ctx->F[6] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 836u));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 812u));
            ctx->F[4] = Ps2Float.Mul(ctx->F[2], ctx->F[7]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[5]);
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[5]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[7]);
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
            ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[6]);
            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(3));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 21, ctx->GetU32(29) + 71u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 21, ctx->GetU32(29) + 64u);
            ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 21, ctx->GetU32(29) + 55u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 21, ctx->GetU32(29) + 48u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(22));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
            ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
            // As in the earlier records, a zero length leaves the vector unnormalized, and FPU
            // register 13 gets 0.0 for the loop.
            ctx->SetFpuBits(6, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[6]);
            ctx->SetFpuBits(13, ctx->GetFpuBits(6));
            if (!ctx->Cop1Condition)
            {
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(0));
            }
            ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 16u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
            // This record goes to object+688, with byte slots +767 and +782 in registers 4 and 5.
            // Registers 13 and 12 keep +770 and +785, and register 11 keeps +704, for the next
            // record. Register 14 points at +800 for the next cross product.
            ctx->SetS32(2, ctx->GetS32(19) + 688);
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 24u));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 224u));
            ctx->SetS32(14, ctx->GetS32(19) + 800);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetS32(11, ctx->GetS32(19) + 704);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
            ctx->SetS32(13, ctx->GetS32(19) + 770);
            ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
            ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20u));
            ctx->F[6] = Ps2Float.Mul(ctx->F[3], ctx->F[6]);
            ctx->F[4] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 32u));
            ctx->F[9] = Ps2Float.Mul(ctx->F[3], ctx->F[9]);
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 40u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[11]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[10]);
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 36u));
            ctx->F[5] = Ps2Float.Mul(ctx->F[2], ctx->F[5]);
            ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 640u));
            ctx->F[7] = Ps2Float.Mul(ctx->F[2], ctx->F[7]);
            ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 644u));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
            ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 648u));
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[12]);
            ctx->SetS32(12, ctx->GetS32(19) + 785);
            ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[9]);
            ctx->SetS32(5, ctx->GetS32(19) + 782);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);
            ctx->SetS32(4, ctx->GetS32(19) + 767);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            ctx->SetS32(10, 12);
            ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[7]);
            ctx->SetS32(9, 12);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
            ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 21, ctx->GetU32(29) + 71u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 21, ctx->GetU32(29) + 64u);
            ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 21, ctx->GetU32(29) + 55u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 21, ctx->GetU32(29) + 48u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(22));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
            ctx->F[8] = Ps2Float.Mul(ctx->F[0], ctx->F[8]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
            ctx->F[10] = Ps2Float.Mul(ctx->F[2], ctx->F[10]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 688u, ctx->GetFpuBits(0));
            ctx->F[11] = Ps2Float.Mul(ctx->F[1], ctx->F[11]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(1));
            ctx->F[8] = Ps2Float.Add(ctx->F[8], ctx->F[10]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(2));
            ctx->F[3] = Ps2Float.Add(ctx->F[8], ctx->F[11]);
            ctx->F[0] = Ps2Float.Neg(ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(2));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(1));
            // Here register 7 is the component pointer and register 8 the index, the reverse of
            // the other loops. The values written are still 4*i and 12+4*i, into slots +767+i and
            // +782+i.
            do
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0u));
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[13], ctx->F[0]);
                ctx->SetS32(2, (int)ctx->GetU32(8) << 2);
                if (ctx->Cop1Condition)
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 0u, (byte)ctx->GetU32(2));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 0u, (byte)ctx->GetU32(9));
                }
                else
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 0u, (byte)ctx->GetU32(10));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 0u, (byte)ctx->GetU32(2));
                }
                ctx->SetS32(8, ctx->GetS32(8) + 1);
                ctx->SetS32(5, ctx->GetS32(5) + 1);
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                ctx->SetS32(10, ctx->GetS32(10) + 4);
                ctx->SetS32(9, ctx->GetS32(9) + 4);
                ctx->SetU64(2, ctx->GetS64(8) < (long)3 ? 1u : 0u);
                ctx->SetS32(7, ctx->GetS32(7) + 4);
            } while (ctx->GetU64(2) != ctx->GetU64(0));
            // Cross product of the point at +812 (a) with the point at +800 (b). Register 3 still
            // holds +812 because the loop does not touch it.
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 4u));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 8u));
            ctx->F[7] = Ps2Float.Mul(ctx->F[4], ctx->F[2]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 812u));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 800u));
            ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[6]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[5]);
            ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[5]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[3]);
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[7]);
            ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64u);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 55u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 48u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(3));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
            ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
            ctx->SetFpuBits(6, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[6]);
            ctx->SetFpuBits(13, ctx->GetFpuBits(6));
            if (!ctx->Cop1Condition)
            {
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(0));
            }
            ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 16u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
            ctx->SetU64(4, ctx->GetU64(12) + ctx->GetU64(0));
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 24u));
            ctx->SetU64(3, ctx->GetU64(13) + ctx->GetU64(0));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 224u));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetS32(9, 12);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
            ctx->SetS32(8, 12);
            ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
            ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20u));
            ctx->F[6] = Ps2Float.Mul(ctx->F[3], ctx->F[6]);
            ctx->F[4] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 32u));
            ctx->F[9] = Ps2Float.Mul(ctx->F[3], ctx->F[9]);
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 40u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[11]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[10]);
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 36u));
            ctx->F[5] = Ps2Float.Mul(ctx->F[1], ctx->F[5]);
            ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 640u));
            ctx->F[7] = Ps2Float.Mul(ctx->F[1], ctx->F[7]);
            ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 644u));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
            ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 648u));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[12]);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[9]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[6]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[7]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 12, ctx->GetU32(29) + 71u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 12, ctx->GetU32(29) + 64u);
            ctx->SetS32(13, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 12, ctx->GetU32(29) + 55u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 12, ctx->GetU32(29) + 48u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(13));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
            ctx->F[8] = Ps2Float.Mul(ctx->F[0], ctx->F[8]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
            ctx->F[10] = Ps2Float.Mul(ctx->F[2], ctx->F[10]);
            // Record at object+704. X is written here, and y, z and the negated dot product follow
            // at +708..+716 through register 11. The loop after it fills slots +770+i and +785+i.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 704u, ctx->GetFpuBits(0));
            ctx->F[11] = Ps2Float.Mul(ctx->F[1], ctx->F[11]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(1));
            ctx->F[8] = Ps2Float.Add(ctx->F[8], ctx->F[10]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(2));
            ctx->F[3] = Ps2Float.Add(ctx->F[8], ctx->F[11]);
            ctx->F[0] = Ps2Float.Neg(ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 4u, ctx->GetFpuBits(2));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 8u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 12u, ctx->GetFpuBits(1));
            do
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[13], ctx->F[0]);
                ctx->SetS32(2, (int)ctx->GetU32(7) << 2);
                if (ctx->Cop1Condition)
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 0u, (byte)ctx->GetU32(2));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 0u, (byte)ctx->GetU32(8));
                }
                else
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 0u, (byte)ctx->GetU32(9));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 0u, (byte)ctx->GetU32(2));
                }
                ctx->SetS32(7, ctx->GetS32(7) + 1);
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                ctx->SetS32(9, ctx->GetS32(9) + 4);
                ctx->SetS32(8, ctx->GetS32(8) + 4);
                ctx->SetU64(2, ctx->GetS64(7) < (long)3 ? 1u : 0u);
                ctx->SetS32(5, ctx->GetS32(5) + 4);
            } while (ctx->GetU64(2) != ctx->GetU64(0));
        }
        // -1082130432 is the IEEE-754 bit pattern of -1.0f. The vector (0, 0, -1) is assembled at
        // sp+80..+88, which register 16 addresses, and is transformed without a cross product or
        // normalization. This record is written whatever the selector holds.
        ctx->SetS32(1, -1082130432);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // X and y are stored straight from the zero register, which gives exact 0.0 bits, and the
        // -1.0 goes to sp+88 through register 16.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(0));
        ctx->SetU64(3, ctx->GetU64(20) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetU32(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetFpuBits(0));
        ctx->SetS32(9, 12);
        // FPU register 12 takes 0.0 for the sign test, and the transform reads the same rows at
        // object+224 through register 6.
        ctx->SetFpuBits(12, ctx->GetU32(0));
        ctx->SetS32(8, 12);
        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 16u));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 24u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 224u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84u));
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        // Because x and y are 0, each output reduces to -row2[j], the negation of the floats at
        // +256, +260 and +264. If those hold (0, 1, 0), the vector becomes (0, -1, 0).
        ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20u));
        ctx->F[9] = Ps2Float.Mul(ctx->F[4], ctx->F[9]);
        ctx->F[6] = Ps2Float.Mul(ctx->F[4], ctx->F[6]);
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 32u));
        ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 40u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[8]);
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[10]);
        ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 36u));
        ctx->F[5] = Ps2Float.Mul(ctx->F[2], ctx->F[5]);
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 640u));
        ctx->F[7] = Ps2Float.Mul(ctx->F[2], ctx->F[7]);
        ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 644u));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[9]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[11]);
        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 648u));
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[6]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[7]);
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[5]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(3));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 22, ctx->GetU32(29) + 71u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 22, ctx->GetU32(29) + 64u);
        ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 22, ctx->GetU32(29) + 55u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 22, ctx->GetU32(29) + 48u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(23));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->F[10] = Ps2Float.Mul(ctx->F[2], ctx->F[10]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
        ctx->F[8] = Ps2Float.Mul(ctx->F[1], ctx->F[8]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(1));
        ctx->F[9] = Ps2Float.Mul(ctx->F[0], ctx->F[9]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(2));
        ctx->F[8] = Ps2Float.Add(ctx->F[8], ctx->F[10]);
        // The fourth value is again the negated dot product with the point at +640..+648. For the
        // example vector (0, -1, 0) and point (5, 6, 7), it is 6.
        ctx->F[3] = Ps2Float.Add(ctx->F[8], ctx->F[9]);
        ctx->F[0] = Ps2Float.Neg(ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76u, ctx->GetFpuBits(0));
        // Record at object+736, through register 15. X is written here, and y, z and the negated
        // dot product follow at +740, +744 and +748.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 736u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(15) + 4u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(15) + 12u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(15) + 8u, ctx->GetFpuBits(3));
        // Fills slots +776+i and +791+i, held in registers 3 and 4, by the same rule: 4*i goes to
        // the first slot when the component is at least 0.0, 12+4*i otherwise, and the other value
        // goes to the second slot.
        do
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[12], ctx->F[0]);
            ctx->SetS32(2, (int)ctx->GetU32(7) << 2);
            if (ctx->Cop1Condition)
            {
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 0u, (byte)ctx->GetU32(2));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 0u, (byte)ctx->GetU32(8));
            }
            else
            {
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 0u, (byte)ctx->GetU32(9));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 0u, (byte)ctx->GetU32(2));
            }
            ctx->SetS32(7, ctx->GetS32(7) + 1);
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            ctx->SetS32(9, ctx->GetS32(9) + 4);
            ctx->SetS32(8, ctx->GetS32(8) + 4);
            ctx->SetU64(2, ctx->GetS64(7) < (long)3 ? 1u : 0u);
            ctx->SetS32(5, ctx->GetS32(5) + 4);
        } while (ctx->GetU64(2) != ctx->GetU64(0));
        // Third read of the selector. The test against 2 is captured before register 2 is reused
        // for the signed flag mode < 3, which the else branch needs.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 796u));
        ctx->SetS32(2, 2);
        bool modeIsTwo = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(2, ctx->GetS64(3) < (long)3 ? 1u : 0u);
        // Mode 2 replaces both default records at +672 and +720 with a single vector built from
        // the points at +800 and +836.
        if (modeIsTwo)
        {
            // Cross product of the point at +800 (a) with the point at +836 (b).
            ctx->SetS32(3, ctx->GetS32(19) + 836);
            ctx->SetS32(2, ctx->GetS32(19) + 800);
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            ctx->F[7] = Ps2Float.Mul(ctx->F[4], ctx->F[2]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 800u));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 836u));
            ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[6]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[5]);
            ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[5]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[3]);
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[7]);
            ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 71u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 64u);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 55u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 48u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(4));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
            ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
            ctx->SetFpuBits(6, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[6]);
            if (!ctx->Cop1Condition)
            {
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(0));
            }
            ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 16u));
            // The transform, dot product and record follow the default pattern. The record goes to
            // +672 through register 2 and its slots to +764/+779, while registers 11, 13 and 12
            // hold +720, +773 and +788 for the copy.
            ctx->SetFpuBits(12, ctx->GetFpuBits(6));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
            ctx->SetS32(2, ctx->GetS32(19) + 672);
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 24u));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 224u));
            ctx->SetS32(11, ctx->GetS32(19) + 720);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetS32(13, ctx->GetS32(19) + 773);
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
            ctx->SetS32(12, ctx->GetS32(19) + 788);
            ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
            ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
            ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20u));
            ctx->F[9] = Ps2Float.Mul(ctx->F[4], ctx->F[9]);
            ctx->F[5] = Ps2Float.Mul(ctx->F[4], ctx->F[5]);
            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 40u));
            ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 32u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[8]);
            ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[10]);
            ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 36u));
            ctx->F[7] = Ps2Float.Mul(ctx->F[2], ctx->F[7]);
            ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 640u));
            ctx->F[6] = Ps2Float.Mul(ctx->F[2], ctx->F[6]);
            ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 644u));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[9]);
            ctx->SetS32(4, ctx->GetS32(19) + 779);
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[11]);
            ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 648u));
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[5]);
            ctx->SetS32(3, ctx->GetS32(19) + 764);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
            ctx->SetS32(8, 12);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);
            // Register 6 is reused as a running offset starting at 12, but only after its last use
            // as the row base.
            ctx->SetS32(6, 12);
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[7]);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(3));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 71u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 64u);
            ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 55u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 48u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(10));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
            ctx->F[8] = Ps2Float.Mul(ctx->F[0], ctx->F[8]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
            ctx->F[10] = Ps2Float.Mul(ctx->F[2], ctx->F[10]);
            // Record at object+672. X is written here, and the rest goes through register 2 at
            // +676..+684.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 672u, ctx->GetFpuBits(0));
            ctx->F[9] = Ps2Float.Mul(ctx->F[1], ctx->F[9]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(1));
            ctx->F[8] = Ps2Float.Add(ctx->F[8], ctx->F[10]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(2));
            ctx->F[3] = Ps2Float.Add(ctx->F[8], ctx->F[9]);
            ctx->F[0] = Ps2Float.Neg(ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(2));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(1));
            // Writes slots +764+i and +779+i from the transformed components using the same sign
            // rule. Register 6 now counts up from 12 as the offset for the opposite slot.
            do
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[12], ctx->F[0]);
                ctx->SetS32(2, (int)ctx->GetU32(7) << 2);
                if (ctx->Cop1Condition)
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 0u, (byte)ctx->GetU32(2));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 0u, (byte)ctx->GetU32(6));
                }
                else
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 0u, (byte)ctx->GetU32(8));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 0u, (byte)ctx->GetU32(2));
                }
                ctx->SetS32(7, ctx->GetS32(7) + 1);
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                ctx->SetS32(8, ctx->GetS32(8) + 4);
                ctx->SetS32(6, ctx->GetS32(6) + 4);
                ctx->SetU64(2, ctx->GetS64(7) < (long)3 ? 1u : 0u);
                ctx->SetS32(5, ctx->GetS32(5) + 4);
            } while (ctx->GetU64(2) != ctx->GetU64(0));
            // The vector at sp+48 and its fourth value are written again as the record at +720, so
            // in mode 2 the records at +672 and +720 hold the same four values. Negating FPU
            // register 3, which holds the positive dot product, yields the same fourth value that
            // was stored at +684.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->F[3] = Ps2Float.Neg(ctx->F[3]);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
            ctx->SetU64(4, ctx->GetU64(12) + ctx->GetU64(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
            ctx->SetU64(3, ctx->GetU64(13) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 720u, ctx->GetFpuBits(1));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(0));
            ctx->SetS32(7, 12);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76u, ctx->GetFpuBits(3));
            ctx->SetS32(6, 12);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 4u, ctx->GetFpuBits(2));
            ctx->SetFpuBits(2, ctx->GetU32(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 8u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 12u, ctx->GetFpuBits(1));
            // The second loop walks the same components through register 17 and writes slots
            // +773+i and +788+i, so those bytes match +764+i and +779+i. Register 17 ends at sp+60
            // and only regains its saved value in the epilogue.
            do
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[0]);
                ctx->SetS32(2, (int)ctx->GetU32(5) << 2);
                if (ctx->Cop1Condition)
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 0u, (byte)ctx->GetU32(2));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 0u, (byte)ctx->GetU32(6));
                }
                else
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 0u, (byte)ctx->GetU32(7));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 0u, (byte)ctx->GetU32(2));
                }
                ctx->SetS32(5, ctx->GetS32(5) + 1);
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                ctx->SetS32(7, ctx->GetS32(7) + 4);
                ctx->SetS32(6, ctx->GetS32(6) + 4);
                ctx->SetU64(2, ctx->GetS64(5) < (long)3 ? 1u : 0u);
                ctx->SetS32(17, ctx->GetS32(17) + 4);
            } while (ctx->GetU64(2) != ctx->GetU64(0));
            // Register 16 was used as a stack pointer, so its saved 128-bit value is restored
            // here. Every other path reloads it before reaching the epilogue.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        }
        else
        {
            // Selectors other than 2 come here. A signed value below 3, such as 0, 1 or a negative
            // number, does no further work, and the default pairing stands.
            bool belowThree = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
            if (!belowThree)
            {
                // The value is 3 or greater, but only exactly 3 does more work. Register 2 is set
                // to object+836 before the test result is used because the mode-3 path reads its
                // first point through it.
                ctx->SetS32(2, 3);
                bool modeIsThree = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, ctx->GetS32(19) + 836);
                if (modeIsThree)
                {
                    // Cross product of the point at +836 (a) with the point at +800 (b). This is
                    // the reverse order of mode 2's pair, so the raw cross product is the negation
                    // of that one.
                    ctx->SetS32(3, ctx->GetS32(19) + 800);
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                    ctx->F[7] = Ps2Float.Mul(ctx->F[4], ctx->F[2]);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 836u));
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 800u));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[6]);
                    ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                    ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[5]);
                    ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[5]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
                    ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[3]);
                    ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[7]);
                    ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(4));
                    // Registers 18 and 20 act as scratch for the 12-byte copy; their pointer
                    // values were last needed for the record at +736.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 18, ctx->GetU32(29) + 71u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 18, ctx->GetU32(29) + 64u);
                    ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 18, ctx->GetU32(29) + 55u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 18, ctx->GetU32(29) + 48u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(20));
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
                    ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                    ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                    ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
                    ctx->SetFpuBits(6, ctx->GetU32(0));
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[6]);
                    if (!ctx->Cop1Condition)
                    {
                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                        ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                        ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(0));
                    }
                    ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 16u));
                    // FPU register 12 is set to 0.0 after the length test and serves as the
                    // threshold for both loops of this path.
                    ctx->SetFpuBits(12, ctx->GetFpuBits(6));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
                    ctx->SetS32(2, ctx->GetS32(19) + 688);
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 24u));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 224u));
                    ctx->SetS32(11, ctx->GetS32(19) + 704);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                    ctx->SetS32(13, ctx->GetS32(19) + 770);
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                    ctx->SetS32(12, ctx->GetS32(19) + 785);
                    ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                    ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                    ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20u));
                    ctx->F[9] = Ps2Float.Mul(ctx->F[4], ctx->F[9]);
                    ctx->F[5] = Ps2Float.Mul(ctx->F[4], ctx->F[5]);
                    ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 40u));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 32u));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[8]);
                    ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[10]);
                    ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 36u));
                    ctx->F[7] = Ps2Float.Mul(ctx->F[2], ctx->F[7]);
                    ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 640u));
                    ctx->F[6] = Ps2Float.Mul(ctx->F[2], ctx->F[6]);
                    ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 644u));
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[9]);
                    ctx->SetS32(4, ctx->GetS32(19) + 782);
                    ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[11]);
                    ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 648u));
                    ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[5]);
                    ctx->SetS32(3, ctx->GetS32(19) + 767);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
                    ctx->SetS32(8, 12);
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);
                    ctx->SetS32(6, 12);
                    ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[7]);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(3));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 23, ctx->GetU32(29) + 71u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 23, ctx->GetU32(29) + 64u);
                    ctx->SetS32(24, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 23, ctx->GetU32(29) + 55u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 23, ctx->GetU32(29) + 48u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(24));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                    ctx->F[8] = Ps2Float.Mul(ctx->F[0], ctx->F[8]);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                    ctx->F[10] = Ps2Float.Mul(ctx->F[2], ctx->F[10]);
                    // Record at object+688, with slots +767 and +782 in registers 3 and 4. The
                    // duplicate below goes to +704, with slots +770 and +785.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 688u, ctx->GetFpuBits(0));
                    ctx->F[9] = Ps2Float.Mul(ctx->F[1], ctx->F[9]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(1));
                    ctx->F[8] = Ps2Float.Add(ctx->F[8], ctx->F[10]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(2));
                    ctx->F[3] = Ps2Float.Add(ctx->F[8], ctx->F[9]);
                    ctx->F[0] = Ps2Float.Neg(ctx->F[3]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76u, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(2));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(1));
                    do
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[12], ctx->F[0]);
                        ctx->SetS32(2, (int)ctx->GetU32(7) << 2);
                        if (ctx->Cop1Condition)
                        {
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 0u, (byte)ctx->GetU32(2));
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 0u, (byte)ctx->GetU32(6));
                        }
                        else
                        {
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 0u, (byte)ctx->GetU32(8));
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 0u, (byte)ctx->GetU32(2));
                        }
                        ctx->SetS32(7, ctx->GetS32(7) + 1);
                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                        ctx->SetS32(3, ctx->GetS32(3) + 1);
                        ctx->SetS32(8, ctx->GetS32(8) + 4);
                        ctx->SetS32(6, ctx->GetS32(6) + 4);
                        ctx->SetU64(2, ctx->GetS64(7) < (long)3 ? 1u : 0u);
                        ctx->SetS32(5, ctx->GetS32(5) + 4);
                    } while (ctx->GetU64(2) != ctx->GetU64(0));
                    // Copies the same vector and fourth value into the record at +704 and repeats
                    // the sign loop over the same components, so in mode 3 the records at +688 and
                    // +704 and their slot bytes are identical.
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                    ctx->F[3] = Ps2Float.Neg(ctx->F[3]);
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                    ctx->SetU64(4, ctx->GetU64(12) + ctx->GetU64(0));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                    ctx->SetU64(3, ctx->GetU64(13) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 704u, ctx->GetFpuBits(1));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(0));
                    ctx->SetS32(7, 12);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76u, ctx->GetFpuBits(3));
                    ctx->SetS32(6, 12);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 4u, ctx->GetFpuBits(2));
                    ctx->SetFpuBits(2, ctx->GetU32(0));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 8u, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 12u, ctx->GetFpuBits(1));
                    do
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[0]);
                        ctx->SetS32(2, (int)ctx->GetU32(5) << 2);
                        if (ctx->Cop1Condition)
                        {
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 0u, (byte)ctx->GetU32(2));
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 0u, (byte)ctx->GetU32(6));
                        }
                        else
                        {
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 0u, (byte)ctx->GetU32(7));
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 0u, (byte)ctx->GetU32(2));
                        }
                        ctx->SetS32(5, ctx->GetS32(5) + 1);
                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                        ctx->SetS32(3, ctx->GetS32(3) + 1);
                        ctx->SetS32(7, ctx->GetS32(7) + 4);
                        ctx->SetS32(6, ctx->GetS32(6) + 4);
                        ctx->SetU64(2, ctx->GetS64(5) < (long)3 ? 1u : 0u);
                        ctx->SetS32(17, ctx->GetS32(17) + 4);
                    } while (ctx->GetU64(2) != ctx->GetU64(0));
                    // Register 16 is reloaded with the same saved value that was restored before
                    // the mode test.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
                }
            }
        }
        // The epilogue restores vector registers 17 to 23 at full 128-bit width, the return
        // address, and FPU registers 21 and 20 from their prologue slots. Register 16 was already
        // restored on each branch above.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 264u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u));
        // Releases the 272-byte frame, then passes the restored return address to the dispatcher.
        ctx->SetS32(29, ctx->GetS32(29) + 272);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
