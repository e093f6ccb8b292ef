/*
 * Runs one guest routine against a CpuContext register file and guest RAM. When a global word at
 * offset 376 past a base is non-zero, it uses table-based indirect calls on the object passed in
 * register 4 to reach two further objects. From them it builds three floats in its stack frame and
 * copies them into that object at offset 284. The floats are either a call chain's output with a
 * float added, or the midpoint of two float triples, and may be nudged by an eighth of a global
 * vector. Field 912 then goes to sub_00254090 and perhaps sub_001DCF70, and offset 224 may go to
 * sub_001970A0.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Statically recompiled PS2 functions. Each function corresponds
/// to a block of MIPS that was translated at build time into pure C#.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes its argument in register 4 and uses register 29 as the stack pointer and register 31
    /// as the return address. Every path leaves registers 16 to 19 and 31 as they were on entry.
    /// </summary>
    public static void sub_00322938(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, none of the body runs,
        // including the frame setup below.
        if (RuntimeDispatcher.CheckEntry(0x322938u, ctx, ram)) return;
        // Reserves a 128-byte frame. Bytes 0 to 43 are scratch for float triples, 48 holds the
        // return address and 64 to 127 hold the four 128-bit saved registers.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + ((int)(-0x80))));
        ctx->SetS32(2, (int)((Int32)0x0051 << 16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + 64), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + 96), ctx->GetVec(17));
        // Register 19 keeps the upper-half base 0x00510000 across the calls below, so the same
        // global block can be reached again later as register 19 plus 0x4D30.
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + 112), ctx->GetVec(16));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + ((int)(0x4D30))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + 80), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetS32(29) + 48), ctx->GetU64(31));
        // Everything else in the routine is skipped when this global word is zero, and the routine
        // goes straight to the epilogue.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + 376))));
        // Register 17 holds the argument object for the whole routine, because register 4 is
        // overwritten before every call.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        if (ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(17)))));
            // Reloads register 16 from its saved slot so that it is already restored on the paths
            // that exit early from here.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 112)));
            if((ctx->GetU64(2) == ctx->GetU64(0))) {
            // Calls through the object at offset 24: its table pointer is at offset 80, and entry
            // 200 holds a signed halfword added to the object pointer to form register 4, with the
            // function address at 204. Return lands at 0x32298c.
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(17) + 24))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(5) + 80))));
            ctx->SetS32(4, (int)(((Int16)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetS32(3) + 200)))))); /* lh */
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(3) + 204))));
            var target_00322a14 = ctx->GetU32(2);
            ctx->SetU64(31, 0x32298c);
            ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target_00322a14, ctx, ram);
            // The first call's result is kept in register 18. Its float at offset 12 is used
            // later, and a zero word at its offset 16 ends the routine.
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(18) + 16))));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 112)));
            if((ctx->GetU64(2) != ctx->GetU64(0))) {
            // Makes a second call on the same object, through table entry 176/180. A zero result
            // in register 16 skips all the writes into the argument object.
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(17) + 24))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(5) + 80))));
            ctx->SetS32(4, (int)(((Int16)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetS32(3) + 176)))))); /* lh */
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(3) + 180))));
            var target_00322af8 = ctx->GetU32(2);
            ctx->SetU64(31, 0x3229b4);
            ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target_00322af8, ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            if((ctx->GetU64(16) != ctx->GetU64(0))) {
                // Set only when the call chain through field 912 produced the third float.
                // Otherwise the midpoint path below fills the scratch triple.
                bool usedOwnerOffset = false;
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(16) + 912))));
                if((ctx->GetU64(2) == ctx->GetU64(0))) {
                    // Register 3 becomes the object's table pointer (offset 24), which the
                    // midpoint path reads at entries 32 and 36.
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(16) + 24))));
                } else {
                ctx->SetU64(31, 0x3229d4);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + 236))));
                // Takes the word at offset 236 of the field-912 object as its only argument. A
                // zero result falls back to the midpoint path.
                sub_001DA268(ctx, ram);
                    if((ctx->GetU64(2) == ctx->GetU64(0))) {
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(16) + 24))));
                    } else {
                    // Calls entry 16/20 of the field-912 object's table. The result's word at
                    // offset 1520 is then called through its entry 224/228, with register 5 set to
                    // 2 and register 6 set to the frame base.
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(16) + 912))));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(5) + 80))));
                    ctx->SetS32(4, (int)(((Int16)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetS32(3) + 16)))))); /* lh */
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(3) + 20))));
                    var target_00322b54 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x3229f4);
                    ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(target_00322b54, ctx, ram);
                    ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + 1520))));
                    ctx->SetS32(5, 0x00000002);
                    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(7)))));
                    ctx->SetS32(4, (int)(((Int16)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetS32(2) + 224)))))); /* lh */
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + 228))));
                    var target_00322b90 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x322a14);
                    ctx->SetS32(4, (int)(ctx->GetS32(7) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(target_00322b90, ctx, ram);
                    // The third float in the frame (offset 8) is added to the float at offset 12
                    // of register 18's object. The sum is written back to offset 8 after the
                    // branch.
                    ctx->SetFpuBits(0x1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(18) + 12)));
                    ctx->SetFpuBits(0x0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(29) + 8)));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                    usedOwnerOffset = true;
                    }
                }
                if (!usedOwnerOffset) {
                // Calls entry 32/36 on the object at register 16 plus 4. The result points to two
                // consecutive triples, at offsets 0 and 12.
                ctx->SetS32(5, (int)(ctx->GetS32(16) + ((int)(0x4))));
                ctx->SetS32(4, (int)(((Int16)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetS32(3) + 32)))))); /* lh */
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(3) + 36))));
                var target_00322c24 = ctx->GetU32(2);
                ctx->SetU64(31, 0x322a38);
                ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target_00322c24, ctx, ram);
                // Sums the two triples component by component, for example [r2+8] plus [r2+20],
                // and stores the sums at frame offsets 32 to 43.
                ctx->SetS32(3, (int)(ctx->GetS32(2) + ((int)(0xC))));
                ctx->SetFpuBits(0x0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + 8)));
                ctx->SetFpuBits(0x3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(3) + 8)));
                ctx->SetFpuBits(0x1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2))));
                ctx->SetFpuBits(0x5, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + 12)));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                ctx->SetFpuBits(0x2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + 4)));
                ctx->SetFpuBits(0x3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(3) + 4)));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
                // The bit pattern 0x3F000000 is 0.5 as an IEEE single, so each sum is halved to
                // give the midpoint. For example, 2.0 and 6.0 give 4.0.
                ctx->SetS32(1, (int)((Int32)0x3F00 << 16));
                ctx->SetFpuBits(0x4, ctx->GetU32(1));
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 40), ctx->GetFpuBits(0x0));
                ctx->F[6] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 32), ctx->GetFpuBits(0x1));
                ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
                ctx->F[4] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 36), ctx->GetFpuBits(0x2));
                // The midpoint goes to frame offsets 16, 20 and 24 in x, y, z order.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 24), ctx->GetFpuBits(0x6));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 16), ctx->GetFpuBits(0x0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 20), ctx->GetFpuBits(0x4));
                // The unaligned double-word load and store pairs copy bytes 16 to 23 to bytes 0 to
                // 7 of the frame, and the plain word copies byte 24 to byte 8. This moves the
                // midpoint to the frame base.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetS32(29) + 23));
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetS32(29) + 16));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(29) + 24))));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetS32(29) + 7));
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetS32(29)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 8), ctx->GetU32(3));
                ctx->SetFpuBits(0x0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(18) + 12)));
                }
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 8), ctx->GetFpuBits(0x0));
                ctx->SetS32(2, (int)((Int32)0x004A << 16));
                // The word at 0x004A0000 minus 452 is a global object pointer. When it is zero,
                // the triple at the frame base is used unchanged.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + -452))));
                ctx->SetS32(3, (int)(ctx->GetS32(29) + ((int)(0x10))));
                if((ctx->GetU64(2) != ctx->GetU64(0))) {
                    ctx->SetFpuBits(0x5, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + 256)));
                    // 0x3E000000 is 0.125. The four floats at offsets 256 to 268 of the global
                    // object are scaled by it into frame offsets 16 to 28, and the first three are
                    // added to the triple at the frame base. Offset 28 is written but not read
                    // here.
                    ctx->SetS32(1, (int)((Int32)0x3E00 << 16));
                    ctx->SetFpuBits(0x0, ctx->GetU32(1));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + ((int)(0x100))));
                    ctx->SetFpuBits(0x4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + 12)));
                    ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                    ctx->SetFpuBits(0x2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + 4)));
                    ctx->SetFpuBits(0x3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + 8)));
                    ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                    ctx->SetFpuBits(0x1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(29))));
                    ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                    ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 16), ctx->GetFpuBits(0x5));
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 28), ctx->GetFpuBits(0x4));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 20), ctx->GetFpuBits(0x2));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 24), ctx->GetFpuBits(0x3));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29)), ctx->GetFpuBits(0x1));
                    ctx->SetFpuBits(0x0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(29) + 4)));
                    ctx->SetFpuBits(0x1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(3) + 4)));
                    ctx->SetFpuBits(0x2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(29) + 8)));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 4), ctx->GetFpuBits(0x0));
                    ctx->SetFpuBits(0x1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(3) + 8)));
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 8), ctx->GetFpuBits(0x2));
                }
                // Copies the 12-byte frame triple into the argument object at offsets 284 to 295
                // with the same unaligned pair plus word pattern.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetS32(29) + 7));
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetS32(29)));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(29) + 8))));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetS32(17) + 291));
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetS32(17) + 284));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(17) + 292), ctx->GetU32(3));
                ctx->SetS32(2, (int)(ctx->GetS32(17) + ((int)(0x11C))));
                // Offset 244 of the argument object is set to point at its own triple at offset
                // 284.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(17) + 244), ctx->GetU32(2));
                ctx->SetU64(31, 0x322b4c);
                // sub_00254090 gets field 912. Register 3 is recomputed as the global block base
                // after each call, because the callees may overwrite it.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(16) + 912))));
                sub_00254090(ctx, ram);
                ctx->SetS32(3, (int)(ctx->GetS32(19) + ((int)(0x4D30))));
                if((ctx->GetU64(2) != ctx->GetU64(0))) {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(16) + 912))));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + 20))));
                    // Follows field 912, then its offset 20, to the word at offset 1828.
                    // sub_001DCF70 runs only when that word is non-zero, and it receives the word
                    // in register 4.
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(3) + 1828))));
                    ctx->SetS32(3, (int)(ctx->GetS32(19) + ((int)(0x4D30))));
                    if((ctx->GetU64(4) != ctx->GetU64(0))) {
                    ctx->SetU64(31, 0x322b70);
                    sub_001DCF70(ctx, ram);
                    ctx->SetS32(3, (int)(ctx->GetS32(19) + ((int)(0x4D30))));
                    }
                }
                // Reloads the global word that was tested at entry, because the calls above may
                // have changed it.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(3) + 376))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(3) + 28))));
                ctx->SetS32(4, (int)(ctx->GetS32(17) + ((int)(0xE0))));
                // When that block's word at offset 28 is set, the block's address plus 0x4C is
                // stored at offset 256 of the argument object, 32 past offset 224. sub_001970A0 is
                // then called with that word in register 4 and the argument object plus 224 in
                // register 5.
                if((ctx->GetU64(2) != ctx->GetU64(0))) {
                    ctx->SetS32(2, (int)(ctx->GetS32(3) + ((int)(0x4C))));
                    if((ctx->GetU64(4) != ctx->GetU64(0))) {
                        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(4) + 32), ctx->GetU32(2));
                        ctx->SetU64(31, 0x322b9c);
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(3) + 28))));
                        sub_001970A0(ctx, ram);
                    }
                }
            }
            // Register 16 was replaced by the second call's result on this path, so it is restored
            // here rather than at the shared epilogue.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 112)));
            }
            }
        } else {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 112)));
        }
        // Restores the remaining saved registers and the return address, releases the 128 bytes
        // and hands the return address to the dispatcher.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 96)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 80)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 64)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetS32(29) + 48)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + ((int)(0x80))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
