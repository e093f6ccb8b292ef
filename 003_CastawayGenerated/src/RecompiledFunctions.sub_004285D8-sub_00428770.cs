/*
 * Two routines that work on guest CPU state and emulated memory through CpuContext and Ps2Memory.
 * Each one saves the registers it reuses in a stack frame and restores them before passing the
 * return address to RuntimeDispatcher.OnReturn. sub_004285D8 takes an object pointer, flips a flag
 * in it and takes two nodes from a list at one base address. It appends the second node to a queue
 * whose head and tail sit at 16196 and 16200 past another base, and does this while bit 16 of Cop0
 * register 12 is held clear. sub_00428770 may write a 16-byte record and call sub_004285D8, then
 * polls that same queue head and the word at 16204 until both are zero, using a float from an
 * indirect call to stop waiting early.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Expects an object pointer in register 4, kept in register 16. Register 29 is the stack
    /// pointer and register 31 the return address, as in the MIPS calling convention.
    /// </summary>
    public static void sub_004285D8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped, so no frame is
        // built and nothing below is touched.
        if (RuntimeDispatcher.CheckEntry(0x004285D8u, ctx, ram)) return;

        // Reserves an 80-byte frame: registers 16 to 19 go at offsets 64, 48, 32 and 16 as 128-bit
        // values and the return address at offset 0; the end of the routine undoes this.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(17));
        // Register 0 always reads as zero, so adding it is a plain move; here the object pointer
        // moves into register 16.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        // Field 152 acts as a toggle. Example: if it holds 0, it becomes 1 and field 36 gets the
        // word at base+21308 plus 1456; if it holds any nonzero value, it becomes 0 and field 36
        // gets that word unchanged. Field 40 is then set to 1456 either way.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 152)));
        bool b0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 5832704);
        if (!b0)
        {
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 152), (ctx->GetU32(0)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 21308)));
            goto L0;
        }
        ctx->SetS32(2, 1);
        ctx->SetS32(4, 5832704);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 152), (ctx->GetU32(2)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 21308)));
        ctx->SetS32(3, ctx->GetS32(3) + 1456);
        L0:
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 36), (ctx->GetU32(3)));
        ctx->SetS32(2, 1456);
        ctx->SetS32(17, 5832704);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 40), (ctx->GetU32(2)));
        // Registers 17, 18 and 19 hold base addresses for the rest of the routine: 17 for the node
        // list head at offset 28168, 19 and 18 for the queue head at 16196 and tail at 16200.
        ctx->SetS32(19, 4849664);
        ctx->SetS32(18, 4849664);
        ctx->SetS32(3, 65536);
        // Clears bit 16 of Cop0 register 12 and rereads it until the bit, masked by 65536 in
        // register 3, reads back as zero. The bit is set again only after the queue update, so the
        // node pops and the append happen with it cleared.
        L1:
        ctx->Cop0[12] &= 0xFFFE_FFFFu;
        ctx->SetS32(2, (int)((int)(ctx->Cop0[12])));
        ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto L1;

        // Pops a node. If the list head at base+28168 is nonzero, its first word becomes the new
        // head and the old head is the node. If the list is empty, sub_003DA970 is called with the
        // head's address in register 4, and its register 2 result is used as the node.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 28168)));
        bool b1 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(4, (ctx->GetS32(17) + 28168));
        if (!b1)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 28168), (ctx->GetU32(2)));
            goto L2;
        }
        // Register 31 gets the guest address to return to before each call, as a MIPS call would
        // set it.
        ctx->SetU64(31, 4359800ul);
        sub_003DA970(ctx, ram);
        ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
        L2:
        ctx->SetU64(2, (ctx->GetU64(3) + ctx->GetU64(0)));
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetS32(3, 9);
        ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4), (ctx->GetU32(3)));
        ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(16) + 112)));
        ctx->SetU64(31, 4359836ul);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(2) + 24), (ctx->GetU64(3)));
        sub_00428078(ctx, ram);
        // A second node is taken by the same rule from the list head at base+28168.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 28168)));
        bool b2 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(4, (ctx->GetS32(17) + 28168));
        if (!b2)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5))));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 28168), (ctx->GetU32(2)));
            goto L3;
        }
        ctx->SetU64(31, 4359868ul);
        sub_003DA970(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
        L3:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 16196)));
        ctx->SetS32(2, 9);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4), (ctx->GetU32(2)));
        ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(16) + 112)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5)), (ctx->GetU32(0)));
        bool b3 = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(5) + 24), (ctx->GetU64(3)));
        if (!b3)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 16200)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)), (ctx->GetU32(5)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 16200), (ctx->GetU32(5)));
            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(16) + 112)));
            goto L4;
        }
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 16196), (ctx->GetU32(5)));
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 16200), (ctx->GetU32(5)));
        ctx->SetU64(31, 4359940ul);
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_00427E40(ctx, ram);
        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(16) + 112)));
        L4:
        ctx->SetS64(2, (ctx->GetS64(2) + 1L));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(16) + 112), ctx->GetU64(2));
        // Sets bit 16 of Cop0 register 12 again, ending the span that began with the clearing
        // loop.
        ctx->Cop0[12] |= 65536;
        // If field 80 is nonzero, it is cleared and field 84 is passed to sub_003E2080 and then
        // sub_003E2090. sub_003E1F98 runs on the same value only when the first result is
        // signed-less than the second. Register 16 is reused for these results, so every path
        // reloads it from the frame.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 80)));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
            goto L5;
        }
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 84)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 80), (ctx->GetU32(0)));
        ctx->SetU64(31, 4359984ul);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_003E2080(ctx, ram);
        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(31, 4359996ul);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_003E2090(ctx, ram);
        ctx->SetU64(16, (ctx->GetS64(16) < ctx->GetS64(2) ? 1ul : 0ul));
        bool b4 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
        if (!b4)
        {
            ctx->SetU64(31, 4360016ul);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_003E1F98(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
        }
        L5:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        // Frees the 80-byte frame and hands the restored return address to the dispatcher.
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Works from fixed bases held in registers 16 to 18. It uses the first 16 bytes of its own
    /// frame as a buffer passed to the sub_003E20xx helpers.
    /// </summary>
    public static void sub_00428770(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00428770u, ctx, ram)) return;

        // Builds a 96-byte frame holding registers 16 to 18, the return address at offset 16 and
        // the raw bits of FPU register 20 at offset 80. The lowest 16 bytes stay free for the
        // buffer.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(16));
        ctx->SetS32(17, 5832704);
        // The offset 4294966704 makes the 32-bit address addition wrap, so this reads the word 592
        // bytes below the base in register 2. That word is the argument to sub_003E24E0.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294966704u)));
        ctx->SetS32(16, (ctx->GetS32(17) + 21584));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU64(31));
        ctx->SetU64(31, 4360092ul);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 80), (uint)((uint)(ctx->GetFpuBits(20))));
        sub_003E24E0(ctx, ram);
        // The record path runs only when sub_003E24E0 returns nonzero and the words at register 16
        // offsets 0 and 1580 are both nonzero; otherwise control goes straight to L0.
        bool b5 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 21584)));
        if (!b5)
        {
            bool b6 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4849664);
            if (b6) goto L0;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1580)));
            bool b7 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4849664);
            if (b7) goto L0;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1568)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1572)));
            // When the pointers at offsets 1568 and 1572 differ, four words (268435456, 0,
            // 285212672, 0) are written at the pointer in 1572. That pointer is then advanced by
            // 16, and sub_0041D198 is called with register 16.
            bool b8 = ctx->GetU64(2) == ctx->GetU64(3);
            ctx->SetS32(2, 268435456);
            if (!b8)
            {
                ctx->SetS32(5, 285212672);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)), (uint)((uint)(ctx->GetU32(2))));
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1572)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4u), (uint)((uint)(ctx->GetU32(0))));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1572)));
                ctx->SetS32(2, (ctx->GetS32(3) + 16));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1572), (ctx->GetU32(2)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 8u), (uint)((uint)(ctx->GetU32(5))));
                ctx->SetU64(31, 4360180ul);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 12u), (uint)((uint)(ctx->GetU32(0))));
                sub_0041D198(ctx, ram);
                ctx->SetS32(4, 5832704);
                ctx->SetU64(31, 4360192ul);
                ctx->SetS32(4, (ctx->GetS32(4) + 27984));
                // Calls sub_004285D8 with register 4 set to base+27984, so that routine's object
                // fields are relative to this address.
                sub_004285D8(ctx, ram);
                // Afterwards, bit 32 is set in the word at offset 512, and offset 1576 gets 16368,
                // 1580 gets 1, and words 556 and 568 are zeroed. Offsets 1568 and 1572 both become
                // 1879048192; while they stay equal, later calls skip the record write.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 512)));
                ctx->SetS32(5, 1879048192);
                ctx->SetS32(4, 1);
                ctx->SetS32(3, 16368);
                ctx->SetU64(2, ctx->GetU64(2) | 32u);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1576), (ctx->GetU32(3)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 512), (ctx->GetU32(2)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1580), (ctx->GetU32(4)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1568), (ctx->GetU32(5)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 556), (uint)((uint)(ctx->GetU32(0))));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 568), (uint)((uint)(ctx->GetU32(0))));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1572), (uint)((uint)(ctx->GetU32(5))));
            }
        }
        // Every path into L0 leaves the same base in register 2, which supplies the object pointer
        // read from offset 1656.
        ctx->SetS32(2, 4849664);
        L0:
        ctx->SetS32(5, 5767168);
        // Calls through a table. The object's first word points to a table whose signed 16-bit
        // value at offset 40 is added to the object pointer to form register 4, and whose word at
        // offset 44 is the target given to CallIndirect.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 1656)));
        ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6))));
        ctx->SetS32(5, (ctx->GetS32(5) + -19736));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 40)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 44)));
        uint t9k = (uint)ctx->GetU64(3);
        ctx->SetU64(31, 4360284ul);
        ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(t9k, ctx, ram);
        // The float result in FPU register 0 is kept in register 20 as the starting reading, which
        // is why register 20 was saved in the frame.
        ctx->SetFpuBits(20, (uint)((uint)(ctx->GetFpuBits(0))));
        ctx->SetU64(31, 4360296ul);
        // Register 4 points at the frame's first 16 bytes, the buffer handed to sub_003E20B0 here
        // and to sub_003E20B8 and sub_003E20E0 later.
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        sub_003E20B0(ctx, ram);
        ctx->SetS32(3, 4849664);
        // Register 16 now holds the base whose offset 16196 is the queue head that sub_004285D8
        // appends to. The wait starts by testing that head at L2.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 16196)));
        ctx->SetU64(16, (ctx->GetU64(3) + ctx->GetU64(0)));
        goto L2;
        L1:
        ctx->SetS32(5, (ctx->GetS32(17) + -19736));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 40)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 44)));
        uint t9k2 = (uint)ctx->GetU64(3);
        ctx->SetU64(31, 4360336ul);
        ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(t9k2, ctx, ram);
        ctx->SetS32(1, 1084227584);
        ctx->SetFpuBits(1, (uint)((uint)(ctx->GetU32(1))));
        ctx->F[1] = Ps2Float.Add(ctx->F[20], ctx->F[1]);
        // If the starting reading plus the constant is less than the new result, the wait gives
        // up: sub_003E20B8 gets the buffer and 2, and the routine returns. Otherwise sub_003E20E0
        // gets the buffer and 1, the head is reread and the loop tests again.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
        bool b9 = !ctx->Cop1Condition;
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        if (!b9)
        {
            ctx->SetU64(31, 4360376ul);
            ctx->SetS32(5, 2);
            sub_003E20B8(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
            goto L5;
        }
        ctx->SetU64(31, 4360392ul);
        ctx->SetS32(5, 1);
        sub_003E20E0(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 16196)));
        L2:
        bool b10 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 1656)));
        if (b10) goto L1;
        ctx->SetS32(2, 4849664);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 16204)));
        bool b11 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
        if (b11) goto L1;
        // Once both are zero, the word at base+16228 is set to 1. The routine then spins, with no
        // indirect call and no limit, until a read of the head and the following read of offset
        // 16204 are both zero.
        ctx->SetS32(2, 4849664);
        ctx->SetS32(3, 1);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 16228), (ctx->GetU32(3)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 16196)));
        if (ctx->GetU64(4) == ctx->GetU64(0)) goto L4;
        L3:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 16196)));
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto L3;
        L4:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 16204)));
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto L3;
        // Both the timeout path and this path finish by passing the buffer and 2 to sub_003E20B8
        // before the frame is restored.
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetU64(31, 4360492ul);
        ctx->SetS32(5, 2);
        sub_003E20B8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
        L5:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16)));
        // FPU register 20 gets back the bits saved at offset 80; then the 96-byte frame is
        // released and the return address goes to the dispatcher.
        ctx->SetFpuBits(20, (uint)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 80)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
