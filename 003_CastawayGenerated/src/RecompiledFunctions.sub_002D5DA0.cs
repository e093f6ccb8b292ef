/*
 * Builds one object at the address passed in register 4 and returns that same address in register
 * 2. It works on a CpuContext using MIPS register roles: register 29 is the stack pointer,
 * register 31 the return address, registers 4–7 the arguments and registers 16–23 and 30
 * callee-saved. The method first clears and seeds dozens of fields. It then runs sub_00261588 on
 * five addresses inside the object and sub_00261738 on four of them. Next it fills eight 16-byte
 * records through a staging area in its own stack frame. Between those records it copies nine
 * shared values from a table based at 4784128, creating any slot that is still zero, and it ends
 * with a conditional call to sub_002806D8 before restoring the saved registers.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Expects register 4 to hold the object address, register 5 a word kept at object+296,
    /// register 6 the address of 8 bytes copied to object+300, and register 7 a word kept at
    /// object+320; every other input comes from fixed memory.
    /// </summary>
    public static unsafe void sub_002D5DA0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry address, the whole body is skipped and this method
        // changes no register or memory itself.
        if (RuntimeDispatcher.CheckEntry(0x002D5DA0u, ctx, ram)) return;
        // Reserves a 224-byte frame; the matching +224 before returning must stay equal, or the
        // caller would see a shifted stack pointer.
        ctx->SetS32(29, ctx->GetS32(29) + -224);
        // Values here are built as an upper half plus a signed offset; 4980736 + -2192 = 4978544
        // is the first word stored at object+132.
        ctx->SetS32(2, 4980736);
        // Saves the full 128-bit contents of registers 16–23 and 30 at sp+80 through sp+208
        // because this method reuses them; the reload block at the end reads exactly these slots.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(30));
        ctx->SetS32(2, ctx->GetS32(2) + -2192);
        // Register 30 keeps the object address for the whole method; adding register 0, which
        // reads as zero, is a plain register copy.
        ctx->SetU64(30, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(17));
        ctx->SetS32(3, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(18));
        // Register 16 starts as the address of a block embedded at object+136, so offsets on
        // register 16 below are object offsets plus 136 (for example 144 → object+280).
        ctx->SetS32(16, ctx->GetS32(30) + 136);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(19));
        ctx->SetS32(3, ctx->GetS32(3) + -6512);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(20));
        // Registers 18, 19, 20 and 21 hold object+180, +188, +192 and +196; register 4 gets a copy
        // of 18 for the first helper call.
        ctx->SetS32(18, ctx->GetS32(30) + 180);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(21));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(22));
        ctx->SetS32(19, ctx->GetS32(30) + 188);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(23));
        // Registers 22 and 23 keep the incoming arguments from registers 6 and 5 so they survive
        // the helper calls below.
        ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
        // The caller's return address is parked at sp+64 and reloaded into register 31 just before
        // the method hands control back.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(31));
        ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
        // Object+132 gets 4978544 here, but the same word is rewritten later with 5046272 + 13400
        // = 5059672, so only the later value is left when the method returns.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 132, ctx->GetU32(2));
        ctx->SetS32(20, ctx->GetS32(30) + 192);
        // Clears object+0 through +24 and a set of words from +40 to +136; most of these are
        // refilled later by the records and the shared-table copies.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30), ctx->GetU32(0));
        // The -1 goes to offset 24 of the embedded block (object+160) just before the first helper
        // call.
        ctx->SetS32(2, -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 4, ctx->GetU32(0));
        ctx->SetS32(21, ctx->GetS32(30) + 196);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 12, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 16, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 20, ctx->GetU32(0));
        // Argument register 7 is parked at sp+48 because the calls below may change it; it is read
        // back and written to object+320.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 24, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 48, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 40, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 64, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 56, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 80, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 72, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 96, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 88, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 112, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 104, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 120, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 128, ctx->GetU32(0));
        // Offset 144 of the embedded block is object+280; 5046272 + -6512 = 5039760 written here
        // is replaced later by 5046272 + 13352 = 5059624.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 136, ctx->GetU32(0));
        // Within the embedded block, offset 20 (object+156) gets 1 and offset 24 gets -1, while
        // 4–16 and 28–40 are zeroed; offset 20 is cleared again near the end.
        ctx->SetS32(3, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetU32(0));
        // Register 31 is loaded with the address after each call before the call is made, as a
        // MIPS jal would do, so the callee's own return leads back here.
        ctx->SetU64(31, 0x002D5E90ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(2));
        // Five calls to sub_00261588 take register 4 as object+180, +184, +188, +192 and +196 in
        // that order; register 4 is set again before each because the callee may change it.
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 0x002D5E98ul);
        ctx->SetS32(4, ctx->GetS32(30) + 184);
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 0x002D5EA0ul);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 0x002D5EA8ul);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 0x002D5EB0ul);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        sub_00261588(ctx, ram);
        // Finishes the embedded block by zeroing halfwords at object+224 and +226 and words at
        // object+200 through +220.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 90, unchecked((ushort)ctx->GetU32(0)));
        ctx->SetS32(17, 5046272);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64, ctx->GetU32(0));
        // Register 17 becomes 5046272 + -1896 = 5044376, the second argument for all four
        // sub_00261738 calls.
        ctx->SetS32(17, ctx->GetS32(17) + -1896);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68, ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 84, ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 88, unchecked((ushort)ctx->GetU32(0)));
        // These six zeroed words lie inside the three records written later at object+228, +244
        // and +260.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 236, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 228, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 252, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 244, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 268, ctx->GetU32(0));
        ctx->SetU64(31, 0x002D5EFCul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 260, ctx->GetU32(0));
        // Four calls to sub_00261738 take register 4 as object+180, +188, +192 and +196, and
        // register 5 as 5044376, which is reloaded each time because the callee may change it.
        sub_00261738(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002D5F08ul);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002D5F14ul);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002D5F20ul);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(4, 5046272);
        ctx->SetS32(5, 5046272);
        // Worked values: object+292 gets 5046272 + 13320 = 5059592, object+280 gets 5059624, and
        // object+132 gets 5059672.
        ctx->SetS32(4, ctx->GetS32(4) + 13320);
        ctx->SetS32(5, ctx->GetS32(5) + 13400);
        ctx->SetS32(3, ctx->GetS32(3) + 13352);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 280, ctx->GetU32(3));
        ctx->SetS32(2, 3014656);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 292, ctx->GetU32(4));
        // 3014656 + 28672 = 3043328 becomes the last word of the first record, stored at
        // object+52.
        ctx->SetS32(16, ctx->GetS32(2) + 28672);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 132, ctx->GetU32(5));
        ctx->SetS32(6, 5046272);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 296, ctx->GetU32(23));
        ctx->SetS32(3, 11);
        // Each LoadDoubleLeft/Right pair at address+7 and address reads 8 bytes regardless of
        // alignment, like MIPS ldl/ldr, and the Store pair writes them back; here the 8 bytes at
        // the caller's register 6 land at object+300..307.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(22) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(22));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(30) + 307);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(30) + 300);
        // Register 17 now points at sp+16, an 8-byte staging slot passed as the second argument to
        // sub_00463750 in most records.
        ctx->SetS32(17, ctx->GetS32(29) + 16);
        // Stages the 8 bytes found at 5046272 + -768 = 5045504 into sp+16 for the first record.
        ctx->SetS32(7, ctx->GetS32(6) + -768);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(7) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(7));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16);
        // Object+312 gets 1 and object+316 gets 11.
        ctx->SetS32(8, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 312, ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 316, ctx->GetU32(3));
        // Reloads the parked register 7 argument from sp+48 so it can be stored at object+320.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 308, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 320, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 324, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 328, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 332, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 336, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 340, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 344, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 348, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 360, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 364, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 368, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 288, ctx->GetU32(0));
        // Each record is assembled at sp: the word at sp+8 is the object address, sp+12 gets the
        // value just built in register 16, and sp..sp+7 comes from the branch below.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(30));
        // With a nonzero object, sub_00463750 is called with register 4 = sp, register 5 = the
        // staged bytes and register 6 = 8; with a zero object, only the word at sp is cleared.
        // Both paths then store register 16 at sp+12.
        if (!(ctx->GetU64(30) == ctx->GetU64(0))) 
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002D5FDCul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        }
        ctx->SetS32(2, 3014656);
        ctx->SetS32(3, 5046272);
        // Second record: 3014656 + 28792 = 3043448 becomes its last word.
        ctx->SetS32(16, ctx->GetS32(2) + 28792);
        // Copies the 16 bytes at sp..sp+15 into object+40..55, the low half through register 4 and
        // the high half through register 6.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(30) + 47);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(30) + 40);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(30) + 55);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(30) + 48);
        // This record stages 8 bytes from 5046272 + -760 at sp+32 and leaves register 5 pointing
        // there; the call below sets no register 5, so it passes sp+32 rather than sp+16.
        ctx->SetS32(5, ctx->GetS32(29) + 32);
        ctx->SetS32(7, ctx->GetS32(3) + -760);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(7) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(7));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(30));
        if (!(ctx->GetU64(30) == ctx->GetU64(0))) 
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002D6044ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        }
        ctx->SetS32(2, 3014656);
        ctx->SetS32(3, 5046272);
        // Third record: 3014656 + 28912 = 3043568; the second record is copied to object+56..71.
        ctx->SetS32(16, ctx->GetS32(2) + 28912);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(30) + 63);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(30) + 56);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(30) + 71);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(30) + 64);
        // Stages the 8 bytes at 5046272 + -752 into sp+16 for the third record.
        ctx->SetS32(4, ctx->GetS32(3) + -752);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(4));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(30));
        if (!(ctx->GetU64(30) == ctx->GetU64(0))) 
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002D60ACul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        }
        ctx->SetS32(2, 3014656);
        ctx->SetS32(3, 5046272);
        // Register 19 keeps 3014656 from here on, and the seventh record rebuilds 3014656 + 29032
        // from it.
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        // Copies the third record into object+72..87.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(30) + 79);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(30) + 72);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(30) + 87);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(30) + 80);
        // Fourth record: 3014656 + 29032 = 3043688, staged from 5046272 + 7984.
        ctx->SetS32(16, ctx->GetS32(2) + 29032);
        ctx->SetS32(6, ctx->GetS32(3) + 7984);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(6));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(30));
        if (!(ctx->GetU64(30) == ctx->GetU64(0))) 
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002D6118ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        }
        ctx->SetS32(2, 3014656);
        ctx->SetS32(3, 5046272);
        // Fifth record: 3014656 + 29152 = 3043808.
        ctx->SetS32(16, ctx->GetS32(2) + 29152);
        // Copies the fourth record into object+88..103, so object+96 receives the object address
        // and object+100 receives 3043688.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(30) + 95);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(30) + 88);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(30) + 103);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(30) + 96);
        // Stages the 8 bytes at 5046272 + -1416 for the fifth record.
        ctx->SetS32(2, ctx->GetS32(3) + -1416);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(30));
        if (!(ctx->GetU64(30) == ctx->GetU64(0))) 
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002D6180ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        }
        ctx->SetS32(2, 5046272);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        // Register 16 now holds 4784128, the base of a table of shared slots at offsets 10520
        // through 12100 that later blocks read and fill.
        ctx->SetS32(16, 4784128);
        // Copies the fifth record into object+104..119.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(30) + 111);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(30) + 104);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(30) + 119);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(30) + 112);
        ctx->SetS32(2, ctx->GetS32(2) + 7992);
        // Object+124 gets 5046272 + 7992 = 5054264, which is also passed as the fourth argument to
        // sub_002806D8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 124, ctx->GetU32(2));
        // Each shared slot follows the same steps. If the word at 4784128 + offset (here 4794672)
        // is zero, sub_003C03B0 is called with 16 in register 4, its register 2 result goes to a
        // slot-specific helper, and that helper's register 2 result is stored in the slot. Once a
        // slot is nonzero, later calls skip both calls and only copy the slot's value.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10544)));
        if (!(ctx->GetU64(3) == ctx->GetU64(0))) 
        {
            // Register 16 is set to the base on both paths before the slot is read again.
            ctx->SetS32(16, 4784128);
        } else {
            ctx->SetU64(31, 0x002D61D8ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x002D61E0ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B220(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10544, ctx->GetU32(2));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10544)));
            ctx->SetS32(16, 4784128);
        }
        // The next slot is read before the previous slot's value in register 3 is stored into the
        // object; this overlap repeats through object+36.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10548)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 4, ctx->GetU32(3));
        // Slot 10548 is filled through sub_0027B500 and copied to object+8.
        if (ctx->GetU64(2) == ctx->GetU64(0)) 
        {
            ctx->SetU64(31, 0x002D6200ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x002D6208ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B500(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10548, ctx->GetU32(2));
        }
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10548)));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10552)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 8, ctx->GetU32(3));
        // Slot 10552 is filled through sub_0027B8D8 and copied to object+12.
        if (ctx->GetU64(2) == ctx->GetU64(0)) 
        {
            ctx->SetU64(31, 0x002D6228ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x002D6230ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B8D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10552, ctx->GetU32(2));
        }
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10552)));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12096)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 12, ctx->GetU32(3));
        // Slot 12096 is filled through sub_00280568 and copied to object+16, which later becomes
        // the first argument of sub_002806D8.
        if (ctx->GetU64(2) == ctx->GetU64(0)) 
        {
            ctx->SetU64(31, 0x002D6250ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x002D6258ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280568(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12096, ctx->GetU32(2));
        }
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12096)));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10560)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 16, ctx->GetU32(3));
        // Slot 10560 is filled through sub_0027C2A8 and copied to object+20.
        if (ctx->GetU64(2) == ctx->GetU64(0)) 
        {
            ctx->SetU64(31, 0x002D6278ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x002D6280ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027C2A8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10560, ctx->GetU32(2));
        }
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10560)));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12100)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 20, ctx->GetU32(3));
        // Slot 12100 is filled through sub_00280950 and copied to object+24.
        if (ctx->GetU64(2) == ctx->GetU64(0)) 
        {
            ctx->SetU64(31, 0x002D62A0ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x002D62A8ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280950(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12100, ctx->GetU32(2));
        }
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12100)));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10520)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 24, ctx->GetU32(3));
        // Slot 10520 passes 20 rather than 16 to sub_003C03B0, then goes through sub_0027A020 to
        // object+28.
        if (ctx->GetU64(2) == ctx->GetU64(0)) 
        {
            ctx->SetU64(31, 0x002D62C8ul);
            ctx->SetS32(4, 20);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x002D62D0ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027A020(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10520, ctx->GetU32(2));
        }
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10520)));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10524)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 28, ctx->GetU32(3));
        // Slot 10524 passes 32, then goes through sub_00272B68 to object+32.
        if (ctx->GetU64(2) == ctx->GetU64(0)) 
        {
            ctx->SetU64(31, 0x002D62F0ul);
            ctx->SetS32(4, 32);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x002D62F8ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00272B68(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10524, ctx->GetU32(2));
        }
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10524)));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 32, ctx->GetU32(3));
        // Slot 10540 passes 140, then goes through sub_00273678 to object+36.
        if (ctx->GetU64(2) == ctx->GetU64(0)) 
        {
            ctx->SetU64(31, 0x002D6318ul);
            ctx->SetS32(4, 140);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x002D6320ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540, ctx->GetU32(2));
        }
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540)));
        ctx->SetS32(2, 3014656);
        ctx->SetS32(3, 5046272);
        // Sixth record: 3014656 + 29272 = 3043928, staged from 5046272 + 8008.
        ctx->SetS32(16, ctx->GetS32(2) + 29272);
        ctx->SetS32(6, ctx->GetS32(3) + 8008);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(6) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(6));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 16);
        ctx->SetS32(4, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 36, ctx->GetU32(5));
        // Object+0, cleared at the start, now holds 1; the final step reads this word to decide
        // whether to run.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30), ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(30));
        if (!(ctx->GetU64(30) == ctx->GetU64(0))) 
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002D636Cul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        }
        ctx->SetS32(2, 5046272);
        // Seventh record: 3014656 + 29032 = 3043688, the same value the fourth record placed at
        // object+100.
        ctx->SetS32(16, ctx->GetS32(19) + 29032);
        // Copies the sixth record into object+228..243, over words zeroed earlier.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(30) + 235);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(30) + 228);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(30) + 243);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(30) + 236);
        // Stages the 8 bytes at 5046272 + 8016 for the seventh record.
        ctx->SetS32(8, ctx->GetS32(2) + 8016);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(8) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(30));
        if (!(ctx->GetU64(30) == ctx->GetU64(0))) 
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002D63D0ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        }
        ctx->SetS32(2, 3014656);
        ctx->SetS32(3, 5046272);
        // Eighth record: 3014656 + 29392 = 3044048, staged from 5046272 + 448.
        ctx->SetS32(16, ctx->GetS32(2) + 29392);
        // Copies the seventh record into object+244..259.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(30) + 251);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(30) + 244);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(30) + 259);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(30) + 252);
        ctx->SetS32(5, ctx->GetS32(3) + 448);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(30));
        if (!(ctx->GetU64(30) == ctx->GetU64(0))) 
        {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002D6438ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        }
        // Object+276 gets 5046272 + 7992 = 5054264, the same value as object+124.
        ctx->SetS32(2, ctx->GetS32(18) + 7992);
        ctx->SetS32(3, 3);
        // Copies the eighth record into object+260..275.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(30) + 267);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(30) + 260);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(30) + 275);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(30) + 268);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 276, ctx->GetU32(2));
        // Loads object+0, which holds 1 unless a callee changed it, to decide whether to run the
        // final call.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30))));
        // Object+144, offset 8 of the embedded block, is set to 3 after being zeroed earlier.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 144, ctx->GetU32(3));
        // Object+156 and +152 are offsets 20 and 16 of the embedded block; offset 20 held 1 and is
        // now cleared.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 156, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 152, ctx->GetU32(0));
        if (!(ctx->GetU64(4) == ctx->GetU64(0))) 
        {
            // Registers 3 and 6 point at the fourth record at object+88. Object+96 received the
            // object address when that record was copied, so a nonzero object usually passes the
            // first test without reading object+88.
            ctx->SetS32(3, ctx->GetS32(30) + 88);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8)));
            bool hasEntry = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
            if (!hasEntry)
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 88)));
                hasEntry = !(ctx->GetU64(2) == ctx->GetU64(0));
            }
            if (hasEntry)
            {
                ctx->SetS32(4, 1);
            }
            // Register 4 ends as 1 when either word was nonzero and stays 0 when both were zero; 0
            // skips the call.
            bool noEntry = ctx->GetU64(4) == ctx->GetU64(0);
            // The 75 is set on both paths but is used only as the second argument of sub_002806D8.
            ctx->SetS32(5, 75);
            if (!noEntry) 
            {
                // sub_002806D8 receives the object+16 slot value, 75, the fourth record's address
                // and 5054264 read from object+124.
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 16)));
                ctx->SetU64(31, 0x002D64C0ul);
                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 124)));
                sub_002806D8(ctx, ram);
            }
        }
        // Returns the object address in register 2.
        ctx->SetU64(2, ctx->GetU64(30) + ctx->GetU64(0));
        // Reloads the callee-saved registers from the same slots the prologue used, then register
        // 31 from sp+64, and only then releases the 224-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetS32(29, ctx->GetS32(29) + 224);
        // Hands the restored register 31 to RuntimeDispatcher.OnReturn, which stands in for the
        // MIPS jump back to the caller.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
