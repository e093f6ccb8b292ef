/*
 * Initializes a structure whose guest address arrives in register 4, working entirely through the
 * emulated CPU context and the flat guest RAM buffer. It clears the structure's fields and builds
 * five 16-byte records at offsets 0x28 through 0x68 from constant data. It then fills offsets 0x4
 * through 0x24 with pointers taken from nine global word slots, creating each slot's value on
 * first use. Next it sets the word at offset 0 to 1 and, gated on that word, makes a series of
 * helper calls with constant addresses near 0x004C7570 and 0x004C76E0. It ends with three more
 * calls and returns the structure's address in register 2.
 */
#pragma warning disable CS8981
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Inputs arrive in guest registers: register 4 holds the structure's address, and register 5
    /// holds a value used only by the sub_00142C80 call near the end. Registers 16 to 20 and 31 are
    /// saved in the frame on entry and reloaded before returning, so the caller sees them
    /// unchanged.
    /// </summary>
    public static void sub_0028FCB8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this entry address, the method returns at once, before
        // any frame is built and without calling OnReturn itself.
        if (RuntimeDispatcher.CheckEntry(0x0028FCB8u, ctx, ram)) return;
        // Reserves a 0xA0-byte frame on the guest stack held in register 29, the MIPS stack
        // pointer. The same amount is added back just before returning, and every frame offset
        // used below, from 0x10 to 0x9F, lies inside it.
        ctx->SetS32(29, ctx->GetS32(29) + -0xa0);
        ctx->SetS32(2, 0x004c0000);
        // Saves the full 128-bit contents of register 16 here, and registers 17 to 20 and the
        // 64-bit return address in register 31 in the stores that follow. All of these registers
        // are overwritten below, and the saved copies are read back at the end.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90, ctx->GetVec(16));
        ctx->SetS32(3, 0x004c0000);
        // Adding register 0, which always reads as zero, is a plain move. Register 16 now keeps
        // the structure's address for the whole function, and register 20 below keeps the second
        // argument the same way.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70, ctx->GetVec(18));
        // Registers 2 and 3 become 0x004C7CD0 and 0x004C7D38 by adding a low offset to an upper
        // half. They are stored at offsets 0x8C and 0x84 of the structure.
        ctx->SetS32(2, ctx->GetS32(2) + 0x7cd0);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetVec(20));
        ctx->SetS32(3, ctx->GetS32(3) + 0x7d38);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60, ctx->GetVec(19));
        // Register 4 points at offset 0xE8 of the structure, so the two zero stores made through
        // it further down clear offsets 0xF0 and 0xEC.
        ctx->SetS32(4, ctx->GetS32(16) + 0xe8);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetU64(31));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x8c, ctx->GetU32(2));
        // Register 18 keeps the address of an 8-byte scratch buffer at sp+0x20, which several of
        // the record steps below use as a source.
        ctx->SetS32(18, ctx->GetS32(29) + 0x20);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x84, ctx->GetU32(3));
        ctx->SetS32(2, 0x00290000);
        // Clears the word at offset 0 and a long list of other fields by storing register 0.
        // Offset 0 is set to 1 later, and every gated call near the end tests it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
        ctx->SetS32(3, 0x004c0000);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x4, ctx->GetU32(0));
        // Register 17 holds 0x00295008, which becomes the last word of the first record built
        // below. Each later record takes its own value from register 19.
        ctx->SetS32(17, ctx->GetS32(2) + 0x5008);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xc, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x10, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x14, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x18, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x30, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x28, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x40, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x38, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x50, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x48, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x60, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x58, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x70, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x68, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x78, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x80, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x88, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x90, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x94, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x98, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x9c, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xa0, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xe4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xe8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xf8, ctx->GetU32(0));
        // Copies 8 bytes from guest address 0x004C76B0 into the scratch buffer at sp+0x20. Each
        // LoadDoubleLeft/LoadDoubleRight pair addresses addr+7 and addr, so together they fetch a
        // whole doubleword at any alignment, and the Store pair writes it back the same way.
        ctx->SetS32(6, ctx->GetS32(3) + 0x76b0);
        Ps2Memory.LoadDoubleLeft(ctx, ram, (byte) 2, ctx->GetU32(6) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, (byte) 2, ctx->GetU32(6));
        Ps2Memory.StoreDoubleLeft(ctx, ram, (byte) 2, ctx->GetU32(29) + 0x27);
        Ps2Memory.StoreDoubleRight(ctx, ram, (byte) 2, ctx->GetU32(29) + 0x20);
        // Builds a 16-byte record in the frame at sp+0x10. It holds 8 data bytes at sp+0x10, the
        // structure's address at sp+0x18, and the value from register 17 at sp+0x1C.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x18, ctx->GetU32(16));
        // When the structure address is non-zero, the 8 data bytes are produced by sub_00463750.
        // When it is zero, that call is skipped and only the first data word is cleared.
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            // Register 4 is the data slot at sp+0x10 and register 5 the filled buffer at sp+0x20.
            // Register 6 is 8, matching the buffer's size.
            ctx->SetS32(4, ctx->GetS32(29) + 0x10);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            // Before every call, register 31 is loaded with the guest address that follows the
            // call site. This is why the caller's return address had to be saved at sp+0x40.
            ctx->SetU64(31, 0x0028fdacu);
            ctx->SetS32(6, 0x8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x1c, ctx->GetU32(17));
        }
        else
        {
            // On this path only the word at sp+0x10 is written; the word at sp+0x14 is left as it
            // was.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x1c, ctx->GetU32(17));
        }
        // Register 19 takes 0x00295080, the last word of the second record. Registers 2 and 3 are
        // set again here rather than carried across the branch above, which may have run a call.
        ctx->SetS32(2, 0x00290000);
        ctx->SetS32(3, 0x004c0000);
        ctx->SetS32(19, ctx->GetS32(2) + 0x5080);
        // Reads the finished 16-byte record back from sp+0x10 into registers 7 and 8. It is then
        // written to offsets 0x28 to 0x37 of the structure, the first of five records laid out at
        // 0x10-byte steps.
        Ps2Memory.LoadDoubleLeft(ctx, ram, (byte) 7, ctx->GetU32(29) + 0x17);
        Ps2Memory.LoadDoubleRight(ctx, ram, (byte) 7, ctx->GetU32(29) + 0x10);
        Ps2Memory.LoadDoubleLeft(ctx, ram, (byte) 8, ctx->GetU32(29) + 0x1f);
        Ps2Memory.LoadDoubleRight(ctx, ram, (byte) 8, ctx->GetU32(29) + 0x18);
        Ps2Memory.StoreDoubleLeft(ctx, ram, (byte) 7, ctx->GetU32(16) + 0x2f);
        Ps2Memory.StoreDoubleRight(ctx, ram, (byte) 7, ctx->GetU32(16) + 0x28);
        Ps2Memory.StoreDoubleLeft(ctx, ram, (byte) 8, ctx->GetU32(16) + 0x37);
        Ps2Memory.StoreDoubleRight(ctx, ram, (byte) 8, ctx->GetU32(16) + 0x30);
        // Register 5 now points at a second scratch buffer at sp+0x30, filled from 0x004C76B8. The
        // next branch passes it in place of sp+0x20.
        ctx->SetS32(5, ctx->GetS32(29) + 0x30);
        ctx->SetS32(4, ctx->GetS32(3) + 0x76b8);
        Ps2Memory.LoadDoubleLeft(ctx, ram, (byte) 7, ctx->GetU32(4) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, (byte) 7, ctx->GetU32(4));
        Ps2Memory.StoreDoubleLeft(ctx, ram, (byte) 7, ctx->GetU32(29) + 0x37);
        Ps2Memory.StoreDoubleRight(ctx, ram, (byte) 7, ctx->GetU32(29) + 0x30);
        // From here on, register 17 is reused as the address sp+0x10, the record's data slot. Its
        // earlier value has already been written into the first record.
        ctx->SetS32(17, ctx->GetS32(29) + 0x10);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x18, ctx->GetU32(16));
        // Built the same way as the first record: 8 bytes go into sp+0x10 when the structure
        // address is non-zero, the first word is cleared otherwise, and register 19 is stored at
        // sp+0x1C.
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0028fe18u);
            ctx->SetS32(6, 0x8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x1c, ctx->GetU32(19));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x1c, ctx->GetU32(19));
        }
        // Third round: register 19 becomes 0x002950F8, and the second record lands at offsets 0x38
        // to 0x47.
        ctx->SetS32(2, 0x00290000);
        ctx->SetS32(3, 0x004c0000);
        ctx->SetS32(19, ctx->GetS32(2) + 0x50f8);
        Ps2Memory.LoadDoubleLeft(ctx, ram, (byte) 5, ctx->GetU32(29) + 0x17);
        Ps2Memory.LoadDoubleRight(ctx, ram, (byte) 5, ctx->GetU32(29) + 0x10);
        Ps2Memory.LoadDoubleLeft(ctx, ram, (byte) 6, ctx->GetU32(29) + 0x1f);
        Ps2Memory.LoadDoubleRight(ctx, ram, (byte) 6, ctx->GetU32(29) + 0x18);
        Ps2Memory.StoreDoubleLeft(ctx, ram, (byte) 5, ctx->GetU32(16) + 0x3f);
        Ps2Memory.StoreDoubleRight(ctx, ram, (byte) 5, ctx->GetU32(16) + 0x38);
        Ps2Memory.StoreDoubleLeft(ctx, ram, (byte) 6, ctx->GetU32(16) + 0x47);
        Ps2Memory.StoreDoubleRight(ctx, ram, (byte) 6, ctx->GetU32(16) + 0x40);
        // Refills the scratch buffer at sp+0x20 with 8 bytes from 0x004C76C0 for the third record.
        ctx->SetS32(6, ctx->GetS32(3) + 0x76c0);
        Ps2Memory.LoadDoubleLeft(ctx, ram, (byte) 2, ctx->GetU32(6) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, (byte) 2, ctx->GetU32(6));
        Ps2Memory.StoreDoubleLeft(ctx, ram, (byte) 2, ctx->GetU32(29) + 0x27);
        Ps2Memory.StoreDoubleRight(ctx, ram, (byte) 2, ctx->GetU32(29) + 0x20);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x18, ctx->GetU32(16));
        // Same branch as before, except that register 5 is set back to the sp+0x20 buffer instead
        // of the sp+0x30 one.
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0028fe80u);
            ctx->SetS32(6, 0x8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x1c, ctx->GetU32(19));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x1c, ctx->GetU32(19));
        }
        // Fourth round: register 19 becomes 0x00295170, the third record goes to offsets 0x48 to
        // 0x57, and the buffer at sp+0x20 is refilled from 0x004C76C8.
        ctx->SetS32(2, 0x00290000);
        ctx->SetS32(3, 0x004c0000);
        ctx->SetS32(19, ctx->GetS32(2) + 0x5170);
        Ps2Memory.LoadDoubleLeft(ctx, ram, (byte) 7, ctx->GetU32(29) + 0x17);
        Ps2Memory.LoadDoubleRight(ctx, ram, (byte) 7, ctx->GetU32(29) + 0x10);
        Ps2Memory.LoadDoubleLeft(ctx, ram, (byte) 8, ctx->GetU32(29) + 0x1f);
        Ps2Memory.LoadDoubleRight(ctx, ram, (byte) 8, ctx->GetU32(29) + 0x18);
        Ps2Memory.StoreDoubleLeft(ctx, ram, (byte) 7, ctx->GetU32(16) + 0x4f);
        Ps2Memory.StoreDoubleRight(ctx, ram, (byte) 7, ctx->GetU32(16) + 0x48);
        Ps2Memory.StoreDoubleLeft(ctx, ram, (byte) 8, ctx->GetU32(16) + 0x57);
        Ps2Memory.StoreDoubleRight(ctx, ram, (byte) 8, ctx->GetU32(16) + 0x50);
        ctx->SetS32(2, ctx->GetS32(3) + 0x76c8);
        Ps2Memory.LoadDoubleLeft(ctx, ram, (byte) 6, ctx->GetU32(2) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, (byte) 6, ctx->GetU32(2));
        Ps2Memory.StoreDoubleLeft(ctx, ram, (byte) 6, ctx->GetU32(29) + 0x27);
        Ps2Memory.StoreDoubleRight(ctx, ram, (byte) 6, ctx->GetU32(29) + 0x20);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x18, ctx->GetU32(16));
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0028fee8u);
            ctx->SetS32(6, 0x8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x1c, ctx->GetU32(19));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x1c, ctx->GetU32(19));
        }
        // Fifth round: register 19 becomes 0x002951E8 and the fourth record goes to offsets 0x58
        // to 0x67. The buffer is refilled from 0x004C6E78, the only source outside the 0x004C76xx
        // run.
        ctx->SetS32(2, 0x00290000);
        ctx->SetS32(3, 0x004c0000);
        ctx->SetS32(19, ctx->GetS32(2) + 0x51e8);
        Ps2Memory.LoadDoubleLeft(ctx, ram, (byte) 4, ctx->GetU32(29) + 0x17);
        Ps2Memory.LoadDoubleRight(ctx, ram, (byte) 4, ctx->GetU32(29) + 0x10);
        Ps2Memory.LoadDoubleLeft(ctx, ram, (byte) 5, ctx->GetU32(29) + 0x1f);
        Ps2Memory.LoadDoubleRight(ctx, ram, (byte) 5, ctx->GetU32(29) + 0x18);
        Ps2Memory.StoreDoubleLeft(ctx, ram, (byte) 4, ctx->GetU32(16) + 0x5f);
        Ps2Memory.StoreDoubleRight(ctx, ram, (byte) 4, ctx->GetU32(16) + 0x58);
        Ps2Memory.StoreDoubleLeft(ctx, ram, (byte) 5, ctx->GetU32(16) + 0x67);
        Ps2Memory.StoreDoubleRight(ctx, ram, (byte) 5, ctx->GetU32(16) + 0x60);
        ctx->SetS32(5, ctx->GetS32(3) + 0x6e78);
        Ps2Memory.LoadDoubleLeft(ctx, ram, (byte) 8, ctx->GetU32(5) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, (byte) 8, ctx->GetU32(5));
        Ps2Memory.StoreDoubleLeft(ctx, ram, (byte) 8, ctx->GetU32(29) + 0x27);
        Ps2Memory.StoreDoubleRight(ctx, ram, (byte) 8, ctx->GetU32(29) + 0x20);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x18, ctx->GetU32(16));
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0028ff50u);
            ctx->SetS32(6, 0x8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x1c, ctx->GetU32(19));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x1c, ctx->GetU32(19));
        }
        // Stores the fifth record at offsets 0x68 to 0x77 and writes 0x004C76D0 to offset 0x7C.
        // That word is passed in register 7 to every sub_0027A1D0 call further down.
        ctx->SetS32(2, 0x004c0000);
        ctx->SetS32(17, 0x00490000);
        ctx->SetS32(2, ctx->GetS32(2) + 0x76d0);
        Ps2Memory.LoadDoubleLeft(ctx, ram, (byte) 6, ctx->GetU32(29) + 0x17);
        Ps2Memory.LoadDoubleRight(ctx, ram, (byte) 6, ctx->GetU32(29) + 0x10);
        Ps2Memory.LoadDoubleLeft(ctx, ram, (byte) 7, ctx->GetU32(29) + 0x1f);
        Ps2Memory.LoadDoubleRight(ctx, ram, (byte) 7, ctx->GetU32(29) + 0x18);
        Ps2Memory.StoreDoubleLeft(ctx, ram, (byte) 6, ctx->GetU32(16) + 0x6f);
        Ps2Memory.StoreDoubleRight(ctx, ram, (byte) 6, ctx->GetU32(16) + 0x68);
        Ps2Memory.StoreDoubleLeft(ctx, ram, (byte) 7, ctx->GetU32(16) + 0x77);
        Ps2Memory.StoreDoubleRight(ctx, ram, (byte) 7, ctx->GetU32(16) + 0x70);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x7c, ctx->GetU32(2));
        // Each of the nine steps that follow reads a global word at 0x00490000 plus an offset. If
        // the word is zero, sub_003C03B0 is called with a constant, its result goes to a second
        // helper, and that helper's register 2 result is stored back in the slot. The slot's value
        // is then copied into the structure, filling offsets 0x4 through 0x24 in order.
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x2930));
        // If slot 0x00492930 is already set, its value stays in register 3 and no call is made.
        // This first slot tests for non-zero while the later ones test for zero, but every step
        // ends in the same state.
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(17, 0x00490000);
        }
        else
        {
            // First slot empty: sub_003C03B0 is called with 0x10, and its register 2 result is
            // handed to sub_0027B220 as register 4.
            ctx->SetU64(31, 0x0028ffa4u);
            ctx->SetS32(4, 0x10);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x0028ffacu);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B220(ctx, ram);
            // The result of sub_0027B220 is stored in the slot and read back, so register 3 holds
            // the slot's value on both branches.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x2930, ctx->GetU32(2));
            ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x2930));
            ctx->SetS32(17, 0x00490000);
        }
        // Loads slot 0x00492934 into register 2 while register 3 still carries slot 0x00492930's
        // value, which is written to offset 0x4.
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x2934));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(3));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x0028ffccu);
            ctx->SetS32(4, 0x10);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x0028ffd4u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B500(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x2934, ctx->GetU32(2));
        }
        // Whether the slot was just filled or already set, it is read again so that register 3
        // holds its current value. Register 17 is then set back to 0x00490000 for the next slot.
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x2934));
        ctx->SetS32(17, 0x00490000);
        // Slot 0x00492938 feeds offset 0xC and is filled through sub_0027B8D8 when empty.
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x2938));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x0028fff4u);
            ctx->SetS32(4, 0x10);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x0028fffcu);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B8D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x2938, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x2938));
        ctx->SetS32(17, 0x00490000);
        // Slot 0x00492F40 feeds offset 0x10 and is filled through sub_00280568. It sits 0x600
        // above slot 0x00492940.
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x2f40));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xc, ctx->GetU32(3));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x0029001cu);
            ctx->SetS32(4, 0x10);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x00290024u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280568(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x2f40, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x2f40));
        ctx->SetS32(17, 0x00490000);
        // Slot 0x00492940 feeds offset 0x14 and is filled through sub_0027C2A8.
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x2940));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x10, ctx->GetU32(3));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x00290044u);
            ctx->SetS32(4, 0x10);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x0029004cu);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027C2A8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x2940, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x2940));
        ctx->SetS32(17, 0x00490000);
        // Slot 0x00492F44 feeds offset 0x18 and is filled through sub_00280950.
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x2f44));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x14, ctx->GetU32(3));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x0029006cu);
            ctx->SetS32(4, 0x10);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x00290074u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280950(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x2f44, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x2f44));
        ctx->SetS32(17, 0x00490000);
        // Slot 0x00492918 feeds offset 0x1C and is filled with 0x14 instead of 0x10. Offset 0x1C
        // gates every sub_0027A1D0 call below.
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x2918));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x18, ctx->GetU32(3));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x00290094u);
            ctx->SetS32(4, 0x14);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x0029009cu);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027A020(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x2918, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x2918));
        ctx->SetS32(17, 0x00490000);
        // Slot 0x0049291C feeds offset 0x20 and is filled using 0x20 and sub_00272B68.
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x291c));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x1c, ctx->GetU32(3));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x002900bcu);
            ctx->SetS32(4, 0x20);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x002900c4u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00272B68(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x291c, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x291c));
        ctx->SetS32(17, 0x00490000);
        // Slot 0x0049292C feeds offset 0x24 and is filled using 0x8C and sub_00273678. Its value
        // is stored after the flag below.
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x292c));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x20, ctx->GetU32(3));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x002900e4u);
            ctx->SetS32(4, 0x8c);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x002900ecu);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x292c, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x292c));
        // Sets the word at offset 0 to 1. Every later gated block reads that word, so the calls
        // below run only while it stays non-zero.
        ctx->SetS32(2, 0x00000001);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x24, ctx->GetU32(3));
        // sub_0047C480 receives offset 0xA4 of the structure, 0 and 0x40 in registers 4, 5 and 6.
        // Register 5 was zeroed by adding register 0 to itself.
        ctx->SetS32(4, ctx->GetS32(16) + 0xa4);
        ctx->SetU64(31, 0x00290110u);
        ctx->SetS32(6, 0x40);
        sub_0047C480(ctx, ram);
        ctx->SetS32(3, 0x004c0000);
        // Eleven gated calls follow, each passing a fixed address in register 5. The word at
        // offset 0 is re-read before each test, so a call that clears it skips the rest of this
        // run. The first five go to sub_0027B380 with the pointer from offset 0x4 and the first
        // record at offset 0x28, using 0x004C76E0, 0x004C76F0, 0x004C7708, 0x004C7718 and
        // 0x004C7728.
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(5, ctx->GetS32(3) + 0x76e0);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
            ctx->SetU64(31, 0x0029012cu);
            ctx->SetS32(6, ctx->GetS32(16) + 0x28);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 0x004c0000);
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(5, ctx->GetS32(2) + 0x76f0);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
            ctx->SetU64(31, 0x00290148u);
            ctx->SetS32(6, ctx->GetS32(16) + 0x28);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 0x004c0000);
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(5, ctx->GetS32(2) + 0x7708);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
            ctx->SetU64(31, 0x00290164u);
            ctx->SetS32(6, ctx->GetS32(16) + 0x28);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 0x004c0000);
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(5, ctx->GetS32(2) + 0x7718);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
            ctx->SetU64(31, 0x00290180u);
            ctx->SetS32(6, ctx->GetS32(16) + 0x28);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 0x004c0000);
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(5, ctx->GetS32(2) + 0x7728);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
            ctx->SetU64(31, 0x0029019cu);
            ctx->SetS32(6, ctx->GetS32(16) + 0x28);
            sub_0027B380(ctx, ram);
        }
        // The next four go to sub_0027B660 with the pointer from offset 0x8 and the second record
        // at offset 0x38. They pass 0x004C7738, 0x004C7740, 0x004C7750 and 0x004C7760.
        ctx->SetS32(2, 0x004c0000);
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(5, ctx->GetS32(2) + 0x7738);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x8));
            ctx->SetU64(31, 0x002901b8u);
            ctx->SetS32(6, ctx->GetS32(16) + 0x38);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 0x004c0000);
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(5, ctx->GetS32(2) + 0x7740);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x8));
            ctx->SetU64(31, 0x002901d4u);
            ctx->SetS32(6, ctx->GetS32(16) + 0x38);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 0x004c0000);
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(5, ctx->GetS32(2) + 0x7750);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x8));
            ctx->SetU64(31, 0x002901f0u);
            ctx->SetS32(6, ctx->GetS32(16) + 0x38);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 0x004c0000);
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(5, ctx->GetS32(2) + 0x7760);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x8));
            ctx->SetU64(31, 0x0029020cu);
            ctx->SetS32(6, ctx->GetS32(16) + 0x38);
            sub_0027B660(ctx, ram);
        }
        // The last two go to sub_0027BA38 with the pointer from offset 0xC and the third record at
        // offset 0x48, passing 0x004C7770 and 0x004C7780.
        ctx->SetS32(2, 0x004c0000);
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(5, ctx->GetS32(2) + 0x7770);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xc));
            ctx->SetU64(31, 0x00290228u);
            ctx->SetS32(6, ctx->GetS32(16) + 0x48);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 0x004c0000);
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(5, ctx->GetS32(2) + 0x7780);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xc));
            ctx->SetU64(31, 0x00290244u);
            ctx->SetS32(6, ctx->GetS32(16) + 0x48);
            sub_0027BA38(ctx, ram);
        }
        // sub_002912D0 runs on the structure with no gate.
        ctx->SetU64(31, 0x0029024cu);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002912D0(ctx, ram);
        // Sixteen gated sub_0027A1D0 calls follow, one for each 0x10-byte step from 0x004C7570 to
        // 0x004C7660 in register 5: (0x7660 - 0x7570) / 0x10 + 1 = 16. Each call runs only if
        // offset 0 is non-zero and the pointer at offset 0x1C, taken from slot 0x00492918, is also
        // non-zero; that pointer goes in register 4.
        ctx->SetS32(2, 0x004c0000);
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(5, ctx->GetS32(2) + 0x7570);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1c));
            ctx->SetS32(2, 0x004c0000);
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                // Register 6 is built in two steps: the upper half 0x9F93 is loaded, then the low
                // half 0xFF74 is OR-ed in, leaving 0x9F93FF74 in the low 32 bits for every call.
                ctx->SetS32(6, unchecked((int) 0x9f930000));
                // Register 7 carries the 0x004C76D0 address stored at offset 0x7C earlier, and
                // register 8 is cleared.
                ctx->SetS32(7, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x7c));
                ctx->SetU64(6, ctx->GetU64(6) | 0xff74u);
                ctx->SetU64(31, 0x0029027cu);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
                ctx->SetS32(2, 0x004c0000);
                // After a call, offset 0 is read again into register 3 so that the next block sees
                // any change. When the inner test skips the call, the earlier value is still
                // current, because nothing in this method writes to the structure in between.
                ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        else
        {
            // With offset 0 zero, this path still reloads registers 2 and 3, so the next block
            // starts from the same state as after a call.
            ctx->SetS32(2, 0x004c0000);
            ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        // Blocks alternate between this shape, which leaves register 3 alone after its call, and
        // the shape above. The block after each of these reads offset 0 again before testing it.
        ctx->SetS32(5, ctx->GetS32(2) + 0x7580);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1c));
            ctx->SetS32(2, 0x004c0000);
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(6, unchecked((int) 0x9f930000));
                ctx->SetS32(7, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x7c));
                ctx->SetU64(6, ctx->GetU64(6) | 0xff74u);
                ctx->SetU64(31, 0x002902acu);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        ctx->SetS32(2, 0x004c0000);
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(5, ctx->GetS32(2) + 0x7590);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1c));
            ctx->SetS32(2, 0x004c0000);
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(6, unchecked((int) 0x9f930000));
                ctx->SetS32(7, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x7c));
                ctx->SetU64(6, ctx->GetU64(6) | 0xff74u);
                ctx->SetU64(31, 0x002902dcu);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
                ctx->SetS32(2, 0x004c0000);
                ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        else
        {
            ctx->SetS32(2, 0x004c0000);
            ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        ctx->SetS32(5, ctx->GetS32(2) + 0x75a0);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1c));
            ctx->SetS32(2, 0x004c0000);
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(6, unchecked((int) 0x9f930000));
                ctx->SetS32(7, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x7c));
                ctx->SetU64(6, ctx->GetU64(6) | 0xff74u);
                ctx->SetU64(31, 0x0029030cu);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        ctx->SetS32(2, 0x004c0000);
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(5, ctx->GetS32(2) + 0x75b0);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1c));
            ctx->SetS32(2, 0x004c0000);
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(6, unchecked((int) 0x9f930000));
                ctx->SetS32(7, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x7c));
                ctx->SetU64(6, ctx->GetU64(6) | 0xff74u);
                ctx->SetU64(31, 0x0029033cu);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
                ctx->SetS32(2, 0x004c0000);
                ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        else
        {
            ctx->SetS32(2, 0x004c0000);
            ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        ctx->SetS32(5, ctx->GetS32(2) + 0x75c0);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1c));
            ctx->SetS32(2, 0x004c0000);
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(6, unchecked((int) 0x9f930000));
                ctx->SetS32(7, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x7c));
                ctx->SetU64(6, ctx->GetU64(6) | 0xff74u);
                ctx->SetU64(31, 0x0029036cu);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        ctx->SetS32(2, 0x004c0000);
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(5, ctx->GetS32(2) + 0x75d0);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1c));
            ctx->SetS32(2, 0x004c0000);
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(6, unchecked((int) 0x9f930000));
                ctx->SetS32(7, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x7c));
                ctx->SetU64(6, ctx->GetU64(6) | 0xff74u);
                ctx->SetU64(31, 0x0029039cu);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
                ctx->SetS32(2, 0x004c0000);
                ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        else
        {
            ctx->SetS32(2, 0x004c0000);
            ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        ctx->SetS32(5, ctx->GetS32(2) + 0x75e0);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1c));
            ctx->SetS32(2, 0x004c0000);
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(6, unchecked((int) 0x9f930000));
                ctx->SetS32(7, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x7c));
                ctx->SetU64(6, ctx->GetU64(6) | 0xff74u);
                ctx->SetU64(31, 0x002903ccu);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        ctx->SetS32(2, 0x004c0000);
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(5, ctx->GetS32(2) + 0x75f0);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1c));
            ctx->SetS32(2, 0x004c0000);
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(6, unchecked((int) 0x9f930000));
                ctx->SetS32(7, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x7c));
                ctx->SetU64(6, ctx->GetU64(6) | 0xff74u);
                ctx->SetU64(31, 0x002903fcu);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
                ctx->SetS32(2, 0x004c0000);
                ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        else
        {
            ctx->SetS32(2, 0x004c0000);
            ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        ctx->SetS32(5, ctx->GetS32(2) + 0x7600);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1c));
            ctx->SetS32(2, 0x004c0000);
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(6, unchecked((int) 0x9f930000));
                ctx->SetS32(7, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x7c));
                ctx->SetU64(6, ctx->GetU64(6) | 0xff74u);
                ctx->SetU64(31, 0x0029042cu);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        ctx->SetS32(2, 0x004c0000);
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(5, ctx->GetS32(2) + 0x7610);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1c));
            ctx->SetS32(2, 0x004c0000);
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(6, unchecked((int) 0x9f930000));
                ctx->SetS32(7, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x7c));
                ctx->SetU64(6, ctx->GetU64(6) | 0xff74u);
                ctx->SetU64(31, 0x0029045cu);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
                ctx->SetS32(2, 0x004c0000);
                ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        else
        {
            ctx->SetS32(2, 0x004c0000);
            ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        ctx->SetS32(5, ctx->GetS32(2) + 0x7620);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1c));
            ctx->SetS32(2, 0x004c0000);
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(6, unchecked((int) 0x9f930000));
                ctx->SetS32(7, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x7c));
                ctx->SetU64(6, ctx->GetU64(6) | 0xff74u);
                ctx->SetU64(31, 0x0029048cu);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        ctx->SetS32(2, 0x004c0000);
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(5, ctx->GetS32(2) + 0x7630);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1c));
            ctx->SetS32(2, 0x004c0000);
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(6, unchecked((int) 0x9f930000));
                ctx->SetS32(7, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x7c));
                ctx->SetU64(6, ctx->GetU64(6) | 0xff74u);
                ctx->SetU64(31, 0x002904bcu);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
                ctx->SetS32(2, 0x004c0000);
                ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        else
        {
            ctx->SetS32(2, 0x004c0000);
            ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        ctx->SetS32(5, ctx->GetS32(2) + 0x7640);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1c));
            ctx->SetS32(2, 0x004c0000);
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(6, unchecked((int) 0x9f930000));
                ctx->SetS32(7, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x7c));
                ctx->SetU64(6, ctx->GetU64(6) | 0xff74u);
                ctx->SetU64(31, 0x002904ecu);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        ctx->SetS32(2, 0x004c0000);
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(5, ctx->GetS32(2) + 0x7650);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1c));
            ctx->SetS32(2, 0x004c0000);
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(6, unchecked((int) 0x9f930000));
                ctx->SetS32(7, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x7c));
                ctx->SetU64(6, ctx->GetU64(6) | 0xff74u);
                ctx->SetU64(31, 0x0029051cu);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
                ctx->SetS32(2, 0x004c0000);
                ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        else
        {
            ctx->SetS32(2, 0x004c0000);
            ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        ctx->SetS32(5, ctx->GetS32(2) + 0x7660);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1c));
            // In the last block, register 2 takes 0x00510000, the base for the global read that
            // follows the gated calls.
            ctx->SetS32(2, 0x00510000);
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(6, unchecked((int) 0x9f930000));
                ctx->SetS32(7, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x7c));
                ctx->SetU64(6, ctx->GetU64(6) | 0xff74u);
                ctx->SetU64(31, 0x0029054cu);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        ctx->SetS32(2, 0x00510000);
        ctx->SetS32(5, 0x1d);
        ctx->SetU64(31, 0x0029055cu);
        // Reads the word at 0x00514F20 and passes it with 0x1D to sub_00277070.
        ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x4f20));
        sub_00277070(ctx, ram);
        // sub_00142C80 receives the second argument kept in register 20 and the address of offset
        // 0x88 of the structure.
        ctx->SetS32(5, ctx->GetS32(16) + 0x88);
        ctx->SetU64(31, 0x00290568u);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_00142C80(ctx, ram);
        ctx->SetU64(31, 0x00290570u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // sub_002907D8 runs last on the structure. Register 2 is then set to the structure's
        // address as the return value.
        sub_002907D8(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // Reloads registers 16 to 20 from the slots where they were saved. This must happen before
        // the stack adjustment below, after which those frame bytes are no longer reserved.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50));
        // The return address comes back from sp+0x40, where it was saved as 64 bits.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x40));
        // Releases the 0xA0-byte frame, returning register 29 to its entry value.
        ctx->SetS32(29, ctx->GetS32(29) + 0xa0);
        // Reports the return to the dispatcher with the restored register 31 value before the C#
        // method itself returns.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
