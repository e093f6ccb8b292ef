/*
 * Builds local data from the object in register 4 and passes it to two calls made through the
 * table the object's first word points to. It then calls sub_00248BE0 on a buffer 64 bytes into
 * the frame, with argument 2. A signed halfword fetched via sub_00215868 is converted to float and
 * scaled by a constant. Two integers from sub_00248DB8 and sub_00248DC0 become floats, offset by
 * words 52 and 56 of the record at object offset 1264, and are stored with a zero word for
 * sub_003DBDE0. The block at the stack pointer is then rearranged before the indirect calls.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00334B80(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // Returns at once when CheckEntry reports true, before the frame is allocated.
        if (global::Castaway.Core.RuntimeDispatcher.CheckEntry(3361664u, ctx, ram)) return;

        // --- sub_00334B80 ---
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        // sub_00215868 receives 1 as its second argument here.
        ctx->SetS32(5, (int)1u);
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        // Register 17 keeps the object pointer for the whole routine; register 0 acts as a zero
        // operand, so this is a copy.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // Float registers 20 to 22 are saved as raw bits at offsets 176, 168 and 160 because this
        // routine loads its own values into them, and they are restored on exit.
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetFpuBits(22));
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168u, ctx->GetFpuBits(21));
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(20));
        global::Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(31));
        ctx->SetS32(4, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 912u));
        ctx->SetU64(31, (ulong)3361716u);
        ctx->SetS32(4, ctx->GetS32(4) + 132);
        sub_00215868(ctx, ram);
        ctx->SetS32(3, (short)global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
        // Register 16 points at a buffer 64 bytes into the frame, just above the 64-byte block at
        // the stack pointer that later calls receive.
        ctx->SetS32(16, ctx->GetS32(29) + 64);
        ctx->SetS32(1, (int)1061748736u);
        // The two parts combine into one 32-bit pattern, moved raw into float register 0 and used
        // only as the multiplier for the converted halfword.
        ctx->SetU64(1, ctx->GetU64(1) | (ulong)4059u);
        ctx->SetFpuBits(0, (uint)ctx->GetU64(1));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetFpuBits(20, ctx->GetU32(3));
        // CvtSW turns the integer bits into a float; for example, a halfword of 3 becomes 3.0
        // before scaling.
        ctx->F[20] = global::Castaway.Core.Ps2Float.CvtSW((int)ctx->GetFpuBits(20));
        ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1264u));
        ctx->SetS32(5, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 912u));
        ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
        // Words 56 and 52 of the record at object offset 1264 are held in float registers 22 and
        // 21 and are used only after the next four calls.
        ctx->SetFpuBits(22, global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56u));
        ctx->F[20] = global::Castaway.Core.Ps2Float.Mul(ctx->F[20], ctx->F[0]);
        ctx->SetU64(31, (ulong)3361780u);
        ctx->SetFpuBits(21, global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52u));
        // Called with the buffer at stack offset 64 and the word at object offset 912.
        sub_00253ED0(ctx, ram);
        ctx->SetU64(31, (ulong)3361788u);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003DB680(ctx, ram);
        // The scaled float is passed in float register 12 to sub_003DB990, along with the block at
        // the stack pointer.
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        ctx->SetU64(31, (ulong)3361800u);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003DB990(ctx, ram);
        ctx->SetU64(31, (ulong)3361808u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00248DB8(ctx, ram);
        ctx->SetFpuBits(20, ctx->GetU32(2));
        ctx->F[20] = global::Castaway.Core.Ps2Float.CvtSW((int)ctx->GetFpuBits(20));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)3361832u);
        // The integer from sub_00248DB8 on the buffer becomes a float plus word 52; sub_00248DC0
        // below yields a second integer that becomes a float plus word 56.
        ctx->F[20] = global::Castaway.Core.Ps2Float.Add(ctx->F[20], ctx->F[21]);
        sub_00248DC0(ctx, ram);
        ctx->SetFpuBits(0, ctx->GetU32(2));
        ctx->F[0] = global::Castaway.Core.Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        // Offsets 80, 84 and 88 form a three-word group of the two floats and a zero word, passed
        // with the stack block to sub_003DBDE0.
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetU32(0));
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(20));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(29) + 80);
        ctx->F[0] = global::Castaway.Core.Ps2Float.Add(ctx->F[0], ctx->F[22]);
        ctx->SetU64(31, (ulong)3361872u);
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(0));
        sub_003DBDE0(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(29) + ctx->GetU64(0));
        // The counter is decremented before the test, so passes run with it at 2, 1, 0 and -1,
        // stopping after the fourth. Each pass swaps the first two words of one 16-byte row of the
        // block at the stack pointer.
        ctx->SetS32(3, (int)3u);
        do
        {
            ctx->SetFpuBits(1, global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + (int)-1);
            ctx->SetFpuBits(0, global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(1));
            global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(0));
            ctx->SetS32(2, ctx->GetS32(2) + 16);
        } while (ctx->GetS64(3) >= 0L);
        // Both indirect calls read the table the object's first word points to: a signed halfword
        // added to the object pointer, then a target word, at offsets 128/132 and then 80/84.
        ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(4, (short)global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 128u));
        ctx->SetS32(3, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 132u));
        // The target is captured before register 31 and register 4 are overwritten; the rearranged
        // stack block was placed in register 5 just above.
        uint tgt = ctx->GetU32(3);
        ctx->SetU64(31, (ulong)3361932u);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        global::Castaway.Core.RuntimeDispatcher.CallIndirect(tgt, ctx, ram);
        ctx->SetS32(2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(4, (short)global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 80u));
        ctx->SetS32(3, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 84u));
        uint tgt2 = ctx->GetU32(3);
        ctx->SetU64(31, (ulong)3361952u);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        global::Castaway.Core.RuntimeDispatcher.CallIndirect(tgt2, ctx, ram);
        // Register 18 still holds the buffer address at stack offset 64, set before the first
        // calls.
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)3361964u);
        ctx->SetS32(5, (int)2u);
        sub_00248BE0(ctx, ram);
        // Restores the saved general and float registers and releases the 192-byte frame before
        // returning through OnReturn.
        ctx->SetVec(16, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(17, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(18, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(31, global::Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetFpuBits(22, global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetFpuBits(21, global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 168u));
        ctx->SetFpuBits(20, global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        global::Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
