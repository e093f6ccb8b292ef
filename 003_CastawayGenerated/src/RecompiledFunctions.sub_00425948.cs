/*
 * Works on the object whose address arrives in register 4, and does nothing beyond setting up and
 * tearing down its stack frame when the object's word at offset 0x64 is zero. Otherwise, if the
 * word at 0x134 is nonzero, it first calls sub_004398B8 on address 0x596EB0 until that returns
 * zero. If the word at 0x16C is nonzero, it temporarily rewrites several fixed words, calls
 * helpers on the field at 0x10 and makes an indirect call through the object at 0x64. Four pointer
 * slots at 0x94, 0x98, 0x58 and 0x5C are then each handed, when nonzero, to an indirect call and
 * to sub_003BFF60, and cleared. It ends by zeroing 0x64 and storing 1 at 0x148; registers 16, 17
 * and 31 and the stack pointer are saved in a 48-byte frame and restored on both paths past the
 * entry check.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00425948(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry ends the method before the stack pointer or any register
        // changes, so nothing needs restoring on that path.
        if (RuntimeDispatcher.CheckEntry(0x00425948, ctx, ram)) return;
        // Register 29 is the stack pointer. The 48-byte frame holds the return address at offset
        // 0, register 17 at 0x10 and register 16 at 0x20, and the closing lines undo this in
        // reverse.
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + (int)(-48))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000010U), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000020U), ctx->GetVec(16));
        // Adding register 0, which the beq comment below treats as zero, copies the object address
        // from register 4 into register 17. This frees register 4 for call arguments, and register
        // 17 becomes the base for every field access that follows.
        ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x00000064U)));
        // The comparison is captured before register 16 is reloaded on the next line, so the
        // reload happens on both paths. When the field at 0x64 is zero, everything down to the
        // final restores is skipped.
        uint v0IsZero = (ctx->GetU32(2) == ctx->GetU32(0)) ? 1U : 0U; // beq v0,zero
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000020U)));
        if (v0IsZero == 0)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x00000134U)));
            // Both branches end with the word at 0x16C in register 2; only a nonzero word at 0x134
            // adds the polling loop first.
            if (ctx->GetU32(2) == ctx->GetU32(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x0000016CU)));
            }
            else
            {
                // 0x590000 + 0x6EB0 gives 0x596EB0, which is passed in register 4 on each call;
                // the loop repeats until sub_004398B8 leaves zero in register 2.
                ctx->SetS32(16, unchecked((int)0x00590000U));
                do
                {
                    // Register 31 is loaded with a fixed address before each call, and it is the
                    // register restored from the frame and passed to OnReturn at the end.
                    ctx->SetS32(31, unchecked((int)0x004259A0U));
                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + (int)0x00006EB0)));
                    sub_004398B8(ctx, ram);
                }
                while (ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x0000016CU)));
            }
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x00000094U)));
            }
            else
            {
                ctx->SetS32(31, unchecked((int)0x004259BCU));
                sub_004894F0(ctx, ram);
                ctx->SetS32(3, unchecked((int)0x10000000U));
                ctx->SetS32(4, unchecked((int)0x00010000U));
                // High and low halves combine by OR: 0x10000000 | 0xF520 gives 0x1000F520, and the
                // same pattern builds 0x1000F590, 0x1000B000, 0x1000E000, 0x1000B020, 0x1000B400
                // and 0x1000B420.
                ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) | 0x0000F520)));
                ctx->SetS32(7, unchecked((int)0x10000000U));
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000000U)));
                ctx->SetS32(7, unchecked((int)(ctx->GetS32(7) | 0x0000F590)));
                ctx->SetS32(6, unchecked((int)0x10000000U));
                ctx->SetS32(3, unchecked((int)0x10000000U));
                // The word saved from 0x1000F520 in register 8 is written to 0x1000F590 with bit
                // 16 set, so 0x1201 would become 0x11201. The unchanged saved word is written back
                // there after the four clears below.
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(8) | ctx->GetS32(4))));
                ctx->SetS32(6, unchecked((int)(ctx->GetS32(6) | 0x0000B000)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(4));
                ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) | 0x0000E000)));
                ctx->SetS32(4, unchecked((int)0x10000000U));
                ctx->SetS32(5, unchecked((int)0x10000000U));
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0x00000000U)));
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) | 0x0000B020)));
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000000U)));
                ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) | 0x0000B400)));
                // Zero is stored to 0x1000B000, 0x1000B020, 0x1000B400 and 0x1000B420 while the
                // bit-16 value is in place.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(0));
                ctx->SetS32(3, unchecked((int)0x10000000U));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
                ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) | 0x0000B420)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(8));
                // Register 2 still holds what sub_004894F0 returned, so sub_00489540 runs only
                // when that result is nonzero.
                bool skipRelease = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 16 now holds the address of the object's field at offset 0x10 and is
                // copied into register 4 as the argument for the next two calls.
                ctx->SetS32(16, unchecked((int)(ctx->GetS32(17) + (int)0x00000010)));
                if (!skipRelease)
                {
                    ctx->SetS32(31, unchecked((int)0x00425A34U));
                    sub_00489540(ctx, ram);
                }
                ctx->SetS32(31, unchecked((int)0x00425A3CU));
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + ctx->GetS32(0))));
                sub_0046CB98(ctx, ram);
                ctx->SetS32(31, unchecked((int)0x00425A44U));
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + ctx->GetS32(0))));
                sub_0046CB28(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x00000064U)));
                ctx->SetS32(16, unchecked((int)0x00590000U));
                ctx->SetS32(16, unchecked((int)(ctx->GetS32(16) + (int)0x00006EB0)));
                // Dispatch goes through the object stored at 0x64. The word at its offset 0x28
                // points to a table whose signed 16-bit entry at 0x48 is added to that object's
                // address to form the first argument, and whose word at 0x4C is the call target.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0x00000028U)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000048U)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x0000004CU)));
                ctx->SetS32(31, unchecked((int)0x00425A64U));
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(5) + ctx->GetS32(4))));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + ctx->GetS32(0))));
                ctx->SetS32(31, unchecked((int)0x00425A70U));
                // The indirect call's result moves into register 5 as the second argument to
                // sub_00439BB8, with 0x596EB0 as the first.
                ctx->SetU64(5, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                sub_00439BB8(ctx, ram);
                ctx->SetS32(31, unchecked((int)0x00425A78U));
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + ctx->GetS32(0))));
                sub_00439740(ctx, ram);
                // Both branches leave the word at 0x94 in register 2 for the first slot test
                // below.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x00000094U)));
            }
            bool slotIsEmpty = ctx->GetU64(2) == ctx->GetU64(0);
            // slotIsEmpty must be captured first, because register 2 is overwritten here on both
            // paths.
            ctx->SetS32(2, unchecked((int)0x004A0000U));
            if (!slotIsEmpty)
            {
                // 0x004A0000 + 0xFFFFFDB0 wraps to 0x0049FDB0, which is 0x250 bytes below
                // 0x4A0000. The object read there is dispatched like the one at 0x64, but with
                // table offsets 0x80 and 0x84.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0xFFFFFDB0U)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0x00000020U)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000080U)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000084U)));
                ctx->SetS32(31, unchecked((int)0x00425A9CU));
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(5) + ctx->GetS32(4))));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x00000094U)));
                ctx->SetS32(31, unchecked((int)0x00425AA8U));
                // The indirect call's result becomes register 4 and the slot's pointer becomes
                // register 5 for sub_003BFF60; the slot at 0x94 (148) is then zeroed.
                ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                sub_003BFF60(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 148u, ctx->GetU32(0));
            }
            // The same sequence repeats for the slots at 0x98 (152), 0x58 (88) and 0x5C (92), each
            // skipped when zero and cleared after use.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x00000098U)));
            slotIsEmpty = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)0x004A0000U));
            if (!slotIsEmpty)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0xFFFFFDB0U)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0x00000020U)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000080U)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000084U)));
                ctx->SetS32(31, unchecked((int)0x00425AD0U));
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(5) + ctx->GetS32(4))));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x00000098U)));
                ctx->SetS32(31, unchecked((int)0x00425ADCU));
                ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                sub_003BFF60(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 152u, ctx->GetU32(0));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x00000058U)));
            slotIsEmpty = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)0x004A0000U));
            if (!slotIsEmpty)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0xFFFFFDB0U)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0x00000020U)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000080U)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000084U)));
                ctx->SetS32(31, unchecked((int)0x00425B04U));
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(5) + ctx->GetS32(4))));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x00000058U)));
                ctx->SetS32(31, unchecked((int)0x00425B10U));
                ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                sub_003BFF60(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 88u, ctx->GetU32(0));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x0000005CU)));
            slotIsEmpty = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)0x004A0000U));
            if (!slotIsEmpty)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0xFFFFFDB0U)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0x00000020U)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000080U)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000084U)));
                ctx->SetS32(31, unchecked((int)0x00425B38U));
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(5) + ctx->GetS32(4))));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x0000005CU)));
                ctx->SetS32(31, unchecked((int)0x00425B44U));
                ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                sub_003BFF60(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 92u, ctx->GetU32(0));
            }
            // Clearing 0x64 makes a later call skip the whole body unless that word is set again;
            // the value 1 goes to offset 0x148 (328).
            ctx->SetS32(2, unchecked((int)0x00000001U));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 100u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 328u, ctx->GetU32(2));
            // Register 16 is reloaded from the frame here because the code above overwrote it.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000020U)));
        }
        // Restores register 17, the return address and the stack pointer saved at entry, then
        // hands the restored register 31 to OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000010U)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000000U)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + (int)0x00000030)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
