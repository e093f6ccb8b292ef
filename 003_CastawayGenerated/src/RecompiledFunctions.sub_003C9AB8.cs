/*
 * Saves the callee-saved registers, then makes a series of indirect calls. Each call passes a
 * pointer and a byte count in registers 5 and 6. The target address and a signed 16-bit adjustment
 * for register 4 come from the structure that register 20's word at +24 points to. The values
 * passed are a 4-byte zero, 128 bytes of the object in register 18, the word at +128, and then
 * four size words. The word at +164 chooses one of two layouts. If it is nonzero, the first three
 * sizes are padded by 2 and the table at +160 is used. If it is zero, the sizes are used as stored
 * and the table at +148 is used. Each of the +144 table entries then gets one sub_003DE298 call
 * per cell.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Guest registers follow the MIPS convention: 29 is the stack pointer, 31 the return address,
    /// 4 to 7 the arguments, 16 to 23 are preserved, and register 0 reads as zero.
    /// </summary>
    public static unsafe void sub_003C9AB8(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports this entry as handled, the body is skipped entirely and
        // nothing is pushed or restored.
        if (RuntimeDispatcher.CheckEntry(0x003C9AB8, ctx, ram)) return;
        // Opens a 192-byte frame. Offsets 0 to 36 are scratch words handed to the indirect calls,
        // and 48 to 191 hold the saved registers.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        // Byte count for the first indirect call, which passes the 4-byte word written at sp+0.
        ctx->SetS32(6, 4);
        // Registers 16 to 23 are stored as full 128-bit values, so their upper halves also survive
        // the calls below.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(20));
        // Adding register 0 is a plain copy. Register 18 keeps the first argument for the whole
        // function and addresses every +128 to +164 field read below.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(16));
        // Register 20 keeps the second argument. Every indirect call resolves its target through
        // the structure at register 20's offset 24, and every sub_003DE298 call receives it as
        // register 4.
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(17));
        // Register 5 points the first call at the scratch word at sp+0.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(23));
        // Register 31 is overwritten before each call and must be restored from here for the final
        // OnReturn.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        // The structure is reread before every indirect call rather than cached, so a callee that
        // replaces the word at +24 redirects the later calls.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 24));
        // The word passed by the first call is zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        // The halfword at +56 is sign-extended and added to register 20 to form register 4. For
        // example, a stored 0xFFF8 moves register 4 back by 8 bytes.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
        uint t0 = ctx->GetU32(2);
        // Register 31 receives the guest address that follows this call, matching what a
        // jump-and-link would leave.
        ctx->SetU64(31, 3971848);
        ctx->SetS32(4, ctx->GetS32(20) + (int)ctx->GetS32(4));
        // Registers 4, 5 and 6 must all be set before this call. The same pattern of target at +60
        // and adjustment at +56 repeats for every indirect call.
        RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 24));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        // The second call passes the first 128 bytes of the register 18 object directly, not a
        // stack copy.
        ctx->SetS32(6, 128);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
        uint t1 = ctx->GetU32(2);
        ctx->SetU64(31, 3971876);
        ctx->SetS32(4, ctx->GetS32(20) + (int)ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t1, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 24));
        // OR with 4 equals sp+4 while the low bits of the 192-byte-adjusted stack pointer are
        // clear. This addressing is repeated for offsets 8 and 12.
        ctx->SetU64(5, ctx->GetU64(29) | 4);
        // The word at +128 is copied to sp+4 before the call, so the callee sees the current
        // value.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 128));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(7));
        uint t2 = ctx->GetU32(2);
        ctx->SetU64(31, 3971912);
        ctx->SetS32(4, ctx->GetS32(20) + (int)ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t2, ctx, ram);
        // The word at +164 selects the branch. Nonzero uses padded sizes with the table at +160.
        // Zero uses the stored sizes with the table at +148.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 164));
        bool isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(6, 4);
        if (!isZero) {
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 24));
        // Each size is written to its own stack slot, so every call receives a distinct buffer
        // rather than one reused word.
        ctx->SetU64(5, ctx->GetU64(29) | 8);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 132));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 56));
        // This branch passes each of the first three sizes plus 2. A stored 3 is sent as 5.
        ctx->SetS32(3, ctx->GetS32(3) + 2);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 60));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(3));
        uint t3 = ctx->GetU32(2);
        ctx->SetU64(31, 3971960);
        ctx->SetS32(4, ctx->GetS32(20) + (int)ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t3, ctx, ram);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 24));
        ctx->SetU64(5, ctx->GetU64(29) | 12);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 136));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 56));
        ctx->SetS32(3, ctx->GetS32(3) + 2);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 60));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(3));
        uint t4 = ctx->GetU32(2);
        ctx->SetU64(31, 3972000);
        ctx->SetS32(4, ctx->GetS32(20) + (int)ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t4, ctx, ram);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 24));
        ctx->SetS32(5, ctx->GetS32(29) + 16);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 140));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 56));
        ctx->SetS32(3, ctx->GetS32(3) + 2);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 60));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(3));
        uint t5 = ctx->GetU32(2);
        ctx->SetU64(31, 3972040);
        ctx->SetS32(4, ctx->GetS32(20) + (int)ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t5, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 24));
        ctx->SetS32(5, ctx->GetS32(29) + 20);
        // The fourth size, at +144, is passed unpadded and is used as the entry count for the loop
        // below.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
        ctx->SetS32(4, ctx->GetS32(20) + (int)ctx->GetS32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(7));
        uint t6 = ctx->GetU32(2);
        ctx->SetU64(31, 3972076);
        RuntimeDispatcher.CallIndirect(t6, ctx, ram);
        // Recomputes the padded sizes from memory, because the indirect calls may have changed
        // them.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 132));
        // Register 6 is the entry index and starts at 0.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 136));
        ctx->SetS32(4, ctx->GetS32(4) + 2);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 140));
        ctx->SetS32(2, ctx->GetS32(2) + 2);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144));
        {
            // Mirrors MIPS mult: LO and HI get the low and high 32 bits, and the destination keeps
            // only the low 32 bits. With sizes 3, 4 and 5 this gives 5·6 = 30, then 30·7 = 210
            // cells.
            long prod = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
            ctx->LO = unchecked((ulong)(int)prod);
            ctx->HI = unchecked((ulong)(int)(prod >> 32));
            ctx->SetS32(4, (int)prod);
        }
        ctx->SetS32(3, ctx->GetS32(3) + 2);
        // A count at +144 of zero or less skips all cell calls.
        bool noRows = ctx->GetS64(5) <= 0;
        {
            long prod = (long)ctx->GetS32(4) * (long)ctx->GetS32(3);
            ctx->LO = unchecked((ulong)(int)prod);
            ctx->HI = unchecked((ulong)(int)(prod >> 32));
            ctx->SetS32(22, (int)prod);
        }
        if (!noRows) {
        // Register 23 holds the 12-byte stride of the table at +160. Index i starts at byte offset
        // i·12, and index 0 gives offset 0.
        ctx->SetS32(23, 12);
        {
            long prod = (long)ctx->GetS32(6) * (long)ctx->GetS32(23);
            ctx->LO = unchecked((ulong)(int)prod);
            ctx->HI = unchecked((ulong)(int)(prod >> 32));
            ctx->SetS32(3, (int)prod);
        }
        do {
        // The table base at +160 is reread on each entry, so a callee that moves the table is
        // followed.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 160));
        ctx->SetS32(21, ctx->GetS32(6) + 1);
        bool noCells = ctx->GetS64(22) <= 0;
        // Register 19 addresses entry i. Its first word is the base of that entry's cells.
        ctx->SetS32(19, ctx->GetS32(2) + ctx->GetS32(3));
        if (!noCells) {
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        // Register 16 counts the cells of this entry down to zero. It starts positive because of
        // the guard above.
        ctx->SetU64(16, ctx->GetU64(22) + ctx->GetU64(0));
        do {
        // The cell base is reread from the entry on every call, and register 17 adds 0, 12, 24 and
        // so on. For 210 cells the last offset is 2508.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetS32(16, ctx->GetS32(16) + -1);
        ctx->SetU64(31, 3972172);
        ctx->SetS32(5, ctx->GetS32(5) + (int)ctx->GetS32(17));
        sub_003DE298(ctx, ram);
        // Cells are also 12 bytes apart, so register 17 advances by 12 after each call.
        ctx->SetS32(17, ctx->GetS32(17) + 12);
        } while (!(ctx->GetU64(16) == ctx->GetU64(0)));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144));
        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
        // Register 21 holds i+1, compared signed against the current +144 count. The loop
        // continues while more entries remain.
        ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(2) ? 1UL : 0);
        {
            long prod = (long)ctx->GetS32(6) * (long)ctx->GetS32(23);
            ctx->LO = unchecked((ulong)(int)prod);
            ctx->HI = unchecked((ulong)(int)(prod >> 32));
            ctx->SetS32(3, (int)prod);
        }
        } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
        }
        }
        else {
        // In this branch the same indirect-call pattern passes the four sizes unpadded, through
        // sp+24 to sp+36.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 24));
        ctx->SetS32(5, ctx->GetS32(29) + 24);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 132));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(7));
        uint t7 = ctx->GetU32(2);
        ctx->SetU64(31, 3972240);
        ctx->SetS32(4, ctx->GetS32(20) + (int)ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t7, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 24));
        ctx->SetS32(5, ctx->GetS32(29) + 28);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 136));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(7));
        uint t8 = ctx->GetU32(2);
        ctx->SetU64(31, 3972276);
        ctx->SetS32(4, ctx->GetS32(20) + (int)ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t8, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 24));
        ctx->SetS32(5, ctx->GetS32(29) + 32);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 140));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(7));
        uint t9 = ctx->GetU32(2);
        ctx->SetU64(31, 3972312);
        ctx->SetS32(4, ctx->GetS32(20) + (int)ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t9, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 24));
        ctx->SetS32(5, ctx->GetS32(29) + 36);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(7));
        uint t10 = ctx->GetU32(2);
        ctx->SetU64(31, 3972348);
        ctx->SetS32(4, ctx->GetS32(20) + (int)ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t10, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144));
        // A count at +144 of zero or less skips all cell calls. Register 5 is reused as the entry
        // index, starting at 0.
        bool noLayers = ctx->GetS64(3) <= 0;
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!noLayers) {
        // Register 22 holds the 12-byte stride of the table at +148.
        ctx->SetS32(22, 12);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 132));
        while (true) {
        {
            long prod = (long)ctx->GetS32(5) * (long)ctx->GetS32(22);
            ctx->LO = unchecked((ulong)(int)prod);
            ctx->HI = unchecked((ulong)(int)(prod >> 32));
            ctx->SetS32(6, (int)prod);
        }
        // The cell count is rebuilt from +132, +136 and +140 for each entry. With sizes 3, 4 and 5
        // it is 60.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 136));
        ctx->SetS32(21, ctx->GetS32(5) + 1);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 140));
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        {
            long prod = (long)ctx->GetS32(3) * (long)ctx->GetS32(4);
            ctx->LO = unchecked((ulong)(int)prod);
            ctx->HI = unchecked((ulong)(int)(prod >> 32));
            ctx->SetS32(3, (int)prod);
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
        {
            long prod = (long)ctx->GetS32(3) * (long)ctx->GetS32(5);
            ctx->LO = unchecked((ulong)(int)prod);
            ctx->HI = unchecked((ulong)(int)(prod >> 32));
            ctx->SetS32(3, (int)prod);
        }
        // An entry whose product is zero or negative makes no calls.
        bool noCells = ctx->GetS64(3) <= 0;
        // Register 19 addresses entry i of the table at +148. As in the other branch, its first
        // word is the cell base.
        ctx->SetS32(19, ctx->GetS32(2) + ctx->GetS32(6));
        if (!noCells) {
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        do {
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        // Register 16 counts cells upward here, unlike the countdown in the padded branch.
        ctx->SetS32(16, ctx->GetS32(16) + 1);
        ctx->SetU64(31, 3972436);
        ctx->SetS32(5, ctx->GetS32(5) + (int)ctx->GetS32(17));
        sub_003DE298(ctx, ram);
        // The three sizes are reread after every call and multiplied again, so the bound tracks
        // any change sub_003DE298 makes to those fields.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 132));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 136));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 140));
        {
            long prod = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
            ctx->LO = unchecked((ulong)(int)prod);
            ctx->HI = unchecked((ulong)(int)(prod >> 32));
            ctx->SetS32(2, (int)prod);
        }
        {
            long prod = (long)ctx->GetS32(2) * (long)ctx->GetS32(4);
            ctx->LO = unchecked((ulong)(int)prod);
            ctx->HI = unchecked((ulong)(int)(prod >> 32));
            ctx->SetS32(2, (int)prod);
        }
        // The loop continues while the number of cells done is below the fresh product. Products
        // that wrap past 32 bits are compared as their low 32 bits.
        ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1UL : 0);
        ctx->SetS32(17, ctx->GetS32(17) + 12);
        } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144));
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(2) ? 1UL : 0);
        // Leaves the entry loop once the next index reaches the current +144 count.
        if ((ctx->GetU64(2) == ctx->GetU64(0))) break;  // exit while
        // Reloads the +132 size as the first factor of the next entry's product.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 132));
        }
        }
        }
        // Restores registers 16 to 23 and 31 from the slots written at entry, which undoes any
        // changes made by the callees.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        // Pops the 192-byte frame, returning the stack pointer to its value at entry.
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        // Hands control back through the restored register 31 rather than a host return value.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
