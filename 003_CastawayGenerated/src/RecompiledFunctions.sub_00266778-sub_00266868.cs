/*
 * Two routines that work on a guest CPU context and a flat RAM image through Ps2Memory; each saves
 * the registers it uses on a stack frame addressed by register 29 and hands control back with
 * RuntimeDispatcher.OnReturn. sub_00266778 walks five pointer slots, three at fixed offsets from
 * the address 0x514BB0 and two at offsets 276 and 296 from the object passed in register 4. For
 * each non-null slot it calls a function found through that pointer's table, and it zeroes every
 * slot afterwards. sub_00266868 sets up the object passed in register 4: it stores two fixed
 * addresses, zeroes many words, and runs sub_00261588 and sub_00261738 on sub-objects at fixed
 * offsets, including clearing the offsets 276 and 296 that sub_00266778 later tests. Both skip
 * their whole body when RuntimeDispatcher.CheckEntry returns true for their entry address.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    // Function at 0x00266778
    public static unsafe void sub_00266778(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for 0x266778 the method returns at once, so nothing below
        // runs, including the stack adjustment.
        if (RuntimeDispatcher.CheckEntry(0x266778u, ctx, ram)) return;
        // Reserves a 48-byte frame below register 29; the epilogue adds the same 48 back, so the
        // two must change together. The layout is the return address at sp+0 (8 bytes), with
        // 128-bit copies of registers 17 and 16 at sp+16 and sp+32.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, unchecked((int)0x510000));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        // Register 16 becomes 0x510000 + 0x4BB0 = 0x514BB0, the base for the slots at +100, +80
        // and +88 and for the flag at +140.
        ctx->SetS32(16, ctx->GetS32(2) + 19376); // 4BB0
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        // First slot. Every slot follows the same pattern: load a 32-bit pointer, call through it
        // only if it is non-zero, then write 0 back to the slot.
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 100))));
        // The test is taken before register 17 is set. Register 17 receives a copy of the incoming
        // register 4 (added to register 0, the zero register), because register 4 is overwritten
        // for each call while the fourth and fifth slots still need the original object.
        bool bne = ctx->GetU64(6) != ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        if (bne)
        {
            // The word at object+132 points to a record. The record's signed halfword at +8 is an
            // offset, and its word at +12 is the function address that is called.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 132))));
            // Register 5 is 3 for every one of the five calls.
            ctx->SetS32(5, 3);
            // The halfword is sign-extended, so a stored 0xFFF8 reads as -8, and the add below
            // then makes register 4 the object address minus 8.
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12))));
            uint t9 = ctx->GetU32(3);
            // Register 31 is set to a fixed address before each indirect call, and each call
            // replaces it. The incoming value was saved at sp+0 so the epilogue can reload it.
            ctx->SetU64(31, 0x2667B4UL);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            uint call_target = (uint)(t9);
            RuntimeDispatcher.CallIndirect(call_target, ctx, ram);
        }
        // Second slot, at 0x514BB0+80. The next slot is loaded before the previous one is cleared.
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 80))));
        bool beq = ctx->GetU64(6) == ctx->GetU64(0);
        // The slot at +100 is zeroed whether or not it held a pointer.
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 100), (uint)(((uint)0))); };
        if (!beq)
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 132))));
            ctx->SetS32(5, 3);
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12))));
            uint t9_1 = ctx->GetU32(3);
            ctx->SetU64(31, 0x2667D8UL);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            uint call_target_1 = (uint)(t9_1);
            RuntimeDispatcher.CallIndirect(call_target_1, ctx, ram);
        }
        // Third slot, at 0x514BB0+88, handled the same way.
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 88))));
        bool beq_1 = ctx->GetU64(6) == ctx->GetU64(0);
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 80), (uint)(((uint)0))); };
        if (!beq_1)
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 132))));
            ctx->SetS32(5, 3);
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12))));
            uint t9_2 = ctx->GetU32(3);
            ctx->SetU64(31, 0x2667FCUL);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            uint call_target_2 = (uint)(t9_2);
            RuntimeDispatcher.CallIndirect(call_target_2, ctx, ram);
        }
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 88), (uint)(((uint)0))); };
        // The fourth and fifth slots come from the object copied into register 17, at +276 and
        // +296, instead of from the fixed base.
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 276))));
        bool beq_2 = ctx->GetU64(6) == ctx->GetU64(0);
        // Here register 5 is set to 3 before the branch rather than inside it, so the value passed
        // to the call is the same.
        ctx->SetS32(5, 3);
        if (!beq_2)
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 132))));
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12))));
            uint t9_3 = ctx->GetU32(3);
            ctx->SetU64(31, 0x266820UL);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            uint call_target_3 = (uint)(t9_3);
            RuntimeDispatcher.CallIndirect(call_target_3, ctx, ram);
        }
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 296))));
        bool beq_3 = ctx->GetU64(6) == ctx->GetU64(0);
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 276), (uint)(((uint)0))); };
        if (!beq_3)
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 132))));
            ctx->SetS32(5, 3);
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12))));
            uint t9_4 = ctx->GetU32(3);
            ctx->SetU64(31, 0x266844UL);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            uint call_target_4 = (uint)(t9_4);
            RuntimeDispatcher.CallIndirect(call_target_4, ctx, ram);
        }
        ctx->SetU64(31, 0x26684CUL);
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 296), (uint)(((uint)0))); };
        // sub_002BF940 is called only after all five slots have been written to 0.
        sub_002BF940(ctx, ram); // 002BF940
        ctx->SetS32(3, 1);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        // Stores 1 at 0x514BB0+140 = 0x514C3C once the clearing and the call are done.
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 140), (uint)((((uint)ctx->GetS32(3))))); };
        // Registers 17 and 16 are reloaded from the same frame offsets they were saved at. Then
        // the return address is reloaded and the 48 bytes are released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function at 0x00266868
    public static unsafe void sub_00266868(CpuContext* ctx, byte* ram)
    {
        // Same early exit as above, keyed on 0x266868.
        if (RuntimeDispatcher.CheckEntry(0x266868u, ctx, ram)) return;
        // The 128-byte frame holds the return address at sp+0 and seven 128-bit saves, of
        // registers 22 down to 16, at sp+16 through sp+112, one every 16 bytes.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        // Register 6 is built in two steps: the upper half 0x4649 comes from this load, and an OR
        // with 20044 (0x4E4C) gives 0x46494E4C. It is set before sub_00271670 is called.
        ctx->SetS32(6, unchecked((int)0x46490000));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(16));
        ctx->SetU64(6, ctx->GetU64(6) | 20044);
        // Register 16 holds the incoming object address for the whole method, and every field
        // below is addressed from it.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(19));
        // Registers 17, 19, 20, 21 and 22 hold base+124, base+168, base+176, base+180 and
        // base+184. All of them are registers that the prologue saves and the epilogue restores.
        ctx->SetS32(17, ctx->GetS32(16) + 124);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(20));
        ctx->SetS32(19, ctx->GetS32(16) + 168);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(21));
        ctx->SetS32(20, ctx->GetS32(16) + 176);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(22));
        ctx->SetS32(21, ctx->GetS32(16) + 180);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetU64(31, 0x2668B0UL);
        ctx->SetS32(22, ctx->GetS32(16) + 184);
        // sub_00271670 runs with register 4 still holding the incoming object address, before any
        // field of it is written.
        sub_00271670(ctx, ram); // 00271670
        ctx->SetS32(2, unchecked((int)0x4C0000));
        ctx->SetS32(3, unchecked((int)0x4D0000));
        // 0x4C0000 - 3784 = 0x4BF138 and 0x4D0000 - 6512 = 0x4CE690. The first is stored at
        // base+24 and the second at base+124+144 = base+268.
        ctx->SetS32(2, ctx->GetS32(2) + -3784); // F138
        ctx->SetS32(3, ctx->GetS32(3) + -6512); // E690
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24), (uint)((((uint)ctx->GetS32(2))))); };
        ctx->SetS32(5, 1);
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 144), (uint)((((uint)ctx->GetS32(3))))); };
        ctx->SetS32(2, -1);
        // Zeroes base+124 and, through register 17, the words at base+128 to base+140 and base+152
        // to base+164.
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 124), (uint)(((uint)0))); };
        // Register 4 = base+168 for the first sub_00261588 call, which comes after the stores.
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), (uint)(((uint)0))); };
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 8), (uint)(((uint)0))); };
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 12), (uint)(((uint)0))); };
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 16), (uint)(((uint)0))); };
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 28), (uint)(((uint)0))); };
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 32), (uint)(((uint)0))); };
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 36), (uint)(((uint)0))); };
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 40), (uint)(((uint)0))); };
        // The words at base+144 and base+148 get 1 and -1 (0xFFFFFFFF) instead of zero.
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 20), (uint)((((uint)ctx->GetS32(5))))); };
        ctx->SetU64(31, 0x266904UL);
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 24), (uint)((((uint)ctx->GetS32(2))))); };
        // sub_00261588 runs five times, with register 4 = base+168, +172, +176, +180 and +184 in
        // turn. base+172 is computed from register 16 because no saved register holds it.
        sub_00261588(ctx, ram); // 00261588
        ctx->SetU64(31, 0x26690CUL);
        ctx->SetS32(4, ctx->GetS32(16) + 172);
        sub_00261588(ctx, ram); // 00261588
        ctx->SetU64(31, 0x266914UL);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_00261588(ctx, ram); // 00261588
        ctx->SetU64(31, 0x26691CUL);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        sub_00261588(ctx, ram); // 00261588
        ctx->SetU64(31, 0x266924UL);
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        sub_00261588(ctx, ram); // 00261588
        // The halfwords at base+214 and base+212 are written with register 0's low 16 bits, and
        // the words at base+188 through base+208 with 0.
        unchecked { Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(17) + 90), (ushort)((((ushort)ctx->GetS32(0))))); };
        ctx->SetS32(18, unchecked((int)0x4C0000));
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 64), (uint)(((uint)0))); };
        // 0xDFF0 as a signed 16-bit value is -8208, so register 18 = 0x4C0000 - 8208 = 0x4BDFF0.
        // It is kept in register 18 so register 5 can be reloaded from it before each call.
        ctx->SetS32(18, ctx->GetS32(18) + unchecked((short)0xDFF0)); // DFF0
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 68), (uint)(((uint)0))); };
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 72), (uint)(((uint)0))); };
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 76), (uint)(((uint)0))); };
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 80), (uint)(((uint)0))); };
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 84), (uint)(((uint)0))); };
        unchecked { Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(17) + 88), (ushort)((((ushort)ctx->GetS32(0))))); };
        // Six more words are zeroed, at base+216, 224, 232, 240, 248 and 256, written in pairs out
        // of address order.
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 224), (uint)(((uint)0))); };
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 216), (uint)(((uint)0))); };
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 240), (uint)(((uint)0))); };
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 232), (uint)(((uint)0))); };
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 256), (uint)(((uint)0))); };
        ctx->SetU64(31, 0x266970UL);
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 248), (uint)(((uint)0))); };
        // sub_00261738 runs four times, with register 4 = base+168, +176, +180 and +184, and
        // register 5 = 0x4BDFF0 each time. base+172 is not passed to it.
        sub_00261738(ctx, ram); // 00261738
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 0x26697CUL);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00261738(ctx, ram); // 00261738
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(31, 0x266988UL);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00261738(ctx, ram); // 00261738
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(31, 0x266994UL);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00261738(ctx, ram); // 00261738
        // Register 2 is set to the object address and is not changed again in this method, so it
        // exits with register 2 equal to its register 4 argument.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // Clears 17 words, base+272 through base+336 (68 bytes). Offsets 276 and 296 are the slots
        // that sub_00266778 tests and clears on its argument.
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 272), (uint)(((uint)0))); };
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 276), (uint)(((uint)0))); };
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 280), (uint)(((uint)0))); };
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 284), (uint)(((uint)0))); };
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 288), (uint)(((uint)0))); };
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 292), (uint)(((uint)0))); };
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 296), (uint)(((uint)0))); };
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 300), (uint)(((uint)0))); };
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 304), (uint)(((uint)0))); };
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 308), (uint)(((uint)0))); };
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 312), (uint)(((uint)0))); };
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 316), (uint)(((uint)0))); };
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 320), (uint)(((uint)0))); };
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 324), (uint)(((uint)0))); };
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 328), (uint)(((uint)0))); };
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 332), (uint)(((uint)0))); };
        unchecked { Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 336), (uint)(((uint)0))); };
        // The seven saved registers and the return address are reloaded from the offsets the
        // prologue used, and then the 128 bytes are added back.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
