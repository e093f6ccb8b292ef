#pragma warning disable 162 // unreachable code
#pragma warning disable 219 // assigned but never used
#pragma warning disable 414 // assigned but never used

using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Static class containing all recompiled PS2 functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Adds the word at the address in r5 to the table whose header starts at r4 + 4, unless an
    /// equal word is already in it. The header holds count at word 0, capacity at word 4 and the
    /// slot pointer at word 8. Each overwritten nonzero slot goes to sub_00399D98 and, if that
    /// returns zero, to sub_00399DA8. Each nonzero stored word goes to sub_00399D88.
    /// </summary>
    public static void sub_00398C80(CpuContext* ctx, byte* ram)
    {
        // Boundary check
        if (RuntimeDispatcher.CheckEntry(0x398C80, ctx, ram)) return;

        // Reserves 400 bytes. Offsets 240 to 399 hold the saved r16 to r23, r30 and r31, and
        // offsets 0 to 239 hold cursors and temporaries. The epilogue's offsets and its +400 must
        // match these.
        ctx->SetS32(29, ctx->GetS32(29) + -400);
        // addu r9, r4, r0
        ctx->SetU64(9, ctx->GetU64(4) + ctx->GetU64(0));
        // sq r20, 320(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 320), ctx->GetVec(20));
        // addiu r3, r9, 0x4
        ctx->SetS32(3, ctx->GetS32(9) + 4);
        // sq r23, 272(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 272), ctx->GetVec(23));
        // addu r8, r3, r0
        ctx->SetU64(8, ctx->GetU64(3) + ctx->GetU64(0));
        // sq r16, 384(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 384), ctx->GetVec(16));
        // addu r23, r5, r0
        ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
        // sq r17, 368(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 368), ctx->GetVec(17));
        // addu r20, r8, r0
        ctx->SetU64(20, ctx->GetU64(8) + ctx->GetU64(0));
        // sq r18, 352(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 352), ctx->GetVec(18));
        // sq r19, 336(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 336), ctx->GetVec(19));
        // sq r21, 304(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 304), ctx->GetVec(21));
        // sq r22, 288(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 288), ctx->GetVec(22));
        // sq r30, 256(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 256), ctx->GetVec(30));
        // sd r31, 240(r29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 240), ctx->GetU64(31));
        // lw r2, 0x4(r9)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 4));
        // lw r5, 0x8(r3)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
        // lw r4, 0x8(r20)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8));
        // sll r2, r2, 0x2
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
        // addu r7, r2, r0
        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
        // addu r6, r5, r0
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        // addu r3, r7, r4
        ctx->SetS32(3, ctx->GetS32(7) + ctx->GetS32(4));
        // addu r2, r2, r5
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
        // sw r2, 0x8(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8), ctx->GetU32(2));
        // sw r4, 0x14(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 20), ctx->GetU32(4));
        // sw r5, 0x0(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU32(5));
        // sw r5, 0x4(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4), ctx->GetU32(5));
        // sw r4, 0x20(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetU32(4));
        // sw r3, 0x24(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 36), ctx->GetU32(3));
        // sw r3, 0x10(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU32(3));
        // beq r6, r3, L_00398D38
        var b = ctx->GetU64(6) == ctx->GetU64(3);
        // sw r3, 0x18(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 24), ctx->GetU32(3));
        // Linear search for the new word; an empty table (data == end) skips it. The slot pointer
        // is reloaded from header word 8 on each pass, while count * 4 stays as read on entry.
        if (!b) {
        bool d;
        do {
        // lw r3, 0x0(r6)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        // lw r2, 0x0(r23)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
        // beq r3, r2, L_00399268
        var c = ctx->GetU64(3) == ctx->GetU64(2);
        // addiu r2, r6, 0x4
        ctx->SetS32(2, ctx->GetS32(6) + 4);
        // A match goes straight to the epilogue, so an equal word is never added twice. Count,
        // capacity and slots are left as they were.
        if (c) goto l_00399268;
        // sw r2, 0x0(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU32(2));
        // addu r6, r2, r0
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        // lw r3, 0x8(r8)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        // addu r2, r7, r3
        ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(3));
        // sw r3, 0x14(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 20), ctx->GetU32(3));
        // sw r3, 0x20(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetU32(3));
        // sw r2, 0x24(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 36), ctx->GetU32(2));
        // sw r2, 0x10(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU32(2));
        // bne r6, r2, L_00398DCC
        d = !(ctx->GetU64(6) == ctx->GetU64(2));
        // sw r2, 0x18(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 24), ctx->GetU32(2));
        } while(d);
        }
        // lw r4, 0x4(r9)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 4));
        // addiu r7, r23, 0x4
        ctx->SetS32(7, ctx->GetS32(23) + 4);
        // lw r6, 0x8(r20)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8));
        // subu r3, r7, r23
        ctx->SetS32(3, ctx->GetS32(7) - ctx->GetS32(23));
        // sll r2, r4, 0x2
        ctx->SetS32(2, (int)(ctx->GetU32(4) << 2));
        // addiu r30, r29, 0x50
        ctx->SetS32(30, ctx->GetS32(29) + 80);
        // addu r5, r2, r6
        ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(6));
        // sw r23, 0xd0(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 208), ctx->GetU32(23));
        // sra r2, r3, 0x2
        ctx->SetS32(2, (int)(ctx->GetS32(3) >> 2));
        // sw r7, 0xd4(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 212), ctx->GetU32(7));
        // addiu r3, r29, 0xd0
        ctx->SetS32(3, ctx->GetS32(29) + 208);
        // sw r6, 0x40(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetU32(6));
        // sw r3, 0xd8(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 216), ctx->GetU32(3));
        // addiu r3, r29, 0xd4
        ctx->SetS32(3, ctx->GetS32(29) + 212);
        // sw r5, 0x44(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 68), ctx->GetU32(5));
        // sw r3, 0xdc(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 220), ctx->GetU32(3));
        // sw r5, 0x30(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetU32(5));
        // sw r6, 0x34(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 52), ctx->GetU32(6));
        // beq r2, r0, L_00398EF4
        var e = ctx->GetU64(2) == ctx->GetU64(0);
        // sw r5, 0x38(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 56), ctx->GetU32(5));
        // r2 is the number of words to insert: (r23 + 4 - r23) >> 2 = 1.
        if (!e) {
        // lw r3, 0x4(r20)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
        // addu r22, r4, r2
        ctx->SetS32(22, ctx->GetS32(4) + ctx->GetS32(2));
        // slt r2, r22, r3
        ctx->SetU64(2, (ulong)(ctx->GetS64(22) < ctx->GetS64(3) ? 1 : 0));
        // beq r2, r0, L_00398F00
        var f = ctx->GetU64(2) == ctx->GetU64(0);
        // sll r4, r22, 0x2
        ctx->SetS32(4, (int)(ctx->GetU32(22) << 2));
        // The in-place path needs count + 1 strictly below capacity because it also writes a zero
        // into slot count + 1. With capacity 4 and count 3, r22 is 4, so the table is regrown
        // instead.
        if (!f) {
        // sw r6, 0x54(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 84), ctx->GetU32(6));
        // addu r21, r7, r0
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        // addu r19, r5, r0
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        // sw r6, 0x60(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetU32(6));
        // addu r17, r23, r0
        ctx->SetU64(17, ctx->GetU64(23) + ctx->GetU64(0));
        // sw r5, 0x64(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 100), ctx->GetU32(5));
        // addiu r30, r29, 0x60
        ctx->SetS32(30, ctx->GetS32(29) + 96);
        // sw r5, 0x50(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetU32(5));
        // sw r4, 0xe4(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 228), ctx->GetU32(4));
        // beq r23, r21, L_00398F58
        var g = ctx->GetU64(23) == ctx->GetU64(21);
        // sw r5, 0x58(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 88), ctx->GetU32(5));
        // Copies the one-word source range [r23, r23 + 4) into the slots from the old count
        // onward. With one word the loop runs once.
        if (!g) {
        // addu r16, r19, r0
        ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
        bool j;
        do {
        // addu r18, r17, r0
        ctx->SetU64(18, ctx->GetU64(17) + ctx->GetU64(0));
        // addiu r17, r17, 0x4
        ctx->SetS32(17, ctx->GetS32(17) + 4);
        // beq r18, r16, L_00398F54
        var h = ctx->GetU64(18) == ctx->GetU64(16);
        // addiu r19, r16, 0x4
        ctx->SetS32(19, ctx->GetS32(16) + 4);
        // A source slot that is the destination slot itself is skipped, so its word is not handed
        // off before being read.
        if (!h) {
        // lw r4, 0x0(r16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // bne r4, r0, L_00398F74
        if (ctx->GetU64(4) == ctx->GetU64(0)) {
        // lw r4, 0x0(r18)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        } else {
        // jal 0x00399D98
        ctx->SetU64(31, 3771900ul);
        // The old nonzero word goes to sub_00399D98 first; only a zero result in r2 sends it on to
        // sub_00399DA8.
        sub_00399D98(ctx, ram);
        // bne r2, r0, L_00398F6C
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
        // lw r4, 0x0(r18)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        } else {
        // jal 0x00399DA8
        ctx->SetU64(31, 3771916ul);
        // lw r4, 0x0(r16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        sub_00399DA8(ctx, ram);
        // lw r4, 0x0(r18)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        }
        }
        // beq r4, r0, L_00398F48
        var i = ctx->GetU64(4) == ctx->GetU64(0);
        // sw r4, 0x0(r16)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(4));
        // The new word is stored first and is passed to sub_00399D88 only when it is nonzero; a
        // zero word makes no call.
        if (!i) {
        // jal 0x00399D88
        ctx->SetU64(31, 3771936ul);
        sub_00399D88(ctx, ram);
        }
        }
        // bne r17, r21, L_00398F30
        j = !(ctx->GetU64(17) == ctx->GetU64(21));
        // addu r16, r19, r0
        ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
        } while(j);
        }
        // lw r2, 0x8(r20)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8));
        // lw r5, 0xe4(r29)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 228));
        // addu r16, r5, r2
        ctx->SetS32(16, ctx->GetS32(5) + ctx->GetS32(2));
        // beq r30, r16, L_00399010
        var k = ctx->GetU64(30) == ctx->GetU64(16);
        // sw r0, 0x60(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetU32(0));
        // Writes the zero temporary at sp+96 into slot count + 1, with the same hand-off of any
        // old word there. With count 3 that slot is data + 16. r30 holds a stack address, so this
        // guard only skips writing the temporary onto itself.
        if (!k) {
        // lw r4, 0x0(r16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // bne r4, r0, L_00398FC4
        if (ctx->GetU64(4) == ctx->GetU64(0)) {
        // lw r4, 0x60(r29)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96));
        } else {
        // jal 0x00399D98
        ctx->SetU64(31, 3771984ul);
        sub_00399D98(ctx, ram);
        // bne r2, r0, L_00398FBC
        var l = !(ctx->GetU64(2) == ctx->GetU64(0));
        // lw r4, 0x60(r29)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96));
        if (!l) {
        // jal 0x00399DA8
        ctx->SetU64(31, 3772000ul);
        // lw r4, 0x0(r16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        sub_00399DA8(ctx, ram);
        // lw r4, 0x60(r29)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96));
        }
        }
        // beq r4, r0, L_00398FB8
        var m = ctx->GetU64(4) == ctx->GetU64(0);
        // sw r4, 0x0(r16)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(4));
        if (!m) {
        // jal 0x00399D88
        ctx->SetU64(31, 3772020ul);
        sub_00399D88(ctx, ram);
        }
        }
        // lw r4, 0x60(r29)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96));
        // beq r4, r0, L_00398FE4
        if (ctx->GetU64(4) == ctx->GetU64(0)) {
        // sw r22, 0x0(r20)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20)), ctx->GetU32(22));
        // beq r0, r0, L_00399268
        goto l_00399268;
        } else {
        // jal 0x00399D98
        ctx->SetU64(31, 3772040ul);
        // Reached only if the temporary is nonzero. Every branch stores the new count r22 into
        // header word 0 and then leaves through the epilogue.
        sub_00399D98(ctx, ram);
        // bne r2, r0, L_00398FE4
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
        // sw r22, 0x0(r20)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20)), ctx->GetU32(22));
        // beq r0, r0, L_00399268
        goto l_00399268;
        }
        // jal 0x00399DA8
        ctx->SetU64(31, 3772056ul);
        // lw r4, 0x60(r29)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96));
        sub_00399DA8(ctx, ram);
        // sw r22, 0x0(r20)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20)), ctx->GetU32(22));
        // beq r0, r0, L_00399268
        goto l_00399268;
        }
        }
        // mtc1 r3, $f0
        ctx->SetFpuBits(0, ctx->GetU32(3));
        // cvt.s.w $f0, $f0
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        
        // subu r2, r5, r6
        ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(6));
        // sra r2, r2, 0x2
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        // sw r6, 0x60(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetU32(6));
        // sw r2, 0xe0(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 224), ctx->GetU32(2));
        // add.s $f0, $f0, $f0
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
        
        // sw r5, 0x64(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 100), ctx->GetU32(5));
        // sw r6, 0x50(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetU32(6));
        // sw r6, 0x54(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 84), ctx->GetU32(6));
        // cvt.w.s $f1, $f0
        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
        // mfc1 r18, $f1
        ctx->SetS32(18, (int)ctx->GetFpuBits(1));
        // slt r2, r18, r22
        ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(22) ? 1 : 0));
        // New capacity is max(2 * capacity, count + 1), with the doubling done in single precision
        // and converted back to an integer. Capacity 5 gives 10. Capacity 0 with count 0 gives 0,
        // which is raised here to 1.
        if (ctx->GetU64(2) != 0) ctx->SetU64(18, ctx->GetU64(22));
        // slt r3, r3, r18
        ctx->SetU64(3, (ulong)(ctx->GetS64(3) < ctx->GetS64(18) ? 1 : 0));
        // beq r3, r0, L_00399128
        var n = ctx->GetU64(3) == ctx->GetU64(0);
        // sw r5, 0x58(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 88), ctx->GetU32(5));
        // Reallocation runs only when the new capacity exceeds the current one. Otherwise the
        // buffer is kept and control falls through to the insertion helper.
        if (!n) {
        // slti r2, r18, 0x2
        ctx->SetU64(2, (ulong)(ctx->GetS64(18) < 2L ? 1 : 0));
        // bne r2, r0, L_00399118
        var q = ctx->GetU64(2) == ctx->GetU64(0);
        // addiu r16, r18, 0x1
        ctx->SetS32(16, ctx->GetS32(18) + 1);
        // A new capacity below 2 only updates the capacity word. No block is allocated, and the
        // slot pointer is kept as it is before the insertion helper runs.
        if (!q) {
        // sw r18, 0x4(r20)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 4), ctx->GetU32(18));
        goto l_003991EC;
        }
        // addiu r22, r20, 0xc
        ctx->SetS32(22, ctx->GetS32(20) + 12);
        // sll r4, r16, 0x2
        ctx->SetS32(4, (int)(ctx->GetU32(16) << 2));
        // jal 0x00363998
        ctx->SetU64(31, 3772168ul);
        // addiu r4, r4, 0x10
        ctx->SetS32(4, ctx->GetS32(4) + 16);
        // Requests (newCapacity + 1) * 4 + 16 bytes, writes newCapacity + 1 into the block's first
        // word and places the slots 16 bytes in. For newCapacity 16 that is 84 bytes, a stored 17,
        // and slots at block + 16. The walk at 548 reads that word back from data - 16, and
        // sub_003639D0 receives data - 16, so this layout must stay in step with both.
        sub_00363998(ctx, ram);
        // addiu r21, r2, 0x10
        ctx->SetS32(21, ctx->GetS32(2) + 16);
        // sw r16, 0x0(r2)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)), ctx->GetU32(16));
        // addu r4, r18, r0
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // addiu r2, r0, -1
        ctx->SetS32(2, -1);
        // beq r18, r2, L_00399070
        var r = ctx->GetU64(18) == ctx->GetU64(2);
        // addu r3, r21, r0
        ctx->SetU64(3, ctx->GetU64(21) + ctx->GetU64(0));
        // Zeroes all newCapacity + 1 slots, counting r4 down to -1. The copy below reads each
        // destination slot's old word and hands a nonzero one to sub_00399D98, so every slot must
        // hold zero first.
        if (!r) {
        bool s;
        do {
        // sw r0, 0x0(r3)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)), ctx->GetU32(0));
        // addiu r4, r4, -1
        ctx->SetS32(4, ctx->GetS32(4) + -1);
        // bne r4, r2, L_00399060
        s = !(ctx->GetU64(4) == ctx->GetU64(2));
        // addiu r3, r3, 0x4
        ctx->SetS32(3, ctx->GetS32(3) + 4);
        } while(s);
        }
        // lw r2, 0x0(r20)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        // addu r19, r21, r0
        ctx->SetU64(19, ctx->GetU64(21) + ctx->GetU64(0));
        // lw r3, 0x8(r20)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8));
        // sll r2, r2, 0x2
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
        // addu r2, r2, r3
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        // sw r3, 0x50(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetU32(3));
        // sw r3, 0x54(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 84), ctx->GetU32(3));
        // sw r2, 0x58(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 88), ctx->GetU32(2));
        // sw r3, 0x70(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetU32(3));
        // sw r2, 0x74(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 116), ctx->GetU32(2));
        // sw r2, 0x60(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetU32(2));
        // sw r3, 0x64(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 100), ctx->GetU32(3));
        // beq r3, r2, L_003991B0
        var t = ctx->GetU64(3) == ctx->GetU64(2);
        // sw r2, 0x68(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 104), ctx->GetU32(2));
        // The copy is skipped for an empty old table, where data equals end.
        if (!t) {
        // Copies the old count words into the new buffer in order. The 12-byte cursor at sp+80 is
        // copied to sp+176 and then to sp+160 with unaligned doubleword pairs before its first
        // word is advanced by 4. As a result r17 is the source address from before the advance.
        // The loop ends when that word equals the old end stored at sp+96.
        do {
        // ldl r2, 0x57(r29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 87);
        // ldr r2, 0x50(r29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 80);
        // lw r3, 0x58(r29)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88));
        // sdl r2, 0xb7(r29)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 183);
        // sdr r2, 0xb0(r29)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 176);
        // sw r3, 0xb8(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 184), ctx->GetU32(3));
        // addu r16, r19, r0
        ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
        // lw r2, 0x50(r29)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
        // addiu r2, r2, 0x4
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        // sw r2, 0x50(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetU32(2));
        // ldl r2, 0xb7(r29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 183);
        // ldr r2, 0xb0(r29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 176);
        // lw r3, 0xb8(r29)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 184));
        // sdl r2, 0xa7(r29)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 167);
        // sdr r2, 0xa0(r29)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 160);
        // sw r3, 0xa8(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 168), ctx->GetU32(3));
        // lw r17, 0xa0(r29)
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160));
        // beq r17, r16, L_00399178
        var u = ctx->GetU64(17) == ctx->GetU64(16);
        // addiu r19, r16, 0x4
        ctx->SetS32(19, ctx->GetS32(16) + 4);
        // Skips assigning a slot onto itself. The destination was zeroed, so its old word is zero
        // here.
        if (!u) {
        // lw r4, 0x0(r16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // bne r4, r0, L_003991B8
        if (ctx->GetU64(4) == ctx->GetU64(0)) {
        // lw r4, 0x0(r17)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        } else {
        // jal 0x00399D98
        ctx->SetU64(31, 3772376ul);
        sub_00399D98(ctx, ram);
        // bne r2, r0, L_003991B0
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
        // lw r4, 0x0(r17)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        } else {
        // jal 0x00399DA8
        ctx->SetU64(31, 3772392ul);
        // lw r4, 0x0(r16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        sub_00399DA8(ctx, ram);
        // lw r4, 0x0(r17)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        }
        }
        // beq r4, r0, L_003991A8
        var v = ctx->GetU64(4) == ctx->GetU64(0);
        // sw r4, 0x0(r16)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(4));
        if (!v) {
        // jal 0x00399D88
        ctx->SetU64(31, 3772412ul);
        sub_00399D88(ctx, ram);
        }
        }
        // lw r3, 0x50(r29)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
        // lw r2, 0x60(r29)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96));
        // bne r3, r2, L_003990DC
        } while(!(ctx->GetU64(3) == ctx->GetU64(2)));
        }
        // lw r17, 0x8(r20)
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8));
        // beq r17, r22, L_00399198
        var w = ctx->GetU64(17) == ctx->GetU64(22);
        // sw r18, 0x4(r20)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 4), ctx->GetU32(18));
        // The capacity word was written just before this test, so it holds the new value on every
        // path. An old slot pointer equal to header + 12 is neither walked nor passed to
        // sub_003639D0.
        if (!w) {
        // bne r17, r0, L_003991D0
        if (!(ctx->GetU64(17) == ctx->GetU64(0))) {
        // lw r2, -0x10(r17)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294967280));
        } else {
        // jal 0x00363998
        ctx->SetU64(31, 3772456ul);
        // addiu r4, r0, 0x10
        ctx->SetS32(4, 16);
        // With a null old slot pointer, a 16-byte block is requested and its first word is zeroed.
        // The walk and sub_003639D0 are then skipped.
        sub_00363998(ctx, ram);
        // beq r0, r0, L_00399190
        // sw r0, 0x0(r2)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)), ctx->GetU32(0));
        goto l_00399190;
        }
        // sll r2, r2, 0x2
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
        // addu r16, r17, r2
        ctx->SetS32(16, ctx->GetS32(17) + ctx->GetS32(2));
        // beq r17, r16, L_00399190
        var x = ctx->GetU64(17) == ctx->GetU64(16);
        // addiu r18, r17, -0x10
        ctx->SetS32(18, ctx->GetS32(17) + -16);
        // Walks the old block from its last slot down to its first, using the slot count kept at
        // data - 16. Zero slots are skipped; nonzero ones go to sub_00399D98 and, on a zero
        // result, to sub_00399DA8. With a stored count of 9 the walk covers data + 32 down to data
        // + 0.
        if (!x) {
        // addiu r16, r16, -0x4
        ctx->SetS32(16, ctx->GetS32(16) + -4);
        bool z;
        do {
        // lw r4, 0x0(r16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // beq r4, r0, L_00399188
        if (!(ctx->GetU64(4) == ctx->GetU64(0))) {
        // jal 0x00399D98
        ctx->SetU64(31, 3772508ul);
        sub_00399D98(ctx, ram);
        // bne r2, r0, L_00399188
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
        // jal 0x00399DA8
        ctx->SetU64(31, 3772524ul);
        // lw r4, 0x0(r16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        sub_00399DA8(ctx, ram);
        }
        }
        // bne r17, r16, L_00399180
        z = !(ctx->GetU64(17) == ctx->GetU64(16));
        // addiu r16, r16, -0x4
        ctx->SetS32(16, ctx->GetS32(16) + -4);
        } while(z);
        }
        // jal 0x003639D0
        ctx->SetU64(31, 3772540ul);
        // addu r4, r18, r0
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // Hands the block start (data - 16) to sub_003639D0. r18 is set before the empty-block
        // test, so it is valid even when the stored count is 0.
        sub_003639D0(ctx, ram);
        }
// The slot pointer is switched to the new buffer only after the old block has been handed off.
// Header word 0 is not changed here.
l_00399190:
        // lw r2, 0x0(r20)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        // sw r21, 0x8(r20)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 8), ctx->GetU32(21));
        // sll r2, r2, 0x2
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
        // addu r16, r2, r21
        ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(21));
        // beq r30, r16, L_003991F4
        var aa = ctx->GetU64(30) == ctx->GetU64(16);
        // sw r0, 0x50(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetU32(0));
        // Stores the zero temporary at sp+80 into the slot at the old count in the new buffer.
        // That slot was already zeroed by the fill.
        if (!aa) {
        // lw r4, 0x0(r16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // bne r4, r0, L_003991C8
        if (ctx->GetU64(4) == ctx->GetU64(0)) {
        // lw r4, 0x50(r29)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
        } else {
        // jal 0x00399D98
        ctx->SetU64(31, 3772584ul);
        sub_00399D98(ctx, ram);
        // bne r2, r0, L_003991F0
        var ab = !(ctx->GetU64(2) == ctx->GetU64(0));
        // lw r4, 0x50(r29)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
        if (!ab) {
        // jal 0x00399DA8
        ctx->SetU64(31, 3772600ul);
        // lw r4, 0x0(r16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        sub_00399DA8(ctx, ram);
        // lw r4, 0x50(r29)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
        }
        }
        // beq r4, r0, L_003991E8
        var ac = ctx->GetU64(4) == ctx->GetU64(0);
        // sw r4, 0x0(r16)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(4));
        if (!ac) {
        // jal 0x00399D88
        ctx->SetU64(31, 3772620ul);
        sub_00399D88(ctx, ram);
        }
        }
        // lw r4, 0x50(r29)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
        // bne r4, r0, L_00399268
        if (!(ctx->GetU64(4) == ctx->GetU64(0))) {
        // jal 0x00399D98
        ctx->SetU64(31, 3772640ul);
        sub_00399D98(ctx, ram);
        // beq r2, r0, L_00399268
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
        // jal 0x00399DA8
        ctx->SetU64(31, 3772656ul);
        // lw r4, 0x50(r29)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
        sub_00399DA8(ctx, ram);
        }
        }
        }
// Shared tail of the grow paths. sub_0039A5C8 receives the header in r4, and in r5 and r6 the
// stack addresses of the words holding r23 and r23 + 4. r7 points at sp+80, where a cursor is set
// to the slot at the old count, followed by the data and end addresses.
l_003991EC:
        // lw r2, 0x0(r20)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        // addiu r7, r29, 0x50
        ctx->SetS32(7, ctx->GetS32(29) + 80);
        // lw r4, 0xe0(r29)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224));
        // lw r8, 0x8(r20)
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8));
        // sll r2, r2, 0x2
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
        // sll r3, r4, 0x2
        ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
        // lw r5, 0xd8(r29)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 216));
        // addu r2, r2, r8
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(8));
        // addu r3, r3, r8
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(8));
        // lw r6, 0xdc(r29)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 220));
        // addu r4, r20, r0
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        // sw r3, 0x50(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetU32(3));
        // sw r8, 0x54(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 84), ctx->GetU32(8));
        // sw r2, 0x58(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 88), ctx->GetU32(2));
        // sw r8, 0x70(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetU32(8));
        // sw r2, 0x74(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 116), ctx->GetU32(2));
        // sw r8, 0x60(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetU32(8));
        // sw r8, 0x64(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 100), ctx->GetU32(8));
        // jal 0x0039A5C8
        ctx->SetU64(31, 3772736ul);
        // sw r2, 0x68(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 104), ctx->GetU32(2));
        sub_0039A5C8(ctx, ram);
        }
// Every exit, including the duplicate case, hands a nonzero word at r23 to sub_00399D98 and, on a
// zero result, to sub_00399DA8. This happens before the saved registers are restored.
l_00399268:
        // lw r4, 0x0(r23)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
        // beq r4, r0, L_00399284
        var ad = ctx->GetU64(4) == ctx->GetU64(0);
        // lq r16, 0x180(r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384));
        if (!ad) {
        // jal 0x00399D98
        ctx->SetU64(31, 3772756ul);
        sub_00399D98(ctx, ram);
        // bne r2, r0, L_00399284
        var ae = !(ctx->GetU64(2) == ctx->GetU64(0));
        // lq r16, 0x180(r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384));
        if (!ae) {
        // jal 0x00399DA8
        ctx->SetU64(31, 3772772ul);
        // lw r4, 0x0(r23)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
        sub_00399DA8(ctx, ram);
        // lq r16, 0x180(r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384));
        }
        }
        // lq r17, 0x170(r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 368));
        // lq r18, 0x160(r29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352));
        // lq r19, 0x150(r29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336));
        // lq r20, 0x140(r29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320));
        // lq r21, 0x130(r29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304));
        // lq r22, 0x120(r29)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288));
        // lq r23, 0x110(r29)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));
        // lq r30, 0x100(r29)
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));
        // ld r31, 0xf0(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 240));
        // addiu r29, r29, 0x190
        ctx->SetS32(29, ctx->GetS32(29) + 400);
        // jr r31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        // Returns through the dispatcher with r31 as reloaded from sp+240.
        return;
    }
}
