/*
 * Sends a fixed series of 32-bit values, one per indirect call, through routines reached from the
 * object in register 5, and hands list elements and record fields from the block at register 4 to
 * helper routines. Each indirect call reads the record pointed to by word 24 of the register-5
 * object. It adds that record's signed halfword at +56 to the object to form the first argument,
 * takes the target from its word at +60, and passes a stack slot pointer with length 4. The order
 * is a leading 47, three zero words, a header and a count, four counted lists with a sub_003D1760
 * call per element, then a count of 60-byte records whose fields go out through three sub_003DE298
 * calls and six word sends each, and finally three sub_0018CDE8 calls. Register 29 acts as the
 * stack pointer for a 320-byte frame holding registers 16–23, 30 and the return address, and
 * register 18 is the loop index shared by every loop.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// sub_00183E38 — MIPS 0x00183E38
    /// </summary>
    public static unsafe void sub_00183E38(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher answers true for this entry address, the method returns before
        // touching any register or the stack, so nothing below runs and no frame is pushed.
        if (RuntimeDispatcher.CheckEntry(0x183E38u, ctx, ram))
        {
            return;
        }
        // Opens a 320-byte frame. Offsets 176–304 hold the saved 128-bit registers, 160 holds the
        // return address, 152 and 156 hold two slot pointers, 80–148 are the 4-byte outgoing
        // slots, and 16–72 receive one copied 60-byte record at a time.
        ctx->SetS32(29, ctx->GetS32(29) + -320);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(20));
        // Register 17 keeps the second argument and register 20 keeps the first for the whole
        // body. Adding register 0, which always reads as zero on MIPS, is a plain copy. Both
        // registers were saved just above, so the caller gets them back at the end.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(30));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU64(31));
        // Register 31 is loaded with the address that follows each call site before every call.
        // The caller's own return address was stored at sp+160 first and is reloaded only at the
        // end.
        ctx->SetU64(31, 0x183E74u);
        // Register 18 starts at zero as the index for the first element loop. Later loops reset it
        // the same way before they begin.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004524D0(ctx, ram);
        // Three words at sp+0, sp+4 and sp+8 are cleared after sub_004524D0 returns. They are sent
        // as the second to fourth values below.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        // The first value sent is 47, placed in the slot at sp+80 whose address goes in register
        // 5, with length 4 in register 6.
        ctx->SetS32(2, 47);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        ctx->SetS32(5, ctx->GetS32(29) + 80);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        ctx->SetS32(6, 4);
        // The record pointer is reloaded from word 24 of the register-17 object before every
        // indirect call, so a change a callee makes to that word is seen by the next call.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(2));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u)));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u)));
        uint target = ctx->GetU32(2);
        ctx->SetU64(31, 0x183EA4u);
        // The first argument is the register-17 object plus the sign-extended halfword from record
        // offset 56. A value of -8, for example, passes an address 8 bytes below the object.
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u)));
        ctx->SetS32(5, ctx->GetS32(29) + 84);
        // Copies the cleared word at sp+0 into the next slot, sp+84. The two following calls do
        // the same with sp+4 into sp+88 and sp+8 into sp+92.
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetU32(7));
        uint target2 = ctx->GetU32(2);
        ctx->SetU64(31, 0x183EC8u);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target2, ctx, ram);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u)));
        ctx->SetS32(5, ctx->GetS32(29) + 88);
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetU32(7));
        uint target3 = ctx->GetU32(2);
        ctx->SetU64(31, 0x183EECu);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target3, ctx, ram);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u)));
        ctx->SetS32(5, ctx->GetS32(29) + 92);
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 92u, ctx->GetU32(7));
        uint target4 = ctx->GetU32(2);
        ctx->SetU64(31, 0x183F10u);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target4, ctx, ram);
        // Register 5 becomes 0x20000 | 46656 = 0x2B640 (177728), so sub_0018FF98 gets the
        // register-17 object and the first argument plus 177728.
        ctx->SetS32(5, 131072);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(5) | 46656ul);
        ctx->SetU64(31, 0x183F24u);
        ctx->SetS32(5, ctx->GetS32(20) + ctx->GetS32(5));
        sub_0018FF98(ctx, ram);
        // 0x20000 | 0x8000 = 0x28000 (163840). Register 16 becomes the first argument plus 163840,
        // the base for the words read next.
        ctx->SetS32(3, 131072);
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u)));
        ctx->SetU64(3, ctx->GetU64(3) | 32768ul);
        ctx->SetS32(5, ctx->GetS32(29) + 96);
        ctx->SetS32(16, ctx->GetS32(20) + ctx->GetS32(3));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 56u)));
        // Word at base+11540, that is first argument+175380, is sent through the slot at sp+96.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 11540u)));
        ctx->SetS32(6, 4);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 60u)));
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        uint target5 = ctx->GetU32(2);
        ctx->SetU64(31, 0x183F54u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(3));
        RuntimeDispatcher.CallIndirect(target5, ctx, ram);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u)));
        ctx->SetS32(5, ctx->GetS32(29) + 100);
        // Word at base+11756 (first argument+175596) is sent through sp+100 and is also the
        // element count of the first list.
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 11756u)));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(7));
        uint target6 = ctx->GetU32(2);
        ctx->SetU64(31, 0x183F78u);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target6, ctx, ram);
        // Registers 21, 22, 23 and 30 and the words at sp+152 and sp+156 are given slot addresses
        // (sp+104 to sp+124). Later send blocks then take their slot pointer from these instead of
        // recomputing it from register 29.
        ctx->SetS32(2, ctx->GetS32(29) + 120);
        ctx->SetS32(21, ctx->GetS32(29) + 104);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetU32(2));
        ctx->SetS32(22, ctx->GetS32(29) + 108);
        ctx->SetS32(2, ctx->GetS32(29) + 124);
        ctx->SetS32(23, ctx->GetS32(29) + 112);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 156u, ctx->GetU32(2));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 11756u)));
        // The count is sign-extended before the test, so a zero or negative count skips the loop
        // and sends no elements.
        bool cond = (!(ctx->GetS64(2) > 0u));
        ctx->SetS32(30, ctx->GetS32(29) + 116);
        if (!cond)
        {
            // Register 19 keeps the 163840 base to reread the count. Register 16 becomes first
            // argument + (0x20000 | 44528) = +175600, which is 4 bytes past the count word, the
            // first entry of a 4-byte element array.
            ctx->SetS32(2, 131072);
            ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(2) | 44528ul);
            ctx->SetS32(16, ctx->GetS32(20) + ctx->GetS32(2));
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            while (true)
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // The index is incremented and the array pointer advanced before sub_003D1760
                // runs. The current element was already loaded into register 5, so the callee
                // receives the entry at the old position.
                ctx->SetS32(18, ctx->GetS32(18) + 1);
                ctx->SetU64(31, 0x183FC8u);
                ctx->SetS32(16, ctx->GetS32(16) + 4);
                sub_003D1760(ctx, ram);
                // The count is reread from memory on every pass, and the signed compare continues
                // only while index < count. With a count of 3, entries 0, 1 and 2 are passed and
                // the loop stops when the index reaches 3.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 11756u)));
                ctx->SetU64(3, (ulong)((ctx->GetS64(18) < ctx->GetS64(3)) ? 1L : 0L));
                if ((ctx->GetU64(3) == ctx->GetU64(0)))
                    break;
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            }
        }
        // Second block: three header words at base+11544, +11548 and +11552 (first
        // argument+175384, +175388, +175392) are sent through the slots held in registers 21, 22
        // and 23.
        ctx->SetS32(2, 131072);
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u)));
        ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetS32(16, ctx->GetS32(20) + ctx->GetS32(2));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 56u)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 11544u)));
        ctx->SetS32(6, 4);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 60u)));
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetU32(3));
        uint target7 = ctx->GetU32(2);
        ctx->SetU64(31, 0x18400Cu);
        // Register 18 is cleared here, before the call, so the list loop after these sends starts
        // at index zero.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.CallIndirect(target7, ctx, ram);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u)));
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 11548u)));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 108u, ctx->GetU32(7));
        uint target8 = ctx->GetU32(2);
        ctx->SetU64(31, 0x184030u);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target8, ctx, ram);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u)));
        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 11552u)));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU32(7));
        uint target9 = ctx->GetU32(2);
        ctx->SetU64(31, 0x184054u);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target9, ctx, ram);
        // The third header word, at first argument+175392, is the count for the second list. Its
        // array begins at 0x20000 | 44324 = 175396, 4 bytes past the count.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 11552u)));
        cond = (!(ctx->GetS64(3) > 0u));
        ctx->SetS32(2, 131072);
        if (!cond)
        {
            ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(2) | 44324ul);
            ctx->SetS32(16, ctx->GetS32(20) + ctx->GetS32(2));
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            while (true)
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(18, ctx->GetS32(18) + 1);
                ctx->SetU64(31, 0x184080u);
                ctx->SetS32(16, ctx->GetS32(16) + 4);
                sub_003D1760(ctx, ram);
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 11552u)));
                ctx->SetU64(3, (ulong)((ctx->GetS64(18) < ctx->GetS64(3)) ? 1L : 0L));
                if ((ctx->GetU64(3) == ctx->GetU64(0)))
                    break;
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            }
        }
        // Third list: the count at base+12160 (first argument+176000) is sent through the slot in
        // register 30 (sp+116). Its elements start at 0x20000 | 44932 = 176004.
        ctx->SetS32(2, 131072);
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u)));
        ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetS32(16, ctx->GetS32(20) + ctx->GetS32(2));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 56u)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12160u)));
        ctx->SetS32(6, 4);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 60u)));
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetU32(3));
        uint target10 = ctx->GetU32(2);
        ctx->SetU64(31, 0x1840C4u);
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.CallIndirect(target10, ctx, ram);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12160u)));
        cond = (!(ctx->GetS64(3) > 0u));
        ctx->SetS32(2, 131072);
        if (!cond)
        {
            ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(2) | 44932ul);
            ctx->SetS32(16, ctx->GetS32(20) + ctx->GetS32(2));
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            while (true)
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(18, ctx->GetS32(18) + 1);
                ctx->SetU64(31, 0x1840F0u);
                ctx->SetS32(16, ctx->GetS32(16) + 4);
                sub_003D1760(ctx, ram);
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12160u)));
                ctx->SetU64(3, (ulong)((ctx->GetS64(18) < ctx->GetS64(3)) ? 1L : 0L));
                if ((ctx->GetU64(3) == ctx->GetU64(0)))
                    break;
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            }
        }
        // Fourth list: its slot pointer is the sp+120 address stored at sp+152 earlier. The count
        // is the word at base+22140 (first argument+185980).
        ctx->SetS32(2, 131072);
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u)));
        ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 152u)));
        ctx->SetS32(16, ctx->GetS32(20) + ctx->GetS32(2));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 56u)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 22140u)));
        ctx->SetS32(6, 4);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 60u)));
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetU32(3));
        uint target11 = ctx->GetU32(2);
        ctx->SetU64(31, 0x184134u);
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.CallIndirect(target11, ctx, ram);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 22140u)));
        cond = (!(ctx->GetS64(3) > 0u));
        ctx->SetS32(2, 131072);
        if (!cond)
        {
            ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
            // The elements of this list start at 0x20000 | 46716 = first argument+177788, which
            // does not follow its count word, unlike the three lists above.
            ctx->SetU64(2, ctx->GetU64(2) | 46716ul);
            ctx->SetS32(16, ctx->GetS32(20) + ctx->GetS32(2));
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            while (true)
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(18, ctx->GetS32(18) + 1);
                ctx->SetU64(31, 0x184160u);
                ctx->SetS32(16, ctx->GetS32(16) + 4);
                sub_003D1760(ctx, ram);
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 22140u)));
                ctx->SetU64(3, (ulong)((ctx->GetS64(18) < ctx->GetS64(3)) ? 1L : 0L));
                if ((ctx->GetU64(3) == ctx->GetU64(0)))
                    break;
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            }
        }
        // Register 16 becomes first argument + (0x30000 | 6388) = +202996. Register 7 becomes
        // 0xEEEE0000 | 0xEEEF = 0xEEEEEEEF.
        ctx->SetS32(2, 196608);
        ctx->SetS32(7, -286392320);
        ctx->SetU64(2, ctx->GetU64(2) | 6388ul);
        ctx->SetU64(7, ctx->GetU64(7) | 61167ul);
        ctx->SetS32(16, ctx->GetS32(20) + ctx->GetS32(2));
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u)));
        // The words at +0 and +4 of that location are read and the first is subtracted from the
        // second, giving a byte span for the records walked below.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        ctx->SetS32(6, 4);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 56u)));
        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 156u)));
        {
            // Only the low 32 bits of the product are kept in register 3. LO and HI are also
            // filled from the 64-bit product. Since 15 × 0xEEEEEEEF wraps to 1, a span of 120 = 8
            // × 15 gives 8.
            long tmp064238 = (long)ctx->GetS32(3) * (long)ctx->GetS32(7);
            ctx->LO = unchecked((ulong)(int)tmp064238);
            ctx->HI = unchecked((ulong)(int)(tmp064238 >> 32));
            ctx->SetS32(3, unchecked((int)tmp064238));
        }
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 60u)));
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        // The arithmetic right shift by 2 finishes the count. The span 120 gives 8 >> 2 = 2,
        // matching two 60-byte steps of the loop below. The count is kept in register 19 and sent
        // through the slot at sp+124.
        ctx->SetS32(19, ctx->GetS32(3) >> 2);
        uint target12 = ctx->GetU32(2);
        ctx->SetU64(31, 0x1841BCu);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 124u, ctx->GetU32(19));
        RuntimeDispatcher.CallIndirect(target12, ctx, ram);
        // With a count of zero or less, no records are visited. Both branches leave register 16 at
        // 0x20000 for the final block.
        cond = (!(ctx->GetS64(19) > 0u));
        if (cond)
        {
            ctx->SetS32(16, 131072);
        }
        else
        {
            // Register 2 must hold 60 at the top of each pass because the body reuses register 2.
            // The load at the end of the body restores it.
            ctx->SetS32(2, 60);
            do
            {
                // The start word is reread on each pass and offset by index × 60, so record n
                // begins at start + 60n. Index 2, for example, is at start+120.
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                {
                    long tmp128481 = (long)ctx->GetS32(18) * (long)ctx->GetS32(2);
                    ctx->LO = unchecked((ulong)(int)tmp128481);
                    ctx->HI = unchecked((ulong)(int)(tmp128481 >> 32));
                    ctx->SetS32(2, unchecked((int)tmp128481));
                }
                ctx->SetS32(5, ctx->GetS32(29) + 16);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(18, ctx->GetS32(18) + 1);
                ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(2));
                // The record's words 0–32 pass through the floating-point registers as raw bits,
                // with no conversion, into sp+16 to sp+48 as three 12-byte groups at sp+16, sp+28
                // and sp+40.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(2, ctx->GetS32(6) + 12);
                ctx->SetS32(3, ctx->GetS32(6) + 24);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetFpuBits(0));
                // Register 2 is record+12 and register 3 is record+24, so these reads pick up
                // record offsets 16, 20, 28 and 32.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 24u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(1));
                // Record words 36 to 56 are copied as integers into sp+52 to sp+72. The six sends
                // below use these copies.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 36u)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(2));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 40u)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(3));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 44u)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetU32(2));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 48u)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(3));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 52u)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(2));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 56u)));
                ctx->SetU64(31, 0x184264u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(3));
                // sub_003DE298 is called three times with the register-17 object. The second
                // argument points to the 12-byte groups at sp+16, sp+28 and sp+40 in turn.
                sub_003DE298(ctx, ram);
                ctx->SetS32(5, ctx->GetS32(29) + 28);
                ctx->SetU64(31, 0x184270u);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003DE298(ctx, ram);
                ctx->SetS32(5, ctx->GetS32(29) + 40);
                ctx->SetU64(31, 0x18427Cu);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003DE298(ctx, ram);
                // Each of the six copied words goes into its own outgoing slot, sp+128 to sp+148,
                // and is sent with length 4 through the same indirect-call sequence as above.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u)));
                ctx->SetS32(5, ctx->GetS32(29) + 128);
                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u)));
                ctx->SetS32(6, 4);
                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(7));
                uint target13 = ctx->GetU32(2);
                ctx->SetU64(31, 0x1842A0u);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target13, ctx, ram);
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u)));
                ctx->SetS32(5, ctx->GetS32(29) + 132);
                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u)));
                ctx->SetS32(6, 4);
                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(7));
                uint target14 = ctx->GetU32(2);
                ctx->SetU64(31, 0x1842C4u);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target14, ctx, ram);
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u)));
                ctx->SetS32(5, ctx->GetS32(29) + 136);
                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u)));
                ctx->SetS32(6, 4);
                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetU32(7));
                uint target15 = ctx->GetU32(2);
                ctx->SetU64(31, 0x1842E8u);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target15, ctx, ram);
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u)));
                ctx->SetS32(5, ctx->GetS32(29) + 140);
                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u)));
                ctx->SetS32(6, 4);
                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 140u, ctx->GetU32(7));
                uint target16 = ctx->GetU32(2);
                ctx->SetU64(31, 0x18430Cu);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target16, ctx, ram);
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u)));
                ctx->SetS32(5, ctx->GetS32(29) + 144);
                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u)));
                ctx->SetS32(6, 4);
                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU32(7));
                uint target17 = ctx->GetU32(2);
                ctx->SetU64(31, 0x184330u);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target17, ctx, ram);
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u)));
                ctx->SetS32(5, ctx->GetS32(29) + 148);
                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u)));
                ctx->SetS32(6, 4);
                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetU32(7));
                uint target18 = ctx->GetU32(2);
                ctx->SetU64(31, 0x184354u);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target18, ctx, ram);
                // Unlike the four list loops, this bound is the count computed before the loop and
                // is not reread from memory. The loop ends once the index reaches it.
                ctx->SetU64(3, (ulong)((ctx->GetS64(18) < ctx->GetS64(19)) ? 1L : 0L));
                cond = !((ctx->GetU64(3) == ctx->GetU64(0)));
                ctx->SetS32(2, 60);
            } while (cond);
            ctx->SetS32(16, 131072);
        }
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // 0x20000 | 0x8000 restores the 163840 base. The three words at first argument+176448,
        // +176452 and +176456 are passed one at a time to sub_0018CDE8 with the register-17
        // object.
        ctx->SetU64(16, ctx->GetU64(16) | 32768ul);
        ctx->SetS32(16, ctx->GetS32(20) + ctx->GetS32(16));
        ctx->SetU64(31, 0x184378u);
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12608u)));
        sub_0018CDE8(ctx, ram);
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12612u)));
        ctx->SetU64(31, 0x184384u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0018CDE8(ctx, ram);
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12616u)));
        ctx->SetU64(31, 0x184390u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0018CDE8(ctx, ram);
        // Each saved register is reloaded from the same offset it was stored at on entry, so the
        // caller sees registers 16–23 and 30 unchanged.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160u));
        // Popping the 320-byte frame must follow all the reloads, since they address the frame
        // through register 29.
        ctx->SetS32(29, ctx->GetS32(29) + 320);
        // The dispatcher is told the return address just reloaded from sp+160, which is the
        // caller's value rather than any call-site address set inside the body.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
