/*
 * Three routines that work on an object whose words at offsets 4 and 8 bound an array of element
 * pointers. Each element's word at offset 4 points to a table of entries; each entry is a signed
 * halfword added to the element address to form r4, followed by a function address that is called
 * through the dispatcher. sub_001FA0F0 first asks a global object, then searches the array for an
 * element answering 2 and then 51. sub_001FA1F8 fills an output buffer of halfwords by running the
 * same search once for each of eight codes. sub_001FA390 acts on one indexed element and may
 * remove it, shifting the array tail down. All three follow MIPS register use: r29 is the stack,
 * r31 the return address, r4–r7 the arguments and r2 the result, and callee-saved registers are
 * kept in the stack frame.
 */
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    // Function sub_001FA0F0 at 001FA0F0
    public unsafe static void sub_001FA0F0(CpuContext* ctx, byte* ram) {
    // When the dispatcher's entry check for this address returns true, the body is skipped and no
    // frame is built or popped.
    if (RuntimeDispatcher.CheckEntry(2072816u, ctx, ram)) return;
    ctx->SetS32(2, 5308416);
    ctx->SetS32(29, (int)(ctx->GetS32(29) + -96));
    // The offset 4294944428 wraps modulo 2^32, so the word is read from 22868 bytes below
    // 0x510000, that is from 0x50A6AC.
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944428)));
    // r16–r20 are saved as full 128-bit values and r31 is saved at the frame base. The epilogue
    // reloads them from the same offsets, so the two sets of offsets must stay in step.
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(17));
    // r16 keeps the first argument, which is the object whose array is searched below.
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(18));
    ctx->SetS32(7, (int)(ctx->GetS32(2) + 196));
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(19));
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(20));
    // The global check runs only when the loaded word plus 196 is nonzero. That sum is the address
    // of the object being asked, and its first word is the table used for the call.
    bool branchCondition1 = (ctx->GetU64(7) == ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
    bool finished = false;
    if (!branchCondition1) {
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 196)));
    // r5=4 and r6=24 are the second and third arguments of the call. r4 is the object address plus
    // the signed halfword at table offset 48, and the function address comes from offset 52.
    ctx->SetS32(5, (int)(0 + 4));
    ctx->SetS32(6, (int)(0 + 24));
    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 48)));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 52)));
    // r31 is set to the address that follows the call, so the callee returns into this routine.
    ctx->SetU64(31, 2072892);
    ctx->SetS32(4, (int)(ctx->GetS32(7) + ctx->GetS32(4)));
    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
    bool branchCondition2 = (ctx->GetU64(2) == ctx->GetU64(0));
    // r2 is set to 9 after the test has been taken. A nonzero answer therefore makes the function
    // return 9 without searching. A zero answer falls through, and r2 is overwritten below.
    ctx->SetS32(2, (int)(0 + 9));
    if (!branchCondition2) {
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
    finished = true;
    }
    }
    if (!finished) {
    // r17 walks the array from the begin word. r18 points at offset 4, so the end word can be
    // re-read as r18+4. When begin equals end, the loop is skipped and 0 is returned.
    ctx->SetS32(2, (int)(ctx->GetS32(16) + 4));
    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4)));
    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
    bool branchCondition4 = (ctx->GetU64(17) == ctx->GetU64(3));
    // r20=51 and r19=2 are the two answers the search looks for. They are held in saved registers
    // so they survive the indirect calls.
    ctx->SetS32(20, (int)(0 + 51));
    if (!branchCondition4) {
    ctx->SetS32(19, (int)(0 + 2));
    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
    while (true) {
    // The entry at 32/36 is asked first, and only an answer of 2 leads on to the entry at 8/12.
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 32)));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36)));
    ctx->SetU64(31, 2072988);
    ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
    bool branchCondition5 = (ctx->GetU64(2) != ctx->GetU64(19));
    if (branchCondition5) {
    // The end word is read again after every call, so the loop stops at the end as it stands once
    // the callee has returned.
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4)));
    } else {
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 8)));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12)));
    ctx->SetU64(31, 2073016);
    ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
    bool branchCondition6 = (ctx->GetU64(2) == ctx->GetU64(20));
    // For an element that answers 51, its 16/20 entry is called and that call's r2 is returned
    // unchanged. The search stops at the first such element.
    if (branchCondition6) {
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20)));
    ctx->SetU64(31, 2072924);
    ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
    finished = true;
    break;
    }
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4)));
    }
    // Example: with begin 0x1000 and end 0x100C there are three elements. r17 moves to 0x1004,
    // then 0x1008, then 0x100C, which equals the end, and the loop exits.
    ctx->SetS32(17, (int)(ctx->GetS32(17) + 4));
    bool branchCondition8 = (ctx->GetU64(17) == ctx->GetU64(2));
    if (branchCondition8) break;
    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
    }
    }
    if (!finished) {
    // When no element matches, the result is 0.
    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
    }
    }
    // Every earlier path has already restored r16. This shared epilogue restores r17–r20 and r31,
    // then pops the 96-byte frame.
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
    ctx->SetS32(29, (int)(ctx->GetS32(29) + 96));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function sub_001FA1F8 at 001FA1F8
    public unsafe static void sub_001FA1F8(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(2073080u, ctx, ram)) return;
    // The frame is 160 bytes and saves r16–r23, r30 and r31. r30 keeps the second argument, the
    // output buffer, and r23 keeps the first, the object that holds the array.
    ctx->SetS32(29, (int)(ctx->GetS32(29) + -160));
    ctx->SetS32(3, (int)(0 + 8));
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(30));
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(23));
    ctx->SetU64(30, ctx->GetU64(5) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetVec(16));
    ctx->SetU64(23, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(17));
    ctx->SetS32(2, (int)(ctx->GetS32(30) + 16));
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(18));
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(19));
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(20));
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(21));
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(22));
    Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
    bool branchCondition9;
    // The loop clears nine halfwords, from r30+16 down to r30+0. r3 counts 8 to 0 and the loop
    // ends once it drops to -1. The r2 decrement still runs on the last pass.
    do {
    Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(2)), (ushort)(ctx->GetU32(0)));
    ctx->SetS32(3, (int)(ctx->GetS32(3) + -1));
    branchCondition9 = ctx->GetS64(3) >= 0;
    ctx->SetS32(2, (int)(ctx->GetS32(2) + -2));
    } while (branchCondition9);
    // r5 is the output slot number, from 1 to 8. r3=r5-1 indexes a word table at 0x4C0000-27936,
    // and the chosen entry selects the code to search for.
    ctx->SetS32(5, (int)(0 + 1));
    ctx->SetS32(22, (int)(ctx->GetS32(23) + 4));
    ctx->SetS32(3, (int)(ctx->GetS32(5) + -1));
    while (true) {
    // This is an unsigned bound on the index. Because r5 stays within 1..8, the index is 0..7 and
    // the zero path is not taken from this loop.
    ctx->SetU64(2, ctx->GetU64(3) < 8 ? 1UL : 0UL);
    bool branchCondition10 = (ctx->GetU64(2) == ctx->GetU64(0));
    ctx->SetS32(2, (int)(0 + (4980736)));
    if (branchCondition10) {
    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    } else {
    ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 2));
    ctx->SetS32(2, (int)(ctx->GetS32(2) + -27936));
    ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
    // The table word is matched against fixed addresses: seven of them give codes 113 to 119, and
    // 2073300 gives 0. Any other value goes to the dispatcher's indirect jump, and this method
    // returns immediately.
    uint switchValue11 = ctx->GetU32(4);
    switch (switchValue11) {
    case 2073220:
    ctx->SetS32(2, (int)(0 + 113));
    break;
    case 2073228:
    ctx->SetS32(2, (int)(0 + 114));
    break;
    case 2073236:
    ctx->SetS32(2, (int)(0 + 115));
    break;
    case 2073244:
    ctx->SetS32(2, (int)(0 + 116));
    break;
    case 2073252:
    ctx->SetS32(2, (int)(0 + 117));
    break;
    case 2073260:
    ctx->SetS32(2, (int)(0 + 118));
    break;
    case 2073268:
    ctx->SetS32(2, (int)(0 + 119));
    break;
    case 2073300:
    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    break;
    default:
    RuntimeDispatcher.JumpIndirect(switchValue11, ctx, ram);
    return;
    }
    }
    // r18 holds the wanted code across the calls. r21=r5+1 is the next slot number, and r20=2*r5
    // is this slot's byte offset in the buffer.
    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 4)));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 4)));
    ctx->SetS32(21, (int)(ctx->GetS32(5) + 1));
    bool branchCondition13 = (ctx->GetU64(17) == ctx->GetU64(2));
    ctx->SetS32(20, (int)((uint)ctx->GetU32(5) << 1));
    bool stored = false;
    if (!branchCondition13) {
    ctx->SetS32(19, (int)(0 + 2));
    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
    // This is the same search as in sub_001FA0F0: answer 2 from 32/36, then an answer equal to r18
    // from 8/12. The result of the element's 16/20 entry is the value stored.
    while (true) {
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 32)));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36)));
    ctx->SetU64(31, 2073356);
    ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
    bool branchCondition14 = (ctx->GetU64(2) != ctx->GetU64(19));
    if (branchCondition14) {
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 4)));
    } else {
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 8)));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12)));
    ctx->SetU64(31, 2073384);
    ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
    bool branchCondition15 = (ctx->GetU64(2) == ctx->GetU64(18));
    if (branchCondition15) {
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20)));
    ctx->SetU64(31, 2073292);
    ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
    // The slot address is r30 + 2*r5; for example, slot 3 is r30+6. Offset 0 of the buffer keeps
    // the value it was cleared to.
    ctx->SetS32(3, (int)(ctx->GetS32(20) + ctx->GetS32(30)));
    stored = true;
    break;
    }
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 4)));
    }
    ctx->SetS32(17, (int)(ctx->GetS32(17) + 4));
    if (ctx->GetU64(17) == ctx->GetU64(2)) break;
    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
    }
    }
    if (!stored) {
    // If the array is empty or no element matches, the slot gets 0.
    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    ctx->SetS32(3, (int)(ctx->GetS32(20) + ctx->GetS32(30)));
    }
    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
    // Only the low 16 bits of the result are stored.
    Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(3)), (ushort)(ctx->GetU32(2)));
    // The loop continues while the next slot number is below 9, so slots 1..8 are filled. On exit
    // r2 holds 0 from this test.
    ctx->SetU64(2, ctx->GetS64(5) < 9 ? 1UL : 0UL);
    bool branchCondition16 = (ctx->GetU64(2) != ctx->GetU64(0));
    if (!branchCondition16) break;
    ctx->SetS32(3, (int)(ctx->GetS32(5) + -1));
    }
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
    ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
    ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
    ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
    ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
    ctx->SetS32(29, (int)(ctx->GetS32(29) + 160));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function sub_001FA390 at 001FA390
    public unsafe static void sub_001FA390(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(2073488u, ctx, ram)) return;
    ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
    // Shifting left and then arithmetically right by 16 leaves the third argument's low halfword,
    // sign-extended, in r18. For example, 0x0001FFFF becomes -1.
    ctx->SetS32(6, (int)((uint)ctx->GetU32(6) << 16));
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(18));
    ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
    Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
    // The element count is (end - begin) >> 2, taken from offsets 4 and 8 of the first argument,
    // which is kept in r17. If the index in r5 is not below the count in a signed compare, all
    // work is skipped.
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
    ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
    ctx->SetS32(2, (int)((int)ctx->GetS32(2) >> 2));
    ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(2) ? 1UL : 0UL);
    bool branchCondition17 = (ctx->GetU64(2) == ctx->GetU64(0));
    ctx->SetS32(18, (int)((int)ctx->GetS32(6) >> 16));
    if (!branchCondition17) {
    // r16 is the index times 4, the byte offset of the element's slot.
    ctx->SetS32(16, (int)((uint)ctx->GetU32(5) << 2));
    ctx->SetS32(2, (int)(ctx->GetS32(3) + ctx->GetS32(16)));
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
    // The element is asked through its 16/20 entry and the answer is compared with r18. Above r18,
    // the element gets r18 through its 112/116 entry. Otherwise the element is taken out of the
    // array.
    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20)));
    ctx->SetU64(31, 2073576);
    ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
    ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(18)));
    bool branchCondition18 = ctx->GetS64(2) > 0;
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
    if (!branchCondition18) {
    // r18 is reused here as the slot's address, and the later zeroing store and shift depend on
    // that.
    ctx->SetS32(18, (int)(ctx->GetS32(2) + ctx->GetS32(16)));
    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18))));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 32)));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36)));
    ctx->SetU64(31, 2073616);
    ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
    // The 32/36 entry is called a second time only if the first answer was not 2. The byte at
    // offset 0 of the object is decremented unless the first answer is 2 or the second is 3. The
    // byte wraps from 0 to 255.
    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
    ctx->SetS32(3, (int)(0 + 2));
    if (ctx->GetU64(2) != ctx->GetU64(3)) {
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 32)));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36)));
    ctx->SetU64(31, 2073648);
    ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
    ctx->SetS32(3, (int)(0 + 3));
    bool branchCondition19 = (ctx->GetU64(2) == ctx->GetU64(3));
    if (!branchCondition19) {
    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17))));
    ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17)), (byte)(ctx->GetU32(2)));
    }
    }
    bool branchCondition20 = (ctx->GetU64(16) == ctx->GetU64(0));
    // r5=3 is set before the null test and becomes the argument of the element's 240/244 call. A
    // null slot skips that call.
    ctx->SetS32(5, (int)(0 + 3));
    if (!branchCondition20) {
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 240)));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 244)));
    ctx->SetU64(31, 2073700);
    ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
    RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
    }
    // The slot is zeroed, and then the tail is moved down: r4 is the slot, r5 the next slot and r6
    // the tail length in bytes. Example: with begin 0x1000, end 0x1010 and index 1, r4 is 0x1004,
    // r5 is 0x1008, r6 is 8, and the end word becomes 0x100C.
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18)), ctx->GetU32(0));
    ctx->SetS32(16, (int)(ctx->GetS32(17) + 4));
    ctx->SetS32(5, (int)(ctx->GetS32(18) + 4));
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
    // For the last element the next slot equals end, so sub_00463750 is skipped and only the end
    // word shrinks by 4.
    ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(6) ? 1UL : 0UL);
    bool branchCondition21 = (ctx->GetU64(2) == ctx->GetU64(0));
    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
    if (!branchCondition21) {
    ctx->SetU64(31, 2073736);
    ctx->SetS32(6, (int)(ctx->GetS32(6) - ctx->GetS32(5)));
    sub_00463750(ctx, ram);
    }
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
    ctx->SetS32(2, (int)(ctx->GetS32(2) + -4));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(2));
    } else {
    // r5 carries the sign-extended third argument to the element's 112/116 entry, and the element
    // pointer is re-read from its slot.
    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
    ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(16)));
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4)));
    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 112)));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 116)));
    ctx->SetU64(31, 2073784);
    ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
    }
    }
    // The epilogue restores r16–r18 and r31, then pops the 64-byte frame.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
    ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
