/*
 * Two routines that work on emulated registers and Ps2Memory. Each takes a structure base in
 * register 4 and releases the structure's contents in a fixed order. First comes a counted array,
 * unless its pointer refers to storage inside the structure, then two inline slots, then (in
 * sub_00363AE0 only) a list of 8-byte nodes. When bit 0 of register 5 is set, the structure itself
 * goes to sub_003AD7F8 with its byte size. Both keep registers 16 and up plus register 31 in a
 * frame carved from register 29 and restore them before RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 18 keeps the base of a 24-byte structure: offset 12 points to an array of 4-byte
    /// elements, offsets 16 and 20 are inline slots, and offset 0 heads the node list.
    /// </summary>
    public static unsafe void sub_00363AE0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the whole body, frame setup included, is skipped.
        if (RuntimeDispatcher.CheckEntry(0x00363AE0, ctx, ram)) return;

        // Prologue
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // The 112-byte frame holds 128-bit saves of registers 16–21 at offsets 96 down to 16 and
        // register 31 at offset 0, and the epilogue reads the same offsets back, so both sides
        // must change together.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        ctx->SetS32(19, ctx->GetS32(18) + 4);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        ctx->SetS32(2, ctx->GetS32(18) + 16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
        // The flag is true when the pointer at offset 12 equals base+16, the inline slots; the
        // block below runs only when it points elsewhere.
        bool bne = ctx->GetU64(17) == ctx->GetU64(2);
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        if (!bne) {
        if (!(ctx->GetU64(17) == ctx->GetU64(0))) {
        // The element count sits in the word 16 bytes before the array; a count of 3 at 0x1000
        // gives an end of 0x100C after the shift by 2.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294967280u));
        } else {
        // With a zero array pointer, sub_00363998 is called with 16 and a zero word is stored at
        // the address returned in register 2, then the walk and sub_003639D0 are skipped.
        ctx->SetU64(31, 0x00363B28u);
        ctx->SetS32(4, 16);
        sub_00363998(ctx, ram);
        int _block = 1;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
        if (_block != 0) goto L0;
        }
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
        ctx->SetS32(16, ctx->GetS32(17) + ctx->GetS32(2));
        bool bne_1 = ctx->GetU64(17) == ctx->GetU64(16);
        // Register 20 keeps the array minus 16, which is what sub_003639D0 receives after the
        // walk.
        ctx->SetS32(20, ctx->GetS32(17) + -16);
        if (!bne_1) {
        // Elements are visited last to first, and the exit test follows the element at the array
        // start, so a count of 1 handles exactly one element.
        ctx->SetS32(16, ctx->GetS32(16) + -4);
        while (true) {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // Zero elements are passed over; for others sub_00399D98 runs first and sub_00399DA8 gets
        // the reloaded element only when that returns zero.
        if (!(ctx->GetU64(4) == ctx->GetU64(0))) {
        ctx->SetU64(31, 0x00363B5Cu);
        sub_00399D98(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
        ctx->SetU64(31, 0x00363B6Cu);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        sub_00399DA8(ctx, ram);
        }
        }
        if (ctx->GetU64(17) == ctx->GetU64(16)) break;
        ctx->SetS32(16, ctx->GetS32(16) + -4);
        }
        }
        ctx->SetU64(31, 0x00363B7Cu);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_003639D0(ctx, ram);
        }
        L0:
        ctx->SetS32(17, ctx->GetS32(19) + 12);
        bool bne_2 = ctx->GetU64(17) == ctx->GetU64(0);
        // Only bit 0 of the incoming register 5 decides the final release of the structure.
        ctx->SetU64(20, (ulong)((ctx->GetU64(21) & 1UL)));
        if (!bne_2) {
        ctx->SetS32(16, ctx->GetS32(19) + 20);
        if (ctx->GetU64(17) == ctx->GetU64(16)) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        goto L1;
        }
        ctx->SetS32(16, ctx->GetS32(16) + -4);
        while (true) {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        if (!(ctx->GetU64(4) == ctx->GetU64(0))) {
        ctx->SetU64(31, 0x00363BACu);
        sub_00399D98(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
        ctx->SetU64(31, 0x00363BBCu);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        sub_00399DA8(ctx, ram);
        }
        }
        if (ctx->GetU64(17) == ctx->GetU64(16)) break;
        ctx->SetS32(16, ctx->GetS32(16) + -4);
        }
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        L1:
        bool bne_3 = ctx->GetU64(2) == ctx->GetU64(0);
        // 5439488 plus the wrapped offset 4294940952u addresses the word 26344 bytes below it;
        // that word is the first argument of sub_003AD7F8.
        ctx->SetS32(19, 5439488);
        if (!bne_3) {
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        while (true) {
        if (ctx->GetU64(16) == ctx->GetU64(0)) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        } else {
        // Word 0 of a node is released like an array element (sub_00399E48 only when sub_00399E38
        // returns zero); word 1, the next node, goes to register 17 before any call.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool beq = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        if (!beq) {
        ctx->SetU64(31, 0x00363BF4u);
        sub_00399E38(ctx, ram);
        bool bne_4 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294940952u));
        if (bne_4) goto L2;
        ctx->SetU64(31, 0x00363C04u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        sub_00399E48(ctx, ram);
        }
        // Both paths load the global word into register 4 after their own calls, since those calls
        // take their argument in register 4.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294940952u));
        L2:
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00363C14u);
        // The node address and size 8 go to sub_003AD7F8, then offset 0 takes the saved next
        // pointer; the loop ends once that head is zero.
        ctx->SetS32(6, 8);
        sub_003AD7F8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(17));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        }
        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        }
        }
        // With bit 0 set, the structure is passed with size 24 only after all its contents are
        // released.
        bool beq_1 = ctx->GetU64(20) == ctx->GetU64(0);
        ctx->SetS32(2, 5439488);
        if (!beq_1) {
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
        ctx->SetU64(31, 0x00363C3Cu);
        ctx->SetS32(6, 24);
        sub_003AD7F8(ctx, ram);
        }
        // Reloads the saved registers from the prologue offsets and pops the 112-byte frame before
        // control goes to the restored register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same order for a 28-byte structure: the array pointer is at offset 8, its inline storage
    /// begins at offset 12, elements are 8 bytes, and there is no list.
    /// </summary>
    public static unsafe void sub_00363C60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00363C60, ctx, ram)) return;

        // Prologue
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        ctx->SetS32(2, ctx->GetS32(18) + 12);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        // The flag is true when the array pointer equals base+12; the block runs only otherwise.
        bool bne = ctx->GetU64(17) == ctx->GetU64(2);
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        if (!bne) {
        if (!(ctx->GetU64(17) == ctx->GetU64(0))) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294967280u));
        } else {
        // With a zero array pointer, sub_003C0418 gets 16 and a zero word is stored at the
        // returned address, then control skips to the inline slots.
        ctx->SetU64(31, 0x00363CA0u);
        ctx->SetS32(4, 16);
        sub_003C0418(ctx, ram);
        int _block = 1;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
        if (_block != 0) goto L0;
        }
        // The shift by 3 turns the count into bytes; 2 elements at 0x2000 end at 0x2010, so
        // sub_003642D0 sees 0x2008 then 0x2000.
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 3));
        ctx->SetS32(16, ctx->GetS32(17) + ctx->GetS32(2));
        bool bne_1 = ctx->GetU64(17) == ctx->GetU64(16);
        // Register 19 keeps the array minus 16 for sub_003C0540.
        ctx->SetS32(19, ctx->GetS32(17) + -16);
        if (!bne_1) {
        ctx->SetS32(16, ctx->GetS32(16) + -8);
        while (true) {
        // Each element's address, not its contents, goes in register 4, with 2 in register 5.
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 0x00363CCCu);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003642D0(ctx, ram);
        if (ctx->GetU64(17) == ctx->GetU64(16)) break;
        ctx->SetS32(16, ctx->GetS32(16) + -8);
        }
        }
        ctx->SetU64(31, 0x00363CDCu);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_003C0540(ctx, ram);
        }
        L0:
        ctx->SetS32(17, ctx->GetS32(18) + 12);
        bool bne_2 = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetU64(19, (ulong)((ctx->GetU64(20) & 1UL)));
        if (!bne_2) {
        // After the decrement register 16 is base+20, and the do-while tests before stepping down,
        // so it handles the slots at offsets 20 and 12 and stops.
        ctx->SetS32(16, ctx->GetS32(18) + 28);
        bool bne_3 = ctx->GetU64(17) == ctx->GetU64(16);
        ctx->SetS32(16, ctx->GetS32(16) + -8);
        if (!bne_3) {
        bool bne_4;
        do {
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 0x00363D04u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003642D0(ctx, ram);
        bne_4 = !(ctx->GetU64(17) == ctx->GetU64(16));
        ctx->SetS32(16, ctx->GetS32(16) + -8);
        }
        while (bne_4);
        }
        }
        bool beq = ctx->GetU64(19) == ctx->GetU64(0);
        ctx->SetS32(2, 5439488);
        // With bit 0 of the original register 5 set, the structure goes to sub_003AD7F8 with size
        // 28 and the same global word as the other routine.
        if (!beq) {
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
        ctx->SetU64(31, 0x00363D28u);
        ctx->SetS32(6, 28);
        sub_003AD7F8(ctx, ram);
        }
        // Restores registers 16–20 and register 31, then frees the 96-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
