/*
 * Two guest routines run against a CpuContext register file and a flat guest RAM block, and both
 * use the same frame pattern. On entry they ask the dispatcher whether to run, lower the stack
 * pointer in register 29, and spill callee-saved 128-bit registers and the return address. They
 * then work through guest-memory reads, writes and calls, and finally restore the spilled state
 * and hand the return address to the dispatcher. The first checks flags and a float in the object
 * passed in register 4 and runs one of two call sequences that mark fields 140 and/or 156 of that
 * object. The second fills an empty slot in a table of 36-byte rows inside its object and advances
 * a column index.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

#pragma warning disable CS0219
#pragma warning disable CS1717

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_002D9630(CpuContext* ctx, byte* ram)
    {
        // A true result means the dispatcher has handled this entry, so the body is skipped; this
        // check comes before any stack change, so there is nothing to undo.
        if (RuntimeDispatcher.CheckEntry(0x002D9630u, ctx, ram)) return;
        // The frame is 64 bytes: the return address is at +0 and registers 18, 17 and 16 are at
        // +16, +32 and +48, and the exit at L34 reads them back in the same layout before adding
        // 64.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+16, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+48, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+32, ctx->GetVec(17));
        ctx->SetS32(2, ctx->GetS32(2) + 19760);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+0, ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+1220));
        // Register 16 keeps the incoming object pointer from register 4 for the whole body, and
        // every +N field access below goes through it.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // Field 144 is cleared only when either global word (block+1220 or base+19560) is nonzero;
        // when both are zero it goes straight to reading field 136.
        if(!((ctx->GetU64(3)==ctx->GetU64(0))))goto L0;
        ctx->SetS32(2, 5308416);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+19560));
        if(!((ctx->GetU64(3)==ctx->GetU64(0))))goto L0;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+136));
        goto L2;
        L0:;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+144));
        // The write happens only when field 144 is nonzero, so a zero field is not stored again.
        if((ctx->GetU64(2)==ctx->GetU64(0)))goto L1;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+144, ctx->GetU32(0));
        L1:;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+136));
        L2:;
        // A zero in field 136 means there is nothing to do, so it restores register 16 and
        // returns.
        if(!((ctx->GetU64(2)==ctx->GetU64(0))))goto L3;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+48));
        goto L34;
        L3:;
        // A zero in field 428 returns through L6; otherwise the float at 432 is reduced by a step
        // read from memory, but only while it is above zero.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+428));
        if((ctx->GetU64(2)==ctx->GetU64(0)))goto L6;
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+432));
        // F2 takes the bits of register 0, which is +0.0f, and serves as the zero for both float
        // comparisons.
        ctx->SetFpuBits(2, ctx->GetU32(0));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[1]);
        if (!ctx->Cop1Condition) goto L5;
        ctx->SetS32(2, 4849664);
        // The offset wraps in 32-bit unsigned addition, so this reads base minus 572.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+4294966724));
        ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+432, ctx->GetFpuBits(0));
        L5:;
        // The code goes on to L7 only when field 156 is zero and the float at 432 is at or below
        // zero; for example, 0.25 minus a step of 0.5 gives -0.25, which passes.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+156));
        if(!((ctx->GetU64(2)==ctx->GetU64(0))))goto L6;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+432));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[2]);
        if(ctx->Cop1Condition)goto L7;
        L6:;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+48));
        goto L34;
        L7:;
        // The zero test on field 144 is captured in _z before register 2 is overwritten with field
        // 140, so the jump to L9 depends on 144 while L9 itself tests 140.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+144));
        {
            bool _z = ctx->GetU64(2)==ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+140));
            if (_z) goto L9;
        }
        // With field 144 nonzero, this path continues only if field 140 is zero.
        if((ctx->GetU64(2)==ctx->GetU64(0)))goto L8;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+48));
        goto L34;
        L8:;
        ctx->SetS32(2, 5308416);
        // The offset wraps to base minus 22908; that global word must be nonzero, and it is passed
        // in register 4 to sub_002554B8.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+4294944388));
        if((ctx->GetU64(4)!=ctx->GetU64(0)))goto L10;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+48));
        goto L34;
        L10:;
        ctx->SetU64(31, 0x002D9704ul);
        sub_002554B8(ctx, ram);
        {
            bool _z = ctx->GetU64(2)==ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(18) + 19760);
            if (_z) goto L19;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+372));
        if((ctx->GetU64(3)!=ctx->GetU64(0)))goto L11;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+48));
        goto L34;
        L11:;
        ctx->SetU64(31, 0x002D9720ul);
        // sub_002BB960 is called with a zero argument.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        sub_002BB960(ctx, ram);
        ctx->SetS32(2, 5308416);
        // The code follows a pointer stored at base+19460 to that structure's field 144; if it is
        // null, the flag handling and the sub_00177FC8 chain are skipped.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+19460));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+144));
        if((ctx->GetU64(4)==ctx->GetU64(0)))goto L16;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)+352));
        // Field 356 is tested when 352 is nonzero, or when 352 is zero but 364 is not; if 352 and
        // 364 are both zero, the code skips to L17.
        if((ctx->GetU64(2)==ctx->GetU64(0)))goto L12;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)+356));
        goto L13;
        L12:;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)+364));
        if((ctx->GetU64(2)==ctx->GetU64(0)))goto L17;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)+356));
        L13:;
        // A zero in 356 stores 1 into field 360; otherwise sub_002C28A0 is called with that
        // structure and a zero second argument.
        if(!((ctx->GetU64(2)==ctx->GetU64(0))))goto L14;
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4)+360, ctx->GetU32(2));
        goto L15;
        L14:;
        ctx->SetS32(2, 1);
        ctx->SetU64(31, 0x002D9760ul);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_002C28A0(ctx, ram);
        L15:;
        ctx->SetU64(31, 0x002D9774ul);
        // The result of sub_00177FC8 is kept in register 17 and passed to sub_00178030; if that
        // result is nonzero, sub_00177F18 is called on it with two zero arguments, and its nonzero
        // result then goes to sub_00176698.
        sub_00177FC8(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002D9780ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00178030(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        if((ctx->GetU64(2)==ctx->GetU64(0)))goto L18;
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002D9794ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00177F18(ctx, ram);
        if((ctx->GetU64(2)==ctx->GetU64(0)))goto L18;
        ctx->SetU64(31, 0x002D97A4ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00176698(ctx, ram);
        // Every path through the block above, including each early zero exit, joins here and runs
        // the calls below.
        L16:;
        L17:;
        L18:;
        ctx->SetU64(31, 0x002D97ACul);
        // The result of sub_002800F0 becomes the first argument of sub_00280418, with the object
        // plus 128 as the second argument and a constant base plus 10392 as the third.
        sub_002800F0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 10392);
        ctx->SetU64(31, 0x002D97C0ul);
        ctx->SetS32(5, ctx->GetS32(16) + 128);
        sub_00280418(ctx, ram);
        ctx->SetS32(2, ctx->GetS32(18) + 19760);
        // sub_00277070 receives the word at block+496 and the value 75.
        ctx->SetS32(5, 75);
        ctx->SetU64(31, 0x002D97D0ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+496));
        sub_00277070(ctx, ram);
        ctx->SetU64(31, 0x002D97D8ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002D9BE8(ctx, ram);
        ctx->SetS32(2, 5373952);
        ctx->SetS32(5, 5046272);
        // sub_00306610 gets a global word, a constant base plus 10424, and three zero arguments;
        // the L9 path makes the same call with +10432.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+22284));
        ctx->SetS32(5, ctx->GetS32(5) + 10424);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002D97F8ul);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00306610(ctx, ram);
        ctx->SetS32(2, 1);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+140, ctx->GetU32(2));
        ctx->SetU64(31, 0x002D980Cul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+156, ctx->GetU32(2));
        sub_002E7B30(ctx, ram);
        {
            // _c is always 1, so this path always exits through L34 after restoring register 16
            // and never falls into L9.
            int _c = 1;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+48));
            if (_c != 0) goto L34;
        }
        L9:;
        {
            // At L9, register 2 holds field 140; if it is zero, the code exits through L19, so
            // this branch runs only when 144 is zero and 140 is nonzero.
            bool _z = ctx->GetU64(2)==ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(18) + 19760);
            if (_z) goto L19;
        }
        ctx->SetS32(5, 75);
        ctx->SetU64(31, 0x002D9828ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+496));
        // sub_00277398 takes the same arguments that sub_00277070 gets on the other path.
        sub_00277398(ctx, ram);
        ctx->SetS32(3, 5373952);
        ctx->SetS32(5, 5046272);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+22284));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + 10432);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002D9848ul);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00306610(ctx, ram);
        ctx->SetU64(31, 0x002D9850ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002E7BF0(ctx, ram);
        ctx->SetU64(31, 0x002D9858ul);
        sub_002800F0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 10440);
        ctx->SetU64(31, 0x002D986Cul);
        ctx->SetS32(5, ctx->GetS32(16) + 128);
        // This path ends by setting only field 156, and field 140 stays as it is.
        sub_002803B0(ctx, ram);
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+156, ctx->GetU32(2));
        L19:;
        // L19 is the shared exit that still needs register 16 restored; paths that jump to L34
        // have already restored it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+48));
        L34:;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+0));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // The dispatcher receives the return address just reloaded from the frame.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_002D9890(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002D9890u, ctx, ram)) return;
        // The frame is 128 bytes: the return address is at +0 and registers 22, 21, 20, 19, 18, 17
        // and 16 are at +16 through +112 in 16-byte steps.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+112, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+64, ctx->GetVec(19));
        // The arguments in registers 4 to 8 are moved into callee-saved registers 16, 19, 20, 21
        // and 22 so they survive the calls below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+48, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+32, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+16, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+96, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+80, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+0, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)+48));
        ctx->SetU64(22, ctx->GetU64(8) + ctx->GetU64(0));
        // A zero word at offset 48 of the second argument exits with nothing changed.
        if((ctx->GetU64(2)==ctx->GetU64(0)))goto L28;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+160));
        // Field 160 (the row) must be below 6 and field 164 (the column) below 9 in signed
        // comparison; otherwise the code returns without changing the column.
        ctx->SetU64(2, ctx->GetS64(3) < 6L ? 1UL : 0UL);
        if(!((ctx->GetU64(2)==ctx->GetU64(0))))goto L20;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+112));
        goto L36;
        L20:;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+164));
        ctx->SetU64(2, ctx->GetS64(4) < 9L ? 1UL : 0UL);
        // 36 is the row stride in bytes, and it stays in register 17 for all three multiplies.
        ctx->SetS32(17, 36);
        if((ctx->GetU64(2)==ctx->GetU64(0)))goto L28;
        ctx->SetS32(2, (int)((uint)ctx->GetS32(4) << 2));
        { long _p = (long)(ctx->GetS32(3)) * (long)(ctx->GetS32(17)); ctx->LO = (ulong)(int)_p; ctx->HI = (ulong)(int)(_p >> 32); ctx->SetS32(3, (int)_p); }
        ctx->SetS32(18, ctx->GetS32(16) + 208);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        // The slot address is the object plus 208 plus row*36 plus column*4; for example, row 2
        // and column 3 give object+292.
        ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+0));
        // If the slot already holds a value, the code returns without advancing the column.
        if((ctx->GetU64(3)==ctx->GetU64(0)))goto L21;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+112));
        goto L36;
        L21:;
        ctx->SetU64(31, 0x002D9918ul);
        ctx->SetS32(4, 36);
        // The result of sub_003C03B0(36) becomes the first argument to sub_002E79B0, along with
        // field 424, the four saved arguments and a zero in register 10.
        sub_003C03B0(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+424));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(9, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002D9938ul);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        sub_002E79B0(ctx, ram);
        // The row and column are read again and the slot address is rebuilt, and the slot then
        // receives the value returned by sub_002E79B0.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+160));
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+164));
        ctx->SetS32(4, 4849664);
        { long _p = (long)(ctx->GetS32(3)) * (long)(ctx->GetS32(17)); ctx->LO = (ulong)(int)_p; ctx->HI = (ulong)(int)(_p >> 32); ctx->SetS32(3, (int)_p); }
        // This base addresses a static table with the same row*36 plus column*4 layout, and its
        // word at the same row and column is copied into field 24 of the returned record.
        ctx->SetS32(4, ctx->GetS32(4) + -25480);
        ctx->SetS32(2, (int)((uint)ctx->GetS32(2) << 2));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2)+0, ctx->GetU32(6));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+160));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+164));
        { long _p = (long)(ctx->GetS32(3)) * (long)(ctx->GetS32(17)); ctx->LO = (ulong)(int)_p; ctx->HI = (ulong)(int)(_p >> 32); ctx->SetS32(3, (int)_p); }
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)+20));
        ctx->SetS32(2, (int)((uint)ctx->GetS32(2) << 2));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6)+24, ctx->GetU32(5));
        // A nonzero record field 20 selects sub_0027A268, but only if both field 0 and field 28 of
        // the object are nonzero; otherwise the code goes straight to the increment.
        if((ctx->GetU64(8)==ctx->GetU64(0)))goto L24;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+0));
        if((ctx->GetU64(2)!=ctx->GetU64(0)))goto L22;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+164));
        goto L23;
        L22:;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+28));
        ctx->SetU64(6, ctx->GetU64(8) + ctx->GetU64(0));
        if((ctx->GetU64(4)==ctx->GetU64(0)))goto L23;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+124));
        ctx->SetU64(31, 0x002D99ACul);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0027A268(ctx, ram);
        {
            // _c is always 1, so after sub_0027A268 the code always goes to the increment, and
            // field 164 is reloaded on the way.
            int _c = 1;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+164));
            if (_c != 0) goto L23;
        }
        L24:;
        // If record field 20 is zero, a nonzero field 16 is passed as the third argument of
        // sub_0027A1D0, under the same field 0 and field 28 conditions.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)+16));
        if((ctx->GetU64(6)==ctx->GetU64(0)))goto L25;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+0));
        if((ctx->GetU64(2)==ctx->GetU64(0)))goto L26;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+28));
        if((ctx->GetU64(4)!=ctx->GetU64(0)))goto L27;
        L26:;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+164));
        goto L23;
        L27:;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+124));
        ctx->SetU64(31, 0x002D99E0ul);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0027A1D0(ctx, ram);
        {
            int _c = 1;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+164));
            if (_c != 0) goto L23;
        }
        // When both record fields are zero, sub_0027A1D0 receives a constant built by OR-ing a low
        // 16-bit value into a high half, again only if fields 0 and 28 are nonzero.
        L25:;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+0));
        if((ctx->GetU64(2)==ctx->GetU64(0)))goto L23;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+28));
        if((ctx->GetU64(4)==ctx->GetU64(0)))goto L23;
        ctx->SetS32(6, -1617756160);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+124));
        ctx->SetU64(6, ctx->GetU64(6) | 65396UL);
        ctx->SetU64(31, 0x002D9A10ul);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0027A1D0(ctx, ram);
        L23:;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+164));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+164, ctx->GetU32(2));
        L28:;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+112));
        L36:;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+96));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+80));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+64));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+48));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+32));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+0));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
