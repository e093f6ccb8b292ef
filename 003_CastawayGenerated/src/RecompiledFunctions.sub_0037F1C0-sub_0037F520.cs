/*
 * Three routines work on a CpuContext register file and emulated RAM, using register 29 as the
 * stack pointer, register 31 as the return address, registers 4 to 7 as call arguments and
 * register 0 as a zero source. The first visits eleven fixed global word slots. For each non-zero
 * pointer it calls a function found through the object that pointer leads to, then clears the
 * slot. The second does the same for each entry of a pointer array held in an object, then passes
 * the array to sub_003AD7F8 and zeroes the object's array fields. The third calls one global
 * function pointer for each non-zero array entry and clears nothing; all three save the registers
 * from 16 upward that they change, plus register 31, and restore them before reporting the return
 * to RuntimeDispatcher.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// sub_0037F1C0 @ 0x0037F1C0
    /// </summary>
    public static unsafe void sub_0037F1C0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the method returns at once, before register 29 is moved, so
        // no frame is built and none needs unwinding.
        if (RuntimeDispatcher.CheckEntry(0x37F1C0, ctx, ram)) return;
        // Builds a 32-byte frame: register 16 is stored as a full 128-bit value at sp+16 and
        // register 31 at sp, and both are read back from those offsets at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(16));
        // Register 16 holds 0x4A0000, and adding the offset 0xFFFFE3C0 wraps in 32 bits to the
        // slot address 0x0049E3C0; each later block reloads this base before reading its own slot.
        ctx->SetS32(16, 0x4A0000);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xFFFFE3C0));
        // A zero slot skips both the call and the clearing store, so an empty slot is left as it
        // is.
        bool _b0 = ctx->GetU64(8) == ctx->GetU64(0);
        // Register 5 is set here on both paths, and only the taken path then adds 5024 to it.
        ctx->SetS32(5, 0x4E0000);
        if (!_b0)
        {
            // Register 3 gets the word at offset 8 of the pointed-to object; that second object
            // supplies a signed 16-bit adjustment at offset 16 and the call target at offset 20.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8U));
            ctx->SetS32(6, 0x4E0000);
            // Register 5 becomes 0x4E13A0 (0x4E0000 + 5024) and register 6 becomes 0x4E13D0
            // (0x4E0000 + 5072); these two arguments are the same in all eleven blocks, while
            // register 7 steps from 95 to 105.
            ctx->SetS32(5, ctx->GetS32(5) + 5024);
            // The halfword is sign-extended, so a stored 0xFFF8 becomes -8 and moves the slot
            // pointer back eight bytes when it is added below.
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16U));
            ctx->SetS32(6, ctx->GetS32(6) + 5072);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20U));
            ctx->SetS32(7, 95);
            var _t0 = ctx->GetU32(2);
            // Register 31 is loaded with the resume address 0x37F200 before the indirect call, and
            // each later block uses a value 56 higher.
            ctx->SetU64(31, 3666432UL);
            // The first argument is the slot pointer plus the signed adjustment, e.g. a pointer of
            // 0x00600000 with an adjustment of 8 gives 0x00600008.
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_t0, ctx, ram);
            // After the call returns, the slot is cleared by storing register 0, so a later run of
            // this method reads zero and skips it.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xFFFFE3C0, ctx->GetU32(0));
        }
        ctx->SetS32(16, 0x4A0000);
        // Across the eleven blocks the slots are read in the order 0x49E3C0, 0x49E3C4, 0x49E3C8,
        // 0x49E3CC, 0x49E3D0, 0x49E3D4, 0x49E3E8, 0x49E3E0, 0x49E3EC, 0x49E3F0, 0x49E3E4, so the
        // last five are not in address order.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xFFFFE3C4));
        bool _b1 = ctx->GetU64(8) == ctx->GetU64(0);
        ctx->SetS32(5, 0x4E0000);
        if (!_b1)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8U));
            ctx->SetS32(6, 0x4E0000);
            ctx->SetS32(5, ctx->GetS32(5) + 5024);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16U));
            ctx->SetS32(6, ctx->GetS32(6) + 5072);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20U));
            ctx->SetS32(7, 96);
            var _t1 = ctx->GetU32(2);
            ctx->SetU64(31, 3666488UL);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_t1, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xFFFFE3C4, ctx->GetU32(0));
        }
        ctx->SetS32(16, 0x4A0000);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xFFFFE3C8));
        bool _b2 = ctx->GetU64(8) == ctx->GetU64(0);
        ctx->SetS32(5, 0x4E0000);
        if (!_b2)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8U));
            ctx->SetS32(6, 0x4E0000);
            ctx->SetS32(5, ctx->GetS32(5) + 5024);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16U));
            ctx->SetS32(6, ctx->GetS32(6) + 5072);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20U));
            ctx->SetS32(7, 97);
            var _t2 = ctx->GetU32(2);
            ctx->SetU64(31, 3666544UL);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_t2, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xFFFFE3C8, ctx->GetU32(0));
        }
        ctx->SetS32(16, 0x4A0000);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xFFFFE3CC));
        bool _b3 = ctx->GetU64(8) == ctx->GetU64(0);
        ctx->SetS32(5, 0x4E0000);
        if (!_b3)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8U));
            ctx->SetS32(6, 0x4E0000);
            ctx->SetS32(5, ctx->GetS32(5) + 5024);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16U));
            ctx->SetS32(6, ctx->GetS32(6) + 5072);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20U));
            ctx->SetS32(7, 98);
            var _t3 = ctx->GetU32(2);
            ctx->SetU64(31, 3666600UL);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_t3, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xFFFFE3CC, ctx->GetU32(0));
        }
        ctx->SetS32(16, 0x4A0000);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xFFFFE3D0));
        bool _b4 = ctx->GetU64(8) == ctx->GetU64(0);
        ctx->SetS32(5, 0x4E0000);
        if (!_b4)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8U));
            ctx->SetS32(6, 0x4E0000);
            ctx->SetS32(5, ctx->GetS32(5) + 5024);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16U));
            ctx->SetS32(6, ctx->GetS32(6) + 5072);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20U));
            ctx->SetS32(7, 99);
            var _t4 = ctx->GetU32(2);
            ctx->SetU64(31, 3666656UL);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_t4, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xFFFFE3D0, ctx->GetU32(0));
        }
        ctx->SetS32(16, 0x4A0000);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xFFFFE3D4));
        bool _b5 = ctx->GetU64(8) == ctx->GetU64(0);
        ctx->SetS32(5, 0x4E0000);
        if (!_b5)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8U));
            ctx->SetS32(6, 0x4E0000);
            ctx->SetS32(5, ctx->GetS32(5) + 5024);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16U));
            ctx->SetS32(6, ctx->GetS32(6) + 5072);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20U));
            ctx->SetS32(7, 100);
            var _t5 = ctx->GetU32(2);
            ctx->SetU64(31, 3666712UL);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_t5, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xFFFFE3D4, ctx->GetU32(0));
        }
        ctx->SetS32(16, 0x4A0000);
        // This slot is paired with register 7 value 101 even though it sits above the slots
        // handled after it, so the register 7 value cannot be derived from the slot address.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xFFFFE3E8));
        bool _b6 = ctx->GetU64(8) == ctx->GetU64(0);
        ctx->SetS32(5, 0x4E0000);
        if (!_b6)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8U));
            ctx->SetS32(6, 0x4E0000);
            ctx->SetS32(5, ctx->GetS32(5) + 5024);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16U));
            ctx->SetS32(6, ctx->GetS32(6) + 5072);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20U));
            ctx->SetS32(7, 101);
            var _t6 = ctx->GetU32(2);
            ctx->SetU64(31, 3666768UL);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_t6, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xFFFFE3E8, ctx->GetU32(0));
        }
        ctx->SetS32(16, 0x4A0000);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xFFFFE3E0));
        bool _b7 = ctx->GetU64(8) == ctx->GetU64(0);
        ctx->SetS32(5, 0x4E0000);
        if (!_b7)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8U));
            ctx->SetS32(6, 0x4E0000);
            ctx->SetS32(5, ctx->GetS32(5) + 5024);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16U));
            ctx->SetS32(6, ctx->GetS32(6) + 5072);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20U));
            ctx->SetS32(7, 102);
            var _t7 = ctx->GetU32(2);
            ctx->SetU64(31, 3666824UL);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_t7, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xFFFFE3E0, ctx->GetU32(0));
        }
        ctx->SetS32(16, 0x4A0000);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xFFFFE3EC));
        bool _b8 = ctx->GetU64(8) == ctx->GetU64(0);
        ctx->SetS32(5, 0x4E0000);
        if (!_b8)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8U));
            ctx->SetS32(6, 0x4E0000);
            ctx->SetS32(5, ctx->GetS32(5) + 5024);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16U));
            ctx->SetS32(6, ctx->GetS32(6) + 5072);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20U));
            ctx->SetS32(7, 103);
            var _t8 = ctx->GetU32(2);
            ctx->SetU64(31, 3666880UL);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_t8, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xFFFFE3EC, ctx->GetU32(0));
        }
        ctx->SetS32(16, 0x4A0000);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xFFFFE3F0));
        bool _b9 = ctx->GetU64(8) == ctx->GetU64(0);
        ctx->SetS32(5, 0x4E0000);
        if (!_b9)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8U));
            ctx->SetS32(6, 0x4E0000);
            ctx->SetS32(5, ctx->GetS32(5) + 5024);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16U));
            ctx->SetS32(6, ctx->GetS32(6) + 5072);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20U));
            ctx->SetS32(7, 104);
            var _t9 = ctx->GetU32(2);
            ctx->SetU64(31, 3666936UL);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_t9, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xFFFFE3F0, ctx->GetU32(0));
        }
        ctx->SetS32(16, 0x4A0000);
        // This is the last slot, paired with 105; after it the frame is torn down whether or not
        // any call was made.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xFFFFE3E4));
        bool _b10 = ctx->GetU64(8) == ctx->GetU64(0);
        ctx->SetS32(5, 0x4E0000);
        if (!_b10)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8U));
            ctx->SetS32(6, 0x4E0000);
            ctx->SetS32(5, ctx->GetS32(5) + 5024);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16U));
            ctx->SetS32(6, ctx->GetS32(6) + 5072);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20U));
            ctx->SetS32(7, 105);
            var _t10 = ctx->GetU32(2);
            ctx->SetU64(31, 3666992UL);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_t10, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xFFFFE3E4, ctx->GetU32(0));
        }
        // Restores register 16, which every block above overwrote, and the return address from the
        // frame, then pops the 32 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // Reports the return to RuntimeDispatcher with the address restored from the frame.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0037F448 @ 0x0037F448
    /// </summary>
    public static unsafe void sub_0037F448(CpuContext* ctx, byte* ram)
    {
        // Same entry check as above, where a true result skips the frame setup and all the work.
        if (RuntimeDispatcher.CheckEntry(0x37F448, ctx, ram)) return;
        // The 96-byte frame holds registers 20 up to 16 as 128-bit values at offsets 16 to 80 and
        // register 31 at offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(16));
        // Register 16 keeps the object pointer passed in register 4 for the whole method, because
        // register 4 is reused as an argument for every call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3667056UL);
        // Register 17 is the loop index and starts at 0; it is set before sub_003ADC68 runs, and
        // that routine receives the object pointer still in register 4.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003ADC68(ctx, ram);
        // The count at object offset 44 is read as a signed word, so a count of zero or a negative
        // count such as -1 skips the loop and makes no indirect calls.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44U));
        bool _b0 = ctx->GetS64(2) <= 0L;
        // Registers 20 and 19 both hold 0x4E0000 across the calls, as bases for the arguments
        // 0x4E1428 (+5160) and 0x4E13D0 (+5072).
        ctx->SetS32(20, 0x4E0000);
        if (!_b0)
        {
            ctx->SetS32(19, 0x4E0000);
            // Register 2 holds the array base from object offset 36, and each entry is a 4-byte
            // word.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36U));
            while (true)
            {
                // Register 18 keeps the byte offset index*4, e.g. index 3 gives 12, so the same
                // entry can be found again after the call.
                ctx->SetS32(18, ((int)ctx->GetU32(17)) << 2);
                ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                // A zero entry skips the call and the clearing store.
                bool _b1 = ctx->GetU64(8) == ctx->GetU64(0);
                ctx->SetS32(5, ctx->GetS32(20) + 5160);
                if (!_b1)
                {
                    // As in the slot walk above, the entry's object at offset 8 supplies a signed
                    // halfword adjustment at 16 and the call target at 20; register 7 is fixed at
                    // 138 here.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8U));
                    ctx->SetS32(6, ctx->GetS32(19) + 5072);
                    ctx->SetS32(7, 138);
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16U));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20U));
                    var _t0 = ctx->GetU32(3);
                    ctx->SetU64(31, 3667128UL);
                    ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(_t0, ctx, ram);
                    // The array base is read again from offset 36 after the call, and the entry at
                    // that base plus register 18 is then zeroed.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36U));
                    ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                }
                // The count at offset 44 is reread on every pass, so the bound follows memory
                // after each call; the loop continues while the index is less than the count,
                // compared as signed values.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44U));
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(2) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36U));
            }
        }
        // After the loop the array pointer itself is checked, and when it is zero sub_003AD7F8 is
        // not called, but the three fields below are still cleared.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36U));
        bool _b2 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(2, 0x530000);
        if (!_b2)
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40U));
            // Register 4 gets the word at 0x00529918, which is 0x530000 plus the offset 0xFFFF9918
            // wrapped to 32 bits.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9918));
            ctx->SetU64(31, 3667188UL);
            // Register 6 is the value at offset 40 shifted left by two, which multiplies it by
            // four: a value of 10 becomes 40.
            ctx->SetS32(6, ((int)ctx->GetU32(6)) << 2);
            sub_003AD7F8(ctx, ram);
        }
        // Offsets 40, 36 and 44 are zeroed, so a second run of this method skips both the loop and
        // the sub_003AD7F8 call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44U, ctx->GetU32(0));
        // Restores registers 16 to 20 and 31 from the offsets they were saved to, then pops the
        // 96-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0037F520 @ 0x0037F520
    /// </summary>
    public static unsafe void sub_0037F520(CpuContext* ctx, byte* ram)
    {
        // Same entry check as the other two methods.
        if (RuntimeDispatcher.CheckEntry(0x37F520, ctx, ram)) return;
        // The 80-byte frame holds register 19 at 16, 18 at 32, 17 at 48, 16 at 64 and 31 at 0;
        // register 17 is stored before it is overwritten with the object pointer.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(17));
        // Register 17 keeps the object pointer from register 4 across all the calls.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3667268UL);
        // Register 16 is the loop index and starts at 0; it is set before sub_003ADC48 is called
        // with the object pointer still in register 4.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003ADC48(ctx, ram);
        // As in sub_0037F448, a count at offset 44 that is zero or negative skips the loop.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44U));
        bool _b0 = ctx->GetS64(2) <= 0L;
        // Register 19 holds 0x4A0000 and register 18 holds 0x4E0000, which gives the third
        // argument 0x4E1450 (0x4E0000 + 5200).
        ctx->SetS32(19, 0x4A0000);
        if (!_b0)
        {
            ctx->SetS32(18, 0x4E0000);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36U));
            while (true)
            {
                // The entry address is the base plus index*4, and the entry value goes straight
                // into register 5 as the second argument.
                ctx->SetS32(2, ((int)ctx->GetU32(16)) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                bool _b1 = ctx->GetU64(5) == ctx->GetU64(0);
                // The call target is the word at 0x0049F5AC, which is 0x4A0000 plus the offset
                // 0xFFFFF5AC wrapped to 32 bits; it is reread from memory on every pass, even when
                // the entry is zero.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0xFFFFF5AC));
                if (!_b1)
                {
                    // The first argument is the object itself, not the entry, and nothing is
                    // cleared afterward, so entries remain in place.
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    var _t0 = ctx->GetU32(2);
                    ctx->SetU64(31, 3667320UL);
                    ctx->SetS32(6, ctx->GetS32(18) + 5200);
                    RuntimeDispatcher.CallIndirect(_t0, ctx, ram);
                }
                // The count is reread and the index advanced as in sub_0037F448, and the loop
                // stops once the index is no longer less than the count.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44U));
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                // Register 3 gets the array base again for the next pass, reading whatever is at
                // offset 36 after the call.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36U));
            }
        }
        // Restores the saved registers and pops the 80-byte frame before reporting the return.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
