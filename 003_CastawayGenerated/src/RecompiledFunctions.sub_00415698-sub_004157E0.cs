/*
 * Two routines that work on a structure whose address arrives in register 4, with ctx as the
 * register file, ram as guest memory, register 29 as the stack pointer and register 31 as the link
 * value. sub_00415698 loops on sub_003DC7E0, passing it the structure's +0x780 member and a stack
 * slot at sp+8. When that call returns nonzero, it dispatches on the word left in the slot. Code 4
 * hands the structure to sub_004157E0. That routine brackets its work with two calls through the
 * table of the +0x88 member, may notify an object stored at +0x75C, then clears that pointer and a
 * flag bit before returning.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Waits for codes from sub_003DC7E0 and runs one handler for each code, with the structure
    /// held in register 17 throughout.
    /// </summary>
    public static void sub_00415698(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body is skipped before any register or stack change.
        if (RuntimeDispatcher.CheckEntry(0x415698, ctx, ram)) return;
        // Adding 0xFFFFFF80 subtracts 128, reserving a 0x80-byte frame; registers 16-21 and the
        // 64-bit link value are stored into it over the next lines.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0xFFFFFF80)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x60), ctx->GetVec(17));
        // Register 0 reads as zero, so adding it is a plain copy: register 17 keeps the incoming
        // structure address.
        ctx->SetU64(17, (ulong)((ulong)(ctx->GetU64(4)) + unchecked((ulong)(ctx->GetU64(0)))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x50), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x40), ctx->GetVec(19));
        // Registers 18, 19 and 20 hold the addresses of the members at +0x58, +0x40 and +0x780,
        // and register 21 holds the stack slot at sp+8 that sub_003DC7E0 is given.
        ctx->SetS32(18, (int)(ctx->GetS32(17) + 0x58));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x30), ctx->GetVec(20));
        ctx->SetS32(19, (int)(ctx->GetS32(17) + 0x40));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x20), ctx->GetVec(21));
        ctx->SetS32(20, (int)(ctx->GetS32(17) + 0x780));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x70), ctx->GetVec(16));
        ctx->SetS32(21, (int)(ctx->GetS32(29) + 8));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0x10), ctx->GetU64(31));
        // Control enters the wait loop first, so the dispatch below runs only after sub_003DC7E0
        // returns nonzero.
        if (1 != 0) goto L_00415804;
    // Dispatches on the code in register 3, read from sp+8. Each comparison reads register 2
    // before the following line changes it, so the codes are tested against 1, 0, 2 and 4 in turn.
    // Register 4 is set to the structure for the handlers.
    L_004156D0:
        ctx->SetS32(2, unchecked((int)1));
        bool equal_004156D4 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(17)) + unchecked((ulong)(ctx->GetU64(0)))));
        if (equal_004156D4) goto L_004156F8;
        bool zero_004156DC = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, unchecked((int)2));
        // Code 0 does nothing and goes back to waiting.
        if (zero_004156DC) goto L_00415804;
        bool equal_004156E4 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(2, unchecked((int)4));
        if (equal_004156E4) goto L_00415720;
        unchecked { if (ctx->GetU64(3) == ctx->GetU64(2)) { goto L_00415738; } }
        // For any other code, the address of the +0x40 member is kept at sp+0 for the closing call
        // further down.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(19));
        if (1 != 0) goto L_00415760;
    // Code 1 calls sub_00431CC8(structure, 1) and then sub_004154F0(structure).
    L_004156F8:
        ctx->SetU64(31, 4282116ul);
        ctx->SetS32(5, unchecked((int)1));
        RecompiledFunctions.sub_00431CC8(ctx, ram);
        ctx->SetU64(31, 4282124ul);
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(17)) + unchecked((ulong)(ctx->GetU64(0)))));
        RecompiledFunctions.sub_004154F0(ctx, ram);
        // Register 4 is loaded here, so the jump skips L_00415804 and goes straight to the rest of
        // the call setup.
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(20)) + unchecked((ulong)(ctx->GetU64(0)))));
        if (1 != 0) goto L_00415808;
    // Code 2 only calls sub_00431CC8(structure, 2).
    L_00415720:
        ctx->SetU64(31, 4282140ul);
        ctx->SetS32(5, unchecked((int)2));
        RecompiledFunctions.sub_00431CC8(ctx, ram);
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(20)) + unchecked((ulong)(ctx->GetU64(0)))));
        if (1 != 0) goto L_00415808;
    // Code 4 calls sub_00431CC8(structure, 4) and then sub_004157E0 on the same structure.
    L_00415738:
        ctx->SetU64(31, 4282156ul);
        ctx->SetS32(5, unchecked((int)4));
        RecompiledFunctions.sub_00431CC8(ctx, ram);
        ctx->SetU64(31, 4282164ul);
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(17)) + unchecked((ulong)(ctx->GetU64(0)))));
        RecompiledFunctions.sub_004157E0(ctx, ram);
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(20)) + unchecked((ulong)(ctx->GetU64(0)))));
        if (1 != 0) goto L_00415808;
    L_00415760:
        ctx->SetS32(5, unchecked((int)0xFFFF0000));
        ctx->SetU64(5, (ulong)(ctx->GetU64(5) | 0xFFFF));
        // Calls through the +0x40 member's table. The word at member+0 points to the table. The
        // table's signed 16-bit entry at +0x10 is added to the member address to form register 4,
        // and the word at +0x14 is the target, called with register 5 = -1.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x40))));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x10))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x14))));
        uint ptr_0041578C = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 4282200ul);
        ctx->SetS32(4, (int)(ctx->GetS32(19) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(ptr_0041578C, ctx, ram);
        // Keeps the code from sp+8 in register 16 and passes it, with the structure, to
        // sub_00415CC0.
        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0x8))));
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(17)) + unchecked((ulong)(ctx->GetU64(0)))));
        ctx->SetU64(31, 4282216ul);
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(16)) + unchecked((ulong)(ctx->GetU64(0)))));
        RecompiledFunctions.sub_00415CC0(ctx, ram);
        // Makes the same -1 table call on the +0x58 member and saves that member's address at sp+4
        // for its closing call.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0x4), ctx->GetU32(18));
        ctx->SetS32(5, unchecked((int)0xFFFF0000));
        ctx->SetU64(5, (ulong)(ctx->GetU64(5) | 0xFFFF));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x58))));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x10))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x14))));
        uint ptr_004157C8 = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 4282248ul);
        ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(ptr_004157C8, ctx, ram);
        ctx->SetU64(31, 4282256ul);
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(16)) + unchecked((ulong)(ctx->GetU64(0)))));
        // sub_003C0480 receives the code read earlier from sp+8.
        RecompiledFunctions.sub_003C0480(ctx, ram);
        // The closing calls run in reverse order: first the +0x58 member, then the +0x40 member
        // saved at sp+0. Each goes through table entry +0x18 (signed offset) and +0x1C (target),
        // and control then falls into the wait loop.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0x4))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0))));
        ctx->SetS32(5, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x18))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x1C))));
        uint ptr_004157F8 = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 4282280ul);
        ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(5)));
        RuntimeDispatcher.CallIndirect(ptr_004157F8, ctx, ram);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0x0))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0))));
        ctx->SetS32(5, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x18))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x1C))));
        uint ptr_00415814 = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 4282304ul);
        ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(5)));
        RuntimeDispatcher.CallIndirect(ptr_00415814, ctx, ram);
    // The wait loop calls sub_003DC7E0(structure+0x780, sp+8, 1).
    L_00415804:
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(20)) + unchecked((ulong)(ctx->GetU64(0)))));
    L_00415808:
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(21)) + unchecked((ulong)(ctx->GetU64(0)))));
        ctx->SetU64(31, 4282320ul);
        ctx->SetS32(6, unchecked((int)1));
        RecompiledFunctions.sub_003DC7E0(ctx, ram);
        // A nonzero result loads the code at sp+8 into register 3 and dispatches; a zero result
        // calls again with the same arguments. No path in this method returns, because every
        // branch comes back to L_00415808.
        bool notZero_0041581C = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0x8))));
        if (notZero_0041581C) goto L_004156D0;
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(20)) + unchecked((ulong)(ctx->GetU64(0)))));
        if (1 != 0) goto L_00415808;
    }

    /// <summary>
    /// Handles code 4 for the structure in register 4, using a 0x60-byte frame in which registers
    /// 16 and 17 and the link value are saved and later restored.
    /// </summary>
    public static void sub_004157E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4157E0, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0xFFFFFFA0)));
        // Register 5 becomes -1 (0xFFFF0000 sign-extended, then OR 0xFFFF), which is the argument
        // for the opening table call.
        ctx->SetS32(5, unchecked((int)0xFFFF0000));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x40), ctx->GetVec(17));
        ctx->SetU64(5, (ulong)(ctx->GetU64(5) | 0xFFFF));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x50), ctx->GetVec(16));
        ctx->SetU64(17, (ulong)((ulong)(ctx->GetU64(4)) + unchecked((ulong)(ctx->GetU64(0)))));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0x30), ctx->GetU64(31));
        // The opening call on the +0x88 member goes through table entry +0x10 (offset) and +0x14
        // (target); the member address is kept at sp+0 for the closing call.
        ctx->SetS32(6, unchecked((int)(ctx->GetS32(17) + 0x88)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x88))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(6));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x10))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x14))));
        uint ptr_004158D4 = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 4282392ul);
        ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(ptr_004158D4, ctx, ram);
        // Zero-extending, shifting left 32 and then arithmetic-shifting right 32 sign-extends the
        // word at +0x774, and the AND keeps only bit 0, which picks the branch.
        ctx->SetZ32(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x774)));
        ctx->SetU64(3, (ulong)(ctx->GetU64(3) << 32));
        ctx->SetS64(3, unchecked((long)(ctx->GetS64(3) >> 32)));
        ctx->SetU64(3, (ulong)(ctx->GetU64(3) & 0x1));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            // When the bit is clear, register 5 simply takes the pointer stored at +0x75C.
            ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x75C)))));
        }
        else
        {
            // When the bit is set and the pointer at +0x75C is null, control jumps past both
            // notifications to L_004158F0.
            ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x75C)))));
            bool zero_0041583C = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)4));
            if (zero_0041583C) goto L_004158F0;
            // Builds a record at sp+0x10 holding the word 0x1C, then the result of the table call
            // at +0x14, then a doubleword at +0x18 whose low byte is 4. After sign extension the
            // mask is 0xFFFFFFFF803FFFFF, which clears bits 22-30, and the OR with 0x400000 sets
            // bit 22, so that 9-bit field holds 1.
            ctx->SetS32(5, unchecked((int)0x803F0000));
            ctx->SetU64(5, (ulong)(ctx->GetU64(5) | 0xFFFF));
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 0x18), (byte)(ctx->GetU32(2)));
            ctx->SetS32(4, unchecked((int)0x400000));
            ctx->SetS32(3, unchecked((int)0x1C));
            ctx->SetU64(2, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0x18))));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0x10), ctx->GetU32(3));
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) & ctx->GetU64(5)));
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) | ctx->GetU64(4)));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0x18), ctx->GetU64(2));
            // For the object at +0x75C, the table pointer is at +0x28, and its entries are +0x48
            // (signed offset) and +0x4C (target).
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0x28))));
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x48))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x4C))));
            uint ptr_0041591C = (uint)ctx->GetU32(2);
            ctx->SetU64(31, 4282488ul);
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(ptr_0041591C, ctx, ram);
            // sub_0042FAB0 receives the address 0x596E90 (0x590000 + 0x6E90), the record at
            // sp+0x10, and the values 1 and 1.
            ctx->SetS32(4, unchecked((int)0x590000));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0x14), ctx->GetU32(2));
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 0x6E90)));
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(29) + 0x10)));
            ctx->SetS32(6, unchecked((int)1));
            ctx->SetU64(31, 4282516ul);
            ctx->SetS32(7, unchecked((int)1));
            RecompiledFunctions.sub_0042FAB0(ctx, ram);
            // Reloads +0x75C so that the shared test below sees its value after the call.
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x75C))));
        }
        // With a non-null pointer, the same +0x48/+0x4C table call is made, and its result goes to
        // sub_00438EF8 along with 0x596E90 and 1; register 16 carries 0x596E90 across the table
        // call.
        bool zero_004158B0 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(16, unchecked((int)0x590000));
        if (!zero_004158B0)
        {
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0x28))));
            ctx->SetS32(16, unchecked((int)(ctx->GetS32(16) + 0x6E90)));
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x48))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x4C))));
            uint ptr_004158F8 = (uint)ctx->GetU32(2);
            ctx->SetU64(31, 4282552ul);
            ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(ptr_004158F8, ctx, ram);
            ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(16)) + unchecked((ulong)(ctx->GetU64(0)))));
            ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(2)) + unchecked((ulong)(ctx->GetU64(0)))));
            ctx->SetU64(31, 4282568ul);
            ctx->SetS32(6, unchecked((int)1));
            RecompiledFunctions.sub_00438EF8(ctx, ram);
        }
    L_004158F0:
        ctx->SetU64(2, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(17) + 0x770))));
        ctx->SetS32(3, unchecked((int)0xBFFF0000));
        ctx->SetU64(3, (ulong)(ctx->GetU64(3) | 0xFFFF));
        ctx->SetU64(3, (ulong)(ctx->GetU64(3) << 2));
        ctx->SetU64(3, (ulong)(ctx->GetU64(3) | 0x3));
        ctx->SetS32(16, unchecked((int)0x500000));
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) & ctx->GetU64(3)));
        // Register 16 becomes 0x502110, which is passed to sub_00415210 together with the result
        // of sub_00482450.
        ctx->SetS32(16, unchecked((int)(ctx->GetS32(16) + 0x2110)));
        ctx->SetU64(31, 4282608ul);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(17) + 0x770), ctx->GetU64(2));
        RecompiledFunctions.sub_00482450(ctx, ram);
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(16)) + unchecked((ulong)(ctx->GetU64(0)))));
        ctx->SetU64(31, 4282620ul);
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(2)) + unchecked((ulong)(ctx->GetU64(0)))));
        RecompiledFunctions.sub_00415210(ctx, ram);
        // Clears the pointer at +0x75C, then makes the closing +0x18/+0x1C table call on the +0x88
        // member saved at sp+0.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0x75C), ctx->GetU32(0));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0))));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x18))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x1C))));
        uint ptr_00415960 = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 4282648ul);
        ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(ptr_00415960, ctx, ram);
        // Restores registers 16 and 17 and the link value, releases the 0x60 bytes, and returns to
        // the address in register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x50)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x40)));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0x30))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x60));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
