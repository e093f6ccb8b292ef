/*
 * Two routines that run on an emulated MIPS register file held in CpuContext and a flat RAM
 * buffer, each saving its registers in a stack frame addressed by register 29 and restoring them
 * before handing register 31 to RuntimeDispatcher.OnReturn. The first walks two entries of a
 * pointer table found at a fixed address and calls a method from each entry's function table.
 * Depending on whether that call returned zero, it either makes further table calls on the entry
 * and on an object embedded at offset 52 of its argument, or passes the entry to sub_004622B8. The
 * second builds a structure on its own stack and takes a 24-byte slot from a linked chain,
 * refilling the chain with a fresh 772-byte block when it is empty. It fills the slot with a flag
 * and the stack structure's address, passes it with its argument to sub_00432DA0, and then
 * finishes the stack structure through three calls.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_00417940(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the function returns at once, before the frame is
            // built, so there are no saved registers to restore.
            if (RuntimeDispatcher.CheckEntry(0x00417940, ctx, ram)) return;
            // Reserves a 96-byte frame; the five 128-bit saves and the 64-bit return-address save
            // below fill offsets 0 through 95, and the epilogue reads back the same offsets.
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
            // Adding register 0, which reads as zero, makes this a plain copy: register 17 keeps
            // the first argument for the whole loop, and register 18 becomes the address of the
            // object embedded at offset 52 of it.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
            ctx->SetS32(18, ctx->GetS32(17) + 52);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
            // Register 19 holds a fixed base, and the word at base+1660 is the pointer table that
            // each pass indexes; register 20 starts at zero as the entry index.
            ctx->SetS32(19, 4849664);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1660)));
            while (true)
            {
                // Scales the index to a byte offset of 4 per pointer, so index 1 reads the table
                // word at offset 4; register 16 keeps this offset for the rereads inside the
                // branches.
                ctx->SetS32(16, (int)(ctx->GetU32(20) << 2));
                ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0)));
                // Each entry's word at offset 520 points to a function table: a signed 16-bit
                // adjustment at slot offset N, added to the entry pointer, gives the first
                // argument, and the word at N+4 is the function to call; here N is 24.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 520)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28)));
                var t19 = ctx->GetU32(2);
                // Before every indirect call, register 31 is set to the address following that
                // call, as a return address for the callee.
                ctx->SetU64(31, 0x417990ul);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t19, ctx, ram);
                // The zero test of the call's result is taken before register 2 is reused for the
                // table reload on the next line; swapping the two would test the table pointer
                // instead.
                var t20 = ctx->GetU64(2) == ctx->GetU64(0);
                // The table pointer is reread from memory after each call rather than kept in a
                // register, so any change a call makes to that word is seen.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1660)));
                if (!(t20))
                {
                    // For a nonzero result, the entry's slots at 200 and 208 are each called with
                    // the word at offset 48 of the argument as second argument; the embedded
                    // object's slot 16 is called between them, and its slot 24 is called last.
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48)));
                    ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0)));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 520)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 200));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 204)));
                    var t21 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x4179B8ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(t21, ctx, ram);
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52)));
                    // Register 5 becomes -1 as a 64-bit value: -65536 sign-extends to
                    // 0xFFFFFFFFFFFF0000, and OR with 65535 fills the low half.
                    ctx->SetS32(5, -65536);
                    ctx->SetU64(5, ctx->GetU64(5) | 65535ul);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20)));
                    var t22 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x4179D4ul);
                    // The first argument is the embedded object's address in register 18, adjusted
                    // by the signed value read from that object's own table at offset 16.
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(t22, ctx, ram);
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1660)));
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48)));
                    ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(3));
                    ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0)));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 520)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 208));
                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 212)));
                    var t23 = ctx->GetU32(6);
                    ctx->SetU64(31, 0x4179F8ul);
                    ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(t23, ctx, ram);
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28)));
                    var t24 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x417A0Cul);
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(t24, ctx, ram);
                    ctx->SetS32(20, ctx->GetS32(20) + 1);
                }
                else
                {
                    // For a zero result, the embedded object's slot 16 is called with -1, then the
                    // entry itself goes to sub_004622B8, and then the embedded object's slot 24 is
                    // called.
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52)));
                    ctx->SetS32(5, -65536);
                    ctx->SetU64(5, ctx->GetU64(5) | 65535ul);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20)));
                    var t26 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x417A30ul);
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(t26, ctx, ram);
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1660)));
                    ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(3));
                    ctx->SetU64(31, 0x417A40ul);
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0)));
                    sub_004622B8(ctx, ram);
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28)));
                    var t27 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x417A54ul);
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(t27, ctx, ram);
                    ctx->SetS32(20, ctx->GetS32(20) + 1);
                }
                // The loop continues while the signed index is below 2, so exactly table indices 0
                // and 1 are visited; both branches advance the index by one.
                ctx->SetU64(2, (ulong)((ctx->GetS64(20) < 2L) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                // Reloads the table pointer for the next pass, because the loop head expects it in
                // register 2.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1660)));
            }
            // Restores the saved registers from the offsets used at entry, releases the 96 bytes
            // and hands the restored return address to the dispatcher.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_00417A88(CpuContext* ctx, byte* ram)
        {
            // Returns at once when CheckEntry reports true, before any frame exists.
            if (RuntimeDispatcher.CheckEntry(0x00417A88, ctx, ram)) return;
            // Reserves 112 bytes: from offset 0 up sits a structure passed by address to the
            // sub_003E1 calls, offset 32 holds a spilled pointer, 48 the return address, and 64 to
            // 111 the saved registers 18, 17 and 16.
            ctx->SetS32(29, ctx->GetS32(29) + -112);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
            // Register 18 keeps the first argument until it is passed to sub_00432DA0.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
            ctx->SetU64(31, 0x417AA8ul);
            // The structure at the stack top is handed to sub_003E1D90, then to sub_003E1E38 with
            // 1 and 0 as further arguments.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003E1D90(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x417AB8ul);
            ctx->SetS32(5, 1);
            sub_003E1E38(ctx, ram);
            // Register 3 is a fixed base plus 19960; the object at base+76 is called through its
            // function table, and the record at base+100 stays in register 17.
            ctx->SetS32(3, 5832704);
            ctx->SetS32(5, -65536);
            ctx->SetS32(3, ctx->GetS32(3) + 19960);
            ctx->SetU64(5, ctx->GetU64(5) | 65535ul);
            ctx->SetS32(7, ctx->GetS32(3) + 76);
            ctx->SetS32(17, ctx->GetS32(3) + 100);
            // The object address is spilled to the frame because register 7 is an argument
            // register that the calls below may overwrite; it is reloaded into register 5 before
            // the second call on that object.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(7));
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 16));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20)));
            var t2 = ctx->GetU32(2);
            ctx->SetU64(31, 0x417AE8ul);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(7));
            RuntimeDispatcher.CallIndirect(t2, ctx, ram);
            // The word at offset 8 of the record heads a chain of 24-byte slots, each linking to
            // the next through its first word; zero means the chain is empty.
            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)));
            if (!(ctx->GetU64(16) == ctx->GetU64(0)))
            {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)));
            }
            else
            {
                ctx->SetU64(31, 0x417AFCul);
                // For an empty chain, sub_003BD250's result is passed to sub_003BFB58 with 772 and
                // 0, and that call's result becomes the new block.
                sub_003BD250(ctx, ram);
                ctx->SetS32(5, 772);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x417B0Cul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003BFB58(ctx, ram);
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, 30);
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)));
                ctx->SetS32(3, ctx->GetS32(6) + 4);
                // The block's first word takes the old value at offset 4 of the record, and the
                // record then points to the block, so the blocks form their own list.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(6));
                // Links the slots that follow the 4-byte header: the counter starts at 30 and the
                // loop exits once it drops below zero, so it runs 31 times and writes into each
                // slot the address 24 bytes on; the first pass writes block+28 at block+4, and the
                // last leaves register 4 at block+748.
                while (true)
                {
                    ctx->SetS32(4, ctx->GetS32(3) + 24);
                    ctx->SetS32(5, ctx->GetS32(5) + -1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(4));
                    var t7 = ctx->GetS64(5) >= 0L;
                    ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
                    if (!t7) break;
                }
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)));
                ctx->SetS32(2, ctx->GetS32(6) + 4);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                // The 32nd slot at block+748 links to whatever the chain held before, and the head
                // becomes block+4; 4 + 32 × 24 = 772 matches the requested size.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)));
            }
            // Both paths meet here with registers 3 and 16 at the head slot; the head's link
            // becomes the new head, which removes the slot from the chain.
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
            // Calls slot 24 of the object at base+76, whose slot 16 was called with -1 earlier.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28)));
            var t13 = ctx->GetU32(2);
            ctx->SetU64(31, 0x417B78ul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t13, ctx, ram);
            ctx->SetS32(3, 1);
            // The taken slot receives the stack structure's address at offset 4 and the value 1 at
            // offset 0, and is passed with the first argument to sub_00432DA0.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(29));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(3));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x417B90ul);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00432DA0(ctx, ram);
            // The stack structure is then passed to sub_003E1ED0 with -1, to sub_003E1EA0, and to
            // sub_003E1DD8 with 2.
            ctx->SetS32(5, -65536);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x417BA0ul);
            ctx->SetU64(5, ctx->GetU64(5) | 65535ul);
            sub_003E1ED0(ctx, ram);
            ctx->SetU64(31, 0x417BA8ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003E1EA0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x417BB4ul);
            ctx->SetS32(5, 2);
            sub_003E1DD8(ctx, ram);
            // Restores registers 16 to 18 and the return address, frees the 112 bytes and returns
            // through the dispatcher.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetS32(29, ctx->GetS32(29) + 112);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
