/*
 * Three routines that work on an emulated CPU register context and RAM by MIPS register rules:
 * register 29 is the stack pointer, 31 the return address, 4 to 6 the arguments and 2 the result,
 * and register 0 reads as zero, so adding it copies a value. Each routine opens a stack frame,
 * saves the callee-saved registers it uses, and restores them before handing control back through
 * the dispatcher with the address in register 31. sub_003F5FC0 fills the fields of the object
 * passed to it and returns it. sub_003F60D8 gets an object from sub_003DDC48, or from sub_003BFB58
 * when that yields zero, then sets its fields and returns it. sub_003F5DB8 walks a linked list
 * hung off its first argument and, only when a global halfword is zero, makes a run of table calls
 * on its second argument. Every indirect call follows one pattern: load a table pointer, add a
 * signed 16-bit offset read from the table to the object pointer, and call the function word
 * stored four bytes after that offset.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // 0x003F5DB8
    public static unsafe void sub_003F5DB8(CpuContext* ctx, byte* ram)
    {
        // Returns at once when the dispatcher's entry check reports true, before the stack pointer
        // or any register is touched.
        if (RuntimeDispatcher.CheckEntry(0x003f5db8, ctx, ram)) return;
        // Opens a 176-byte frame. Registers 16 to 23 and 30 go to 16-byte slots from 32 to 160 and
        // the return address goes to 16, and the epilogue reads them back from the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        // Keeps the first argument in register 17 and the second in register 18, because both must
        // survive the calls that follow.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        // Register 19 points four bytes into the first argument, so the list head read next is the
        // word at argument plus 8.
        ctx->SetS32(19, ctx->GetS32(17) + 4);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
        // A zero head means an empty list, and the walk is skipped entirely.
        bool b = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        if (!b)
        {
        // The word at argument plus 12 gates the per-node call. It is re-read after each node, so
        // a call that changes it affects the next node.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
        while (true)
        {
            // Each node holds an object pointer at offset 0 and the next node at offset 4. The
            // next pointer is read before the call so it lives in saved register 16 across it.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            bool c = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
            if (!c)
            {
            // The object's first word is a table. The signed halfword at table+8 adjusts the
            // object pointer passed in register 4, and the word at table+12 is the call target.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
            uint d = ctx->GetU32(3);
            ctx->SetU64(31, 0x003f5e20ul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(d, ctx, ram);
            }
            // Advances to the saved next pointer. A zero next pointer ends the walk, so a one-node
            // list gets one pass.
            ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                break;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
        }
        }
        // sub_003DD0C0 gets the argument+4 pointer. Register 16 is set to argument+40 before the
        // call and still holds it afterward because it is callee-saved.
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003f5e38ul);
        ctx->SetS32(16, ctx->GetS32(17) + 40);
        sub_003DD0C0(ctx, ram);
        // The argument+40 pointer is also kept at sp+8, where the final call to sub_00401470 reads
        // it back.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        ctx->SetU64(31, 0x003f5e44ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DAF18(ctx, ram);
        // Builds a global address from a high part and a signed low offset, then reads the
        // unsigned halfword 22 bytes past it.
        ctx->SetS32(2, 6029312);
        ctx->SetS32(2, ctx->GetS32(2) + -27840);
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 22u));
        // A nonzero halfword skips the whole second phase and goes straight to the epilogue.
        bool e = !(ctx->GetU64(3) == ctx->GetU64(0));
        // Register 16 is restored here so the skip path leaves it correct. The second phase reuses
        // register 16 and restores it again before reaching the epilogue.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        if (!e)
        {
        // Registers 16, 20 to 23 and 30 will hold argument+16, +20, +32, +24, +28 and +36. They
        // come from the saved set so they survive the calls below.
        ctx->SetS32(19, ctx->GetS32(17) + 4);
        ctx->SetS32(30, ctx->GetS32(17) + 36);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003f5e6cul);
        ctx->SetS32(16, ctx->GetS32(17) + 16);
        sub_003DD0C0(ctx, ram);
        ctx->SetS32(20, ctx->GetS32(17) + 20);
        // Calls through the table found at second-argument+40, using offset 24 for the adjustment
        // and 28 for the target, with register 5 pointing at sp and register 6 set to 4. The word
        // left at sp becomes a loop count.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(6, 4);
        ctx->SetS32(21, ctx->GetS32(17) + 32);
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(22, ctx->GetS32(17) + 24);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        ctx->SetS32(23, ctx->GetS32(17) + 28);
        uint f = ctx->GetU32(2);
        ctx->SetU64(31, 0x003f5e98ul);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(f, ctx, ram);
        // Decrements the count and stores it back. A count of 0 becomes -1 and skips the loop.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, -1);
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        bool g = ctx->GetU64(3) == ctx->GetU64(2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
        if (!g)
        {
            // Register 17 is reused for the -1 end value, since the argument pointer is not read
            // again. For a count of 3 the stored values go 2, 1, 0, -1, giving three passes. Each
            // pass calls sub_003D9D68 with the second argument and sp+4, then calls sub_003DCF30
            // with the argument+4 pointer and the word at sp+4.
            ctx->SetS32(17, -1);
            do
            {
                ctx->SetS32(5, ctx->GetS32(29) + 4);
                ctx->SetU64(31, 0x003f5ebcul);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_003D9D68(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                ctx->SetU64(31, 0x003f5ec8ul);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_003DCF30(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                b = !(ctx->GetU64(3) == ctx->GetU64(17));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
            } while (b);
        }
        // Makes six more calls through the same table slot, each with register 6 set to 4.
        // Register 5 points in turn at argument+16, +20, +32, +24, +28 and +36. The table is
        // reloaded before each call because registers 2 to 6 are not preserved across calls.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        uint i = ctx->GetU32(2);
        ctx->SetU64(31, 0x003f5ef4ul);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(i, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        uint j = ctx->GetU32(2);
        ctx->SetU64(31, 0x003f5f10ul);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(j, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        uint k = ctx->GetU32(2);
        ctx->SetU64(31, 0x003f5f2cul);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(k, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        uint l = ctx->GetU32(2);
        ctx->SetU64(31, 0x003f5f48ul);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(l, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        uint m = ctx->GetU32(2);
        ctx->SetU64(31, 0x003f5f64ul);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(m, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        uint n = ctx->GetU32(2);
        ctx->SetU64(31, 0x003f5f80ul);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(n, ctx, ram);
        // Ends the phase by calling sub_00401470 with the second argument and the argument+40
        // pointer saved at sp+8.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        ctx->SetU64(31, 0x003f5f8cul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00401470(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        }
        // Restores every saved register from the frame and releases the 176 bytes before returning
        // through register 31.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x003F5FC0
    public static unsafe void sub_003F5FC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003f5fc0, ctx, ram)) return;
        // Opens a 48-byte frame holding register 16 at sp+32, the return address at sp+16, and
        // three scratch words at sp, sp+4 and sp+8.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + -5232);
        // The object pointer from register 4 stays in register 16 for all the stores and is
        // returned in register 2.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // Word 0 of the object gets one constant address before sub_003DA828 is called with the
        // object and 4, and a different one afterward. So that call sees a value other than the
        // final one.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        ctx->SetU64(31, 0x003f5fe4ul);
        ctx->SetS32(5, 4);
        sub_003DA828(ctx, ram);
        ctx->SetS32(2, 5242880);
        ctx->SetS32(4, -1);
        ctx->SetS32(2, ctx->GetS32(2) + 2560);
        // This countdown touches only registers. Register 3 starts at 14, the test runs for 14
        // down to -1 (sixteen passes), and register 3 ends at -2. The loop on register 2 below
        // behaves the same way.
        ctx->SetS32(3, 15);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        bool b;
        do
        {
            b = !(ctx->GetU64(3) == ctx->GetU64(4));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
        } while (b);
        ctx->SetS32(2, 15);
        ctx->SetS32(3, -1);
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        bool c;
        do
        {
            c = !(ctx->GetU64(2) == ctx->GetU64(3));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
        } while (c);
        // Zeroes the 12 bytes at sp..sp+11, which are then copied into the object at offset 128.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        ctx->SetS32(3, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        ctx->SetS32(4, -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        ctx->SetS32(5, 255);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(3));
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(3));
        // The left/right load pair reads the 8 bytes at sp..sp+7 into register 3 whatever their
        // alignment. The matching store pair writes them to object+128..135, and the word at sp+8
        // goes to object+136.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 135u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 128u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136u, ctx->GetU32(6));
        // Offset 140 gets 255, and offsets 24, 28, 40 and 44 get -1. The other offsets listed,
        // including 684 and 692, are zeroed, and offsets 12 and 16 were set to 1 above.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140u, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 60u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 152u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 692u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 684u, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x003F60D8
    public static unsafe void sub_003F60D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003f60d8, ctx, ram)) return;
        // Opens a 64-byte frame saving registers 16 and 17 and the return address. The word at sp
        // holds a pointer that is needed again after a call.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // Loading -65536 sign-extends to all ones above bit 15, and OR-ing 65535 fills the low
        // half, so register 5 becomes -1 for the first indirect call.
        ctx->SetS32(5, -65536);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetU64(5, ctx->GetU64(5) | 65535ul);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // Register 16 gets a global base address. The object embedded at base+28 is called through
        // its table, first through offsets 16/20 and then through 24/28.
        ctx->SetS32(16, 5767168);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(16, ctx->GetS32(16) + 7456);
        ctx->SetS32(6, ctx->GetS32(16) + 28);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
        // The embedded object's address is saved at sp because register 6 is not preserved across
        // the call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
        uint b = ctx->GetU32(2);
        ctx->SetU64(31, 0x003f6114ul);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
        RuntimeDispatcher.CallIndirect(b, ctx, ram);
        // sub_003DDC48 receives the global base. Its result moves into register 16 so it outlives
        // the second indirect call.
        ctx->SetU64(31, 0x003f611cul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DDC48(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        uint c = ctx->GetU32(2);
        ctx->SetU64(31, 0x003f6138ul);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(c, ctx, ram);
        // A zero result sends the routine to sub_003BFB58, called with the result of sub_003BD250,
        // 116 and 0; otherwise the returned pointer is used directly. Either way, register 17
        // holds the object set up below.
        bool d = !(ctx->GetU64(16) == ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
        if (!d)
        {
            ctx->SetU64(31, 0x003f6148ul);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 116);
            ctx->SetU64(31, 0x003f6158ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        }
        // Stores a constant address at object+112, then calls sub_003BE258 with 4096 on the object
        // and again on object+24.
        ctx->SetS32(2, 5242880);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + 3928);
        ctx->SetS32(5, 4096);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 112u, ctx->GetU32(2));
        ctx->SetU64(31, 0x003f6178ul);
        ctx->SetS32(16, ctx->GetS32(17) + 24);
        sub_003BE258(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003f6184ul);
        ctx->SetS32(5, 4096);
        sub_003BE258(ctx, ram);
        // The three-word groups at +48 and +60 are each set to 0, 0, 1. Words at 72, 80, 84, 88,
        // 92 and 104 are zeroed, and 96 and 100 get -1.
        ctx->SetS32(3, ctx->GetS32(17) + 48);
        ctx->SetS32(4, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
        ctx->SetS32(2, ctx->GetS32(17) + 60);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48u, ctx->GetU32(0));
        ctx->SetS32(5, -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 60u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 72u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 80u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 84u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 92u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 88u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 104u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 100u, ctx->GetU32(5));
        // Register 31 is set before the last store, and that store still runs before sub_003BD250
        // is entered.
        ctx->SetU64(31, 0x003f61d0ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 96u, ctx->GetU32(5));
        // Each of the two sub_003BD250 results goes to sub_003BE2A0, first with the object and
        // then with object+24, matching the two sub_003BE258 calls above.
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003f61dcul);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BE2A0(ctx, ram);
        ctx->SetU64(31, 0x003f61e4ul);
        sub_003BD250(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003f61f0ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003BE2A0(ctx, ram);
        // Returns the object in register 2, and object+76 is zeroed last, after both sub_003BE2A0
        // calls.
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 76u, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
