/*
 * Runs one guest routine on the emulated CPU state in ctx and guest memory in ram, driven by the
 * block at register 4 (kept in r17). If either of two word flags is set, it clears both, bumps a
 * counter and calls sub_003DD120. If that call returns nonzero, it builds per-index entries by
 * walking a linked list from the pointer at register 5 and sorting each node into slots through
 * indirect calls. It then computes a clamped float weight for each entry and finishes with two
 * calls. Otherwise it calls sub_001951B8 and advances a second counter that can latch another
 * flag.
 */
using System;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001810D0(CpuContext* ctx, byte* ram) {
    // When the dispatcher reports it has handled this entry address, the routine returns before
    // touching the stack or any register.
    if (RuntimeDispatcher.CheckEntry(0x1810D0, ctx, ram)) return;
    // Register 29 acts as the stack pointer: 192 bytes are reserved here and released by the
    // matching +192 in the epilogue.
    ctx->SetS32(29, ctx->GetS32(29)+(int)-192);
    ctx->SetS32(2, (int)0x20000);
    // Registers 16–23 and 30 are saved as full 128-bit values because the body overwrites them;
    // the epilogue reloads them from the same offsets.
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)+(uint)144), ctx->GetVec(17));
    // 0x20000 | 0x8000 gives 0x28000, the offset from the block at r17 to the flag area addressed
    // through r16.
    ctx->SetU64(2, ctx->GetU64(2)|0x8000ul);
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)+(uint)160), ctx->GetVec(16));
    // r17 keeps the first argument (the block base) for the whole routine; every later call that
    // gets r4 = r17 receives this same block.
    ctx->SetU64(17, ctx->GetU64(4)+ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)+(uint)80), ctx->GetVec(21));
    ctx->SetS32(16, ctx->GetS32(17)+ctx->GetS32(2));
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)+(uint)32), ctx->GetVec(30));
    // r21 is the entry count taken from register 8; zero skips entry building and both loops, and
    // a count ≤ 0 skips each loop.
    ctx->SetU64(21, ctx->GetU64(8)+ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)+(uint)128), ctx->GetVec(18));
    ctx->SetU64(30, ctx->GetU64(5)+ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)+(uint)112), ctx->GetVec(19));
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)+(uint)96), ctx->GetVec(20));
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)+(uint)64), ctx->GetVec(22));
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)+(uint)48), ctx->GetVec(23));
    // The return address and float registers 20 and 21 are saved as well, since calls overwrite
    // register 31 and the weight loop uses F20/F21.
    Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)+(uint)16), ctx->GetU64(31));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)+(uint)184), ctx->GetFpuBits(21));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)+(uint)176), ctx->GetFpuBits(20));
    // First flag is the word at r16+11256; the second, at 0x490000+8384, is read only when the
    // first is zero.
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(16)+(uint)11256)))));
    var b0 = ctx->GetU64(2) != ctx->GetU64(0);
    ctx->SetS32(3, (int)0x490000);
    if(!b0){
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(3)+(uint)8384)))));
    b0 = ctx->GetU64(2) != ctx->GetU64(0);
    }
    // Both flags are zeroed before any work, so one trigger starts exactly one rebuild.
    if(b0){
    Ps2Memory.Write32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(16)+(uint)11256))), ctx->GetU32(0));
    ctx->SetU64(4, ctx->GetU64(30)+ctx->GetU64(0));
    Ps2Memory.Write32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(3)+(uint)8384))), ctx->GetU32(0));
    // The word at r17 is incremented and the word at r17+4 reset to zero; the else path later
    // counts r17+4 back up.
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)+(uint)4), ctx->GetU32(0));
    ctx->SetS32(2, ctx->GetS32(2)+(int)0x1);
    ctx->SetU64(31, 0x181154);
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetU32(2));
    // sub_003DD120 gets the list-head pointer from register 5 (kept in r30) as its argument; a
    // zero result skips the whole rebuild.
    sub_003DD120(ctx, ram);
    if(ctx->GetU64(2) != ctx->GetU64(0)){
    var b1 = ctx->GetU64(21) == ctx->GetU64(0);
    ctx->SetS32(2, (int)0x100);
    if(!b1){
    // Setup of the block header: r17+8 and r17+12 get 0, r17+16 and r17+20 get 0x100, and
    // r17+24600 gets the entry count. The counters at +12 and +20 track fill levels of one 32-byte
    // slot array.
    Ps2Memory.Write32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(17)+(uint)12))), ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(17)+(uint)16))), ctx->GetU32(2));
    ctx->SetU64(20, ctx->GetU64(0)+ctx->GetU64(0));
    Ps2Memory.Write32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(17)+(uint)8))), ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(17)+(uint)20))), ctx->GetU32(2));
    var b2 = ctx->GetS64(21) <= ((Int64)0);
    Ps2Memory.Write32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(17)+(uint)24600))), ctx->GetU32(21));
    if(!b2){
    ctx->SetS32(2, (int)0xB8);
    bool b35;
    do {
    // Entry i lives at r17 + 0x601C + i*0xB8 (184 bytes); e.g. i=2 gives r17+0x601C+368 =
    // r17+24972.
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(17)+(uint)12)))));
    {
        Int64 result0 = unchecked((Int64)ctx->GetS32(20)*(Int64)ctx->GetS32(2)); ctx->LO = unchecked((UInt64)(Int64)(int)result0); ctx->HI = unchecked((UInt64)(Int64)(int)(result0>>32));
        ctx->SetS32(2, (int)result0);
    }
    ctx->SetS32(2, ctx->GetS32(2)+(int)0x601C);
    ctx->SetS32(18, ctx->GetS32(17)+ctx->GetS32(2));
    // The entry records where both counters start: +168 takes r17+12 and +176 takes r17+20, while
    // +160, its private slot count, is cleared.
    Ps2Memory.Write32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(18)+(uint)168))), ctx->GetU32(3));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(17)+(uint)20)))));
    Ps2Memory.Write32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(18)+(uint)160))), ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(18)+(uint)176))), ctx->GetU32(2));
    // r19 walks a singly linked list: each node holds an object pointer at offset 0 and the next
    // node at offset 8; a null head skips the walk.
    ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30))));
    var b3 = ctx->GetU64(19) == ctx->GetU64(0);
    ctx->SetS32(23, ctx->GetS32(20)+(int)0x1);
    if(!b3){
    ctx->SetS32(22, (int)-1);
    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19))));
    while(true){
    // A non-null function pointer at object+52 is called with r4 = object+64, r5 = 0, r6 = sp, r7
    // = sp+2, and the halfword it leaves at sp+2 is the object's first index.
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(16)+(uint)52)))));
    var b5 = ctx->GetU64(2) != ctx->GetU64(0);
    ctx->SetU64(5, ctx->GetU64(0)+ctx->GetU64(0));
    if(b5){
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(16)+(uint)64)))));
    ctx->SetU64(6, ctx->GetU64(29)+ctx->GetU64(0));
    uint uA = ctx->GetU32(2);
    ctx->SetU64(31, 0x1811DC);
    ctx->SetS32(7, ctx->GetS32(29)+(int)2);
    RuntimeDispatcher.CallIndirect(uA, ctx, ram);
    ctx->SetZ32(2, (uint)((UInt32)Ps2Memory.Read16(ctx, ram, (uint)((uint)((int)(ctx->GetU32(29)+(uint)2))))));
    } else {
    // Without that function the index halfwords at sp and sp+2 are zeroed, so the object is
    // treated as index 0.
    Ps2Memory.Write16(ctx, ram, (uint)((uint)((int)(ctx->GetU32(29)+(uint)2))), (ushort)(ctx->GetU32(0)));
    Ps2Memory.Write16(ctx, ram, (uint)((uint)((int)(ctx->GetU32(29)))), (ushort)(ctx->GetU32(0)));
    ctx->SetZ32(2, (uint)((UInt32)Ps2Memory.Read16(ctx, ram, (uint)((uint)((int)(ctx->GetU32(29)+(uint)2))))));
    }
    // Shifting left then arithmetic right by 16 sign-extends the halfword, e.g. 0xFFFF becomes -1,
    // before it is compared with the loop index r20.
    ctx->SetS32(2, (int)(((UInt32)ctx->GetU32(2))<<(int)0x10U));
    ctx->SetS32(2, ctx->GetS32(2)>>(int)0x10);
    var b9 = ctx->GetU64(2) != ctx->GetU64(20);
    if(!b9){
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
    // Objects matching the current index are classified: the word at object+0 points to a table
    // whose signed halfword at +352 is added to the object pointer as the call's argument and
    // whose word at +356 is the call target.
    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)((int)(ctx->GetU32(3)+(uint)352)))));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(3)+(uint)356)))));
    uint uB = ctx->GetU32(2);
    ctx->SetU64(31, 0x181214);
    ctx->SetS32(4, ctx->GetS32(16)+ctx->GetS32(4));
    RuntimeDispatcher.CallIndirect(uB, ctx, ram);
    ctx->SetU64(3, ctx->GetU64(2)+ctx->GetU64(0));
    ctx->SetS32(2, 0x4);
    // A result of 4 takes the second-index branch; any other result falls to the else branch
    // below, which tests 1, 2 and 3.
    var b10 = ctx->GetU64(3) != ctx->GetU64(2);
    ctx->SetS32(2, (int)0x1);
    if(!b10){
    // The second index comes from an optional function at object+56, called like the first with r4
    // = object+60 and r7 = sp+4; without it sp and sp+4 get 0xFFFF (low half of -1).
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(16)+(uint)56)))));
    var b11 = ctx->GetU64(2) != ctx->GetU64(0);
    ctx->SetS32(7, ctx->GetS32(29)+(int)0x4);
    if(b11){
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(16)+(uint)60)))));
    ctx->SetU64(5, ctx->GetU64(0)+ctx->GetU64(0));
    uint uC = ctx->GetU32(2);
    ctx->SetU64(31, 0x181240);
    ctx->SetU64(6, ctx->GetU64(29)+ctx->GetU64(0));
    RuntimeDispatcher.CallIndirect(uC, ctx, ram);
    ctx->SetZ32(2, (uint)((UInt32)Ps2Memory.Read16(ctx, ram, (uint)((uint)((int)(ctx->GetU32(29)+(uint)4))))));
    } else {
    Ps2Memory.Write16(ctx, ram, (uint)((uint)((int)(ctx->GetU32(29)+(uint)4))), (ushort)(ctx->GetU32(22)));
    Ps2Memory.Write16(ctx, ram, (uint)((uint)((int)(ctx->GetU32(29)))), (ushort)(ctx->GetU32(22)));
    ctx->SetZ32(2, (uint)((UInt32)Ps2Memory.Read16(ctx, ram, (uint)((uint)((int)(ctx->GetU32(29)+(uint)4))))));
    }
    // The object is linked by its second index only when that differs from the first index, is
    // non-negative and is below the entry count; 0xFFFF sign-extends to -1 and is rejected.
    ctx->SetZ32(3, (uint)((UInt32)Ps2Memory.Read16(ctx, ram, (uint)((uint)((int)(ctx->GetU32(29)+(uint)2))))));
    ctx->SetS32(2, (int)(((UInt32)ctx->GetU32(2))<<(int)0x10U));
    ctx->SetS32(3, (int)(((UInt32)ctx->GetU32(3))<<(int)0x10U));
    var b12 = ctx->GetU64(3) == ctx->GetU64(2);
    ctx->SetS32(4, ctx->GetS32(2)>>(int)0x10);
    if(!b12){
    var b13 = ctx->GetS64(4) < ((Int64)0);
    ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(21) ? 1 : 0));
    if(!b13 && ctx->GetU64(2) != ctx->GetU64(0)){
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(17)+(uint)12)))));
    ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ((Int64)256) ? 1 : 0));
    var b23 = ctx->GetU64(2) != ctx->GetU64(0);
    // The slot offset uses the count before the increment, so slot n is at r17 + n*32 + 52; e.g.
    // n=0 gives r17+52. At most 256 such slots are filled.
    ctx->SetS32(2, (int)(((UInt32)ctx->GetU32(3))<<(int)0x5));
    if(b23){
    ctx->SetS32(3, ctx->GetS32(3)+(int)0x1);
    ctx->SetS32(2, ctx->GetS32(2)+(int)0x18);
    Ps2Memory.Write32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(17)+(uint)12))), ctx->GetU32(3));
    ctx->SetS32(2, ctx->GetS32(17)+ctx->GetS32(2));
    Ps2Memory.Write32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(2)+(uint)28))), ctx->GetU32(16));
    }
    }
    }
    } else {
    // r2 holds 1 here (set before the result-4 test), so result 1 stores the object into the
    // entry's single field at +28.
    var b24 = ctx->GetU64(3) != ctx->GetU64(2);
    ctx->SetS32(2, (int)0x2);
    if(!b24){
    Ps2Memory.Write32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(18)+(uint)28))), ctx->GetU32(16));
    } else {
    // r2 is 2 at this compare (the 3 is loaded only afterwards), so this branch handles result 2:
    // up to four objects at entry + 60 + n*32, counted at entry+160.
    var b25 = ctx->GetU64(3) != ctx->GetU64(2);
    ctx->SetS32(2, (int)0x3);
    if(!b25){
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(18)+(uint)160)))));
    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < (ulong)4 ? 1 : 0));
    var b26 = ctx->GetU64(2) != ctx->GetU64(0);
    ctx->SetS32(2, (int)(((UInt32)ctx->GetU32(3))<<(int)0x5));
    if(b26){
    ctx->SetS32(2, ctx->GetS32(18)+ctx->GetS32(2));
    Ps2Memory.Write32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(2)+(uint)60))), ctx->GetU32(16));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(18)+(uint)160)))));
    ctx->SetS32(3, ctx->GetS32(3)+(int)0x1);
    Ps2Memory.Write32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(18)+(uint)160))), ctx->GetU32(3));
    }
    } else if(ctx->GetU64(3) == ctx->GetU64(2)){
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(17)+(uint)20)))));
    ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ((Int64)512) ? 1 : 0));
    var b32 = ctx->GetU64(2) != ctx->GetU64(0);
    ctx->SetS32(2, (int)(((UInt32)ctx->GetU32(3))<<(int)0x5));
    if(b32){
    ctx->SetS32(3, ctx->GetS32(3)+(int)0x1);
    ctx->SetS32(2, ctx->GetS32(2)+(int)0x18);
    Ps2Memory.Write32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(17)+(uint)20))), ctx->GetU32(3));
    ctx->SetS32(2, ctx->GetS32(17)+ctx->GetS32(2));
    Ps2Memory.Write32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(2)+(uint)28))), ctx->GetU32(16));
    }
    }
    }
    }
    }
    // The walk advances to the next node through offset 8 and stops on null.
    ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(19)+(uint)8)))));
    if(ctx->GetU64(19) == ctx->GetU64(0)) break;
    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19))));
    }
    }
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(17)+(uint)12)))));
    ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0));
    // After the walk the entry also records where both counters end (+172 from r17+12, +180 from
    // r17+20), giving it start/end index pairs for each range.
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(18)+(uint)176)))));
    ctx->SetU64(20, ctx->GetU64(23)+ctx->GetU64(0));
    Ps2Memory.Write32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(18)+(uint)172))), ctx->GetU32(3));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(17)+(uint)20)))));
    ctx->SetU64(6, ctx->GetU64(2)+ctx->GetU64(0));
    ctx->SetU64(31, 0x181334);
    Ps2Memory.Write32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(18)+(uint)180))), ctx->GetU32(2));
    // sub_001950A8 receives the block, this entry's start of the 256-based range and the current
    // end of that range.
    sub_001950A8(ctx, ram);
    ctx->SetU64(31, 0x18133C);
    ctx->SetU64(4, ctx->GetU64(18)+ctx->GetU64(0));
    sub_00195330(ctx, ram);
    // r20 takes the value i+1 saved in r23 before the walk, and the loop repeats while it is below
    // the count.
    ctx->SetU64(2, (ulong)(ctx->GetS64(20) < ctx->GetS64(21) ? 1 : 0));
    b35 = ctx->GetU64(2) != ctx->GetU64(0);
    ctx->SetS32(2, (int)0xB8);
    } while(b35);
    }
    // Second pass over the same entries, with r18 as the index and r16 stepping by 184 from the
    // first entry.
    var b36 = ctx->GetS64(21) <= ((Int64)0);
    ctx->SetU64(18, ctx->GetU64(0)+ctx->GetU64(0));
    if(!b36){
    ctx->SetS32(2, (int)0x510000);
    // 0x3F800000 is the IEEE-754 bit pattern of 1.0f, kept in F21 as the clamp bound.
    ctx->SetS32(1, (int)0x3F800000);
    ctx->SetFpuBits(21, ctx->GetU32(1));
    ctx->SetS32(20, ctx->GetS32(2)+(int)-17872);
    ctx->SetS32(19, (int)0x490000);
    ctx->SetS32(16, ctx->GetS32(17)+(int)0x601C);
    ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0));
    bool b40;
    do {
    ctx->SetU64(31, 0x181378);
    ctx->SetU64(5, ctx->GetU64(16)+ctx->GetU64(0));
    // sub_00181480 is called with the block and the current entry; its float result in F0 is used
    // as the numerator below.
    sub_00181480(ctx, ram);
    var b37 = ctx->GetU64(18) != ctx->GetU64(0);
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(19)+(uint)9172)))));
    // Entry 0 always gets weight 1.0 at +164; later entries get a computed weight.
    if(!b37){
    Ps2Memory.Write32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(16)+(uint)164))), ctx->GetFpuBits(21));
    } else {
    ctx->SetFpuBits(20, ctx->GetFpuBits(0));
    ctx->SetU64(31, 0x181394);
    ctx->SetU64(5, ctx->GetU64(18)&0xFFFFul);
    // The divisor comes from sub_001DFEA0 (given the word at 0x490000+9172 and the low 16 bits of
    // the index) fed into sub_001DFF78, converted from integer to float.
    sub_001DFEA0(ctx, ram);
    ctx->SetU64(31, 0x18139C);
    ctx->SetU64(4, ctx->GetU64(2)+ctx->GetU64(0));
    sub_001DFF78(ctx, ram);
    ctx->SetFpuBits(0, ctx->GetU32(2));
    ctx->F[0] = Ps2Float.CvtSW(unchecked((Int32)ctx->GetFpuBits(0)));
    ctx->F[20] = Ps2Float.Div(ctx->F[20], ctx->F[0]);
    // If the quotient exceeds 1.0 it is clamped to 1.0, so the weight never passes the scale
    // value.
    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[20]);
    var b38 = ctx->Cop1Condition == false;
    // The scale factor at (0x510000-17872)+0xA0 is read before the clamp and multiplied in
    // afterwards; e.g. quotient 1.5 clamps to 1.0 and stores just the scale.
    ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)+0xA0));
    if(!b38){
    ctx->SetS32(1, (int)0x3F800000);
    ctx->SetFpuBits(20, ctx->GetU32(1));
    }
    ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
    Ps2Memory.Write32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(16)+(uint)164))), ctx->GetFpuBits(20));
    }
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(16)+(uint)168)))));
    ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0));
    // sub_00195400 receives the block plus this entry's start and end in the 0-based range (+168,
    // +172).
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(16)+(uint)172)))));
    ctx->SetS32(18, ctx->GetS32(18)+(int)0x1);
    ctx->SetU64(31, 0x1813E8);
    ctx->SetS32(16, ctx->GetS32(16)+(int)0xB8);
    sub_00195400(ctx, ram);
    ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(21) ? 1 : 0));
    b40 = ctx->GetU64(2) != ctx->GetU64(0);
    ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0));
    } while(b40);
    }
    ctx->SetU64(31, 0x1813FC);
    ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0));
    // Both finishing calls take only the block base.
    sub_001816A8(ctx, ram);
    ctx->SetU64(31, 0x181404);
    ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0));
    sub_00195208(ctx, ram);
    }
    }
    } else {
    // Path taken when neither flag was set: sub_001951B8 runs on the block, then the counters at
    // r17 and r17+4 are checked.
    ctx->SetU64(31, 0x181414);
    ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0));
    sub_001951B8(ctx, ram);
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
    ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ((Int64)2) ? 1 : 0));
    if(ctx->GetU64(2) == ctx->GetU64(0)){
    // Once the word at r17 is at least 2, r17+4 is counted up each call; when it is already 2 or
    // more, the word at r16+11260 (block + 0x28000 + 11260) is set to 1 instead.
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(17)+(uint)4)))));
    ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ((Int64)2) ? 1 : 0));
    var b44 = ctx->GetU64(2) != ctx->GetU64(0);
    ctx->SetS32(2, ctx->GetS32(3)+(int)0x1);
    if(!b44){
    ctx->SetS32(2, (int)0x1);
    Ps2Memory.Write32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(16)+(uint)11260))), ctx->GetU32(2));
    } else {
    Ps2Memory.Write32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(17)+(uint)4))), ctx->GetU32(2));
    }
    }
    }
    // Every register saved in the prologue is reloaded from its slot before the frame is released.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)+(uint)160)));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)+(uint)144)));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)+(uint)128)));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)+(uint)112)));
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)+(uint)96)));
    ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)+(uint)80)));
    ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)+(uint)64)));
    ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)+(uint)48)));
    ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)+(uint)32)));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)+(uint)16)));
    ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)+(uint)184)));
    ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)+(uint)176)));
    ctx->SetS32(29, ctx->GetS32(29)+(int)192);
    // Control returns through the dispatcher to the restored return address rather than by a plain
    // C# return.
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

}
