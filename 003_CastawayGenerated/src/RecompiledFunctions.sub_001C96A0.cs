/*
 * Walks a grid reached through the first argument and clears the bit of value 8 in the byte of
 * every cell the nested loops visit. It then sets a pair of words in each element reached from a
 * global object, and walks a linked list that sub_0034D128 builds at sp+16. For each list node it
 * picks an object by kind values, turns float bounds written by sub_0018D5A0 or sub_0018D730 into
 * cell ranges or points, and sets bit 8 again in interior cells. It also reads 16-bit values from
 * a second grid and uses them to find elements whose words are lowered to a signed 16-bit value
 * taken from the node. Guest state lives in CpuContext registers and the ram array under MIPS
 * conventions: register 29 is the stack pointer, 31 the return address, 4 to 7 carry arguments, 2
 * carries results and 0 reads as zero.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 carries the first argument, which is kept in register 21 for the whole body. The
    /// words it holds at +16, +20, +28 and +32 supply interior limits, a 16-bit grid and a byte
    /// grid.
    /// </summary>
    public static unsafe void sub_001C96A0(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry reports true for this entry address, the whole body is
        // skipped, and the frame setup and register saves below never happen.
        if (RuntimeDispatcher.CheckEntry(0x001C96A0, ctx, ram)) return;
        // Reserves a 304-byte frame. Offsets 144 to 303 hold saved registers, and the lower
        // offsets hold locals: the mask byte at 0, temporaries from 16 to 112, and the saved
        // pointer at 128.
        ctx->SetS32(29, ctx->GetS32(29) + -304);
        // The mask 247 has every bit set except the one of value 8, so an AND with it clears only
        // that bit; it is stored at sp+0 below.
        ctx->SetS32(2, 247);
        // Each callee-saved register stored here is reloaded from the same offset before
        // returning. Changing any offset needs the matching change in the restore block at the
        // end.
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 256), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 208), ctx->GetVec(21));
        // Adding register 0 to itself is how this code writes zero, and adding register 0 to
        // another register copies it. Register 18 starts at zero as the row index of the first
        // loop.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 160), ctx->GetVec(30));
        // Keeps the first argument in register 21, because register 4 is overwritten by every call
        // that follows.
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 288), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 272), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 240), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 192), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 176), ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetU32(29) + 144), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 224), ctx->GetVec(20));
        // Register 20 points at the byte grid: +4 holds the row count, +8 the column count and +12
        // a table of 32-bit row pointers.
        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 32u));
        // Puts the mask byte 247 at sp+0, where the loop reads it back through register 30.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)(ctx->GetU32(2)));
        // The address sp+16 is saved at sp+128 so the list setup after the loops can reload it
        // into register 5.
        ctx->SetS32(2, (int)((int)ctx->GetU32(29) + 16));
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 128), ctx->GetU32(2));
        ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
        // A row count of zero or less skips the clearing loops entirely.
        bool bcFlag0 = ctx->GetS64(23) <= 0L;
        // Register 30 equals the stack pointer here, so the byte read through it in the inner loop
        // is the mask at sp+0. Register 30 is reused as the list node pointer further down.
        ctx->SetU64(30, ctx->GetU64(29) + ctx->GetU64(0));
        if (!bcFlag0)
        {
        // Register 17 is the column index. It starts at zero and is reset after each row.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        bool bcFlag3;
        do
        {
        // A column count of zero or less leaves a row with no cells visited, but the row index
        // still advances.
        bool bcFlag1 = ctx->GetS64(19) <= 0L;
        // Register 22 is computed before the columns run and becomes the next row index once they
        // finish.
        ctx->SetS32(22, (int)(ctx->GetS32(18) + 1));
        if (!bcFlag1)
        {
        ctx->SetS32(4, (int)((int)ctx->GetU32(29) + 16));
        bool bcFlag2;
        do
        {
        // Calls sub_00248B20 with sp+16, the column, the row and zero. The object at sp+16 then
        // feeds the two helpers that locate the cell.
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001c9720);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00248B20(ctx, ram);
        // The column is incremented before the helpers run, so the loop test further down compares
        // the already advanced value against the count.
        ctx->SetS32(17, (int)(ctx->GetS32(17) + 1));
        ctx->SetU64(31, 0x001c972c);
        ctx->SetS32(4, (int)((int)ctx->GetU32(29) + 16));
        // The first helper result is held in register 16 while sub_00248DC0 returns the second.
        // The first selects a row pointer and the second is a byte offset within that row.
        sub_00248DB8(ctx, ram);
        ctx->SetS32(4, (int)((int)ctx->GetU32(29) + 16));
        ctx->SetU64(31, 0x001c9738);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00248DC0(ctx, ram);
        // The address is computed as row table + first*4, then the pointer found there + second.
        // For example, first 3 and second 7 read the pointer at table+12 and touch the byte 7 past
        // it.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
        ctx->SetS32(16, (int)((int)ctx->GetU32(16) << 2));
        ctx->SetZ32(6, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(30))));
        ctx->SetS32(4, (int)((int)ctx->GetU32(29) + 16));
        ctx->SetS32(16, (int)((int)ctx->GetS32(16) + ctx->GetS32(3)));
        ctx->SetS32(5, 2);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(3, (int)((int)ctx->GetS32(3) + ctx->GetS32(2)));
        ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(3))));
        // Clears bit 8 and keeps all others; for example, 0x2D becomes 0x25.
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(6));
        ctx->SetU64(31, 0x001c9768);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)(ctx->GetU32(2)));
        // sub_00248BE0 is called on sp+16 with 2 after each cell, before the next sub_00248B20
        // call rebuilds the object.
        sub_00248BE0(ctx, ram);
        // The loop repeats while the incremented column is below the column count held in register
        // 19.
        ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(19) ? 1u : 0u);
        bcFlag2 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(4, (int)((int)ctx->GetU32(29) + 16));
        } while (bcFlag2);
        }
        // The row index takes the next value saved in register 22, and the loop continues while it
        // is below the row count in register 23.
        ctx->SetU64(18, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(23) ? 1u : 0u);
        bcFlag3 = ctx->GetU64(2) != ctx->GetU64(0);
        // The column index is reset to zero so the next row starts from column zero.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        } while (bcFlag3);
        }
        // Register 17 is loaded with the global pointer at 4784128+9172. The same word is reloaded
        // before each later lookup, because calls overwrite register 17.
        ctx->SetS32(3, 4784128);
        ctx->SetS32(4, (int)((int)ctx->GetU32(29) + 32));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 9172u));
        ctx->SetU64(31, 0x001c9798);
        // Register 18 holds 4, the value written into an element's two words when sub_001BA7E8
        // returns zero.
        ctx->SetS32(18, 4);
        sub_001E5A58(ctx, ram);
        // A starting value is built at sp+48 from the word at global+8 and copied into sp+32,
        // which serves as the position word of the walk.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        ctx->SetU64(31, 0x001c97a4);
        ctx->SetS32(4, (int)((int)ctx->GetU32(29) + 48));
        sub_001E5630(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(3));
        // Each pass rebuilds an end value at sp+48 from global+4. The walk stops when the position
        // word at sp+32 equals it, so an empty range stops before any element is touched.
        while (true)
        {
        ctx->SetS32(4, (int)((int)ctx->GetU32(29) + 48));
        ctx->SetU64(31, 0x001c97f0);
        ctx->SetS32(5, (int)(ctx->GetS32(17) + 4));
        sub_001E5630(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        bool bcFlag4 = ctx->GetU64(3) != ctx->GetU64(2);
        // The value 5308416 is set in register 2 just before the break test, so register 2 still
        // holds it after the loop. The list setup adds 19760 to it.
        ctx->SetS32(2, 5308416);
        if (!bcFlag4)
        break;
        ctx->SetU64(31, 0x001c97b8);
        ctx->SetS32(4, (int)((int)ctx->GetU32(29) + 32));
        // sub_001E5688 on the position yields an address, and the word at its +4 is the element
        // pointer used below.
        sub_001E5688(ctx, ram);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        ctx->SetU64(31, 0x001c97c4);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001BA7E8(ctx, ram);
        // The result of sub_001BA7E8 picks both words: a zero result writes 4 to +0 and +4, and
        // any other result writes 0 to both.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(18));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(18));
        }
        else
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
        }
        ctx->SetU64(31, 0x001c97e4);
        ctx->SetS32(4, (int)((int)ctx->GetU32(29) + 32));
        // sub_001E5A68 is called on the position at sp+32 before the next comparison with the end
        // value.
        sub_001E5A68(ctx, ram);
        }
        // Register 5 gets back sp+16 from the slot at sp+128. It is passed as both the second and
        // the fourth argument, with 1 as the third.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
        // The base becomes 5308416+19760 = 5328176. The word at its +376 leads to another object
        // whose +4 word is the first argument.
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 19760));
        ctx->SetS32(6, 1);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 376u));
        ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        // The words at sp+16 and sp+20 are zeroed and the word at sp+24 is set to 1 before
        // sub_0034D128 runs.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
        ctx->SetU64(31, 0x001c9828);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8u, ctx->GetU32(6));
        sub_0034D128(ctx, ram);
        // Register 30 takes the list head from sp+16. In each node, +0 points at an object and +8
        // points at the next node.
        ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        // An empty list goes straight to the cleanup call.
        if (ctx->GetU64(30) != ctx->GetU64(0))
        {
        do
        {
        // The object's word at +912 is kept in register 16 as the argument to every kind and flag
        // query for this node.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30)));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 912u));
        ctx->SetU64(31, 0x001c9844);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00245700(ctx, ram);
        // Register 22 holds the sign-extended 16-bit value at +42 of sub_00245700's result. It is
        // the candidate written by every lowering step for this node.
        ctx->SetS32(22, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 42u));
        ctx->SetU64(31, 0x001c9850);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00245708(ctx, ram);
        // XOR with 14 yields zero only when sub_00245708 returned 14, which selects the
        // bounds-based path.
        ctx->SetU64(2, ctx->GetU64(2) ^ 14u);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        ctx->SetU64(31, 0x001c9864);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // A zero result from sub_002533B0 skips the node. Because continue in this do-while jumps
        // straight to the while test, register 30 must be advanced before it, as every skip path
        // does.
        sub_002533B0(ctx, ram);
        bool bcFlag5 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (bcFlag5)
        {
        ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 8u));
        continue;
        }
        // The words at sp+64 to sp+75 are zeroed. The Left/Right load and store pairs move eight
        // bytes with no alignment requirement, so the twelve zero bytes are copied to sp+44 and
        // then to sp+32.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 71u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 64u);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 51u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 44u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(2));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 51u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 44u);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 39u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 32u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(8));
        ctx->SetU64(31, 0x001c98b0);
        ctx->SetS32(5, (int)((int)ctx->GetU32(29) + 32));
        // sub_0018D5A0 receives the object in register 4 and sp+32. The floats read afterwards at
        // sp+32, 36, 44 and 48 are taken from that area.
        sub_0018D5A0(ctx, ram);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44u));
        // The outer range runs from the integer of sp+32 up to, but not including, the integer of
        // sp+44, each obtained through Ps2Float.CvtWS. For example, 2.0 and 5.0 give indices 2, 3
        // and 4.
        ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ref ctx->F[0]));
        ctx->SetS32(20, (int)ctx->GetFpuBits(2));
        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ref ctx->F[1]));
        ctx->SetS32(2, (int)ctx->GetFpuBits(0));
        ctx->SetU64(2, ctx->GetS64(20) < ctx->GetS64(2) ? 1u : 0u);
        // When the lower outer bound is not below the upper, the node is skipped without visiting
        // any cell.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 8u));
        continue;
        }
        // The float at sp+36, the inner lower bound, is loaded here for the first outer pass and
        // reloaded at the end of each pass.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
        bool bcFlag20;
        do
        {
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        // The inner range runs from the integer of sp+36 up to the integer of sp+48. An empty
        // inner range skips the cells but still advances the outer index.
        ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ref ctx->F[1]));
        ctx->SetS32(19, (int)ctx->GetFpuBits(2));
        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ref ctx->F[0]));
        ctx->SetS32(2, (int)ctx->GetFpuBits(1));
        ctx->SetU64(2, ctx->GetS64(19) < ctx->GetS64(2) ? 1u : 0u);
        bool bcFlag6 = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 23 saves the next outer index before calls overwrite register 20.
        ctx->SetS32(23, (int)(ctx->GetS32(20) + 1));
        if (bcFlag6)
        {
        ctx->SetS32(4, (int)((int)ctx->GetU32(29) + 64));
        while (true)
        {
        // Calls sub_00248B20 with sp+64, the inner index, the outer index and zero. The arguments
        // are in the same order as in the clearing loop, with the inner index second.
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001c9910);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00248B20(ctx, ram);
        // The signed bytes at sp+64 and sp+65 are tested against the limits at arg+16 and arg+20.
        // Register 2 ends at 0 only when 0 < byte < limit-1 holds for both; for example, with a
        // limit of 10, the values 1 to 8 pass and 0 or 9 give 1.
        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 64u));
        bool bcFlag7 = ctx->GetS64(3) <= 0L;
        ctx->SetS32(2, 1);
        if (!bcFlag7)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 16u));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1u : 0u);
        bool bcFlag8 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 65u));
        if (bcFlag8)
        {
        bool bcFlag9 = ctx->GetS64(3) <= 0L;
        ctx->SetS32(2, 1);
        if (!bcFlag9)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 20u));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1u : 0u);
        bool bcFlag10 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!bcFlag10)
        {
        ctx->SetS32(2, 1);
        }
        }
        }
        else
        {
        ctx->SetS32(2, 1);
        }
        }
        bool bcFlag11 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(4, (int)((int)ctx->GetU32(29) + 64));
        // For an interior cell, the byte is located as in the clearing loop, OR'd with 8 and
        // written back. This restores the bit the first loop cleared.
        if (!bcFlag11)
        {
        ctx->SetU64(31, 0x001c9960);
        // The grid pointer is read again from arg+32 because register 20 now holds the outer
        // index.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 32u));
        sub_00248DB8(ctx, ram);
        ctx->SetS32(4, (int)((int)ctx->GetU32(29) + 64));
        ctx->SetU64(31, 0x001c996c);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00248DC0(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        ctx->SetS32(16, (int)((int)ctx->GetU32(16) << 2));
        ctx->SetS32(4, (int)((int)ctx->GetU32(29) + 64));
        // The same cell address is computed a second time after fresh helper calls. Register 17
        // carries the updated byte between the read and the write.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 32u));
        ctx->SetS32(16, (int)((int)ctx->GetS32(16) + ctx->GetS32(5)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(3, (int)((int)ctx->GetS32(3) + ctx->GetS32(2)));
        ctx->SetZ32(17, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(3))));
        ctx->SetU64(31, 0x001c9994);
        ctx->SetU64(17, ctx->GetU64(17) | 8u);
        sub_00248DB8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001c99a0);
        ctx->SetS32(4, (int)((int)ctx->GetU32(29) + 64));
        sub_00248DC0(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
        ctx->SetS32(16, (int)((int)ctx->GetU32(16) << 2));
        ctx->SetS32(16, (int)((int)ctx->GetS32(16) + ctx->GetS32(4)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(3, (int)((int)ctx->GetS32(3) + ctx->GetS32(2)));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)(ctx->GetU32(17)));
        ctx->SetS32(4, (int)((int)ctx->GetU32(29) + 64));
        }
        // sub_00248BE0 is called on sp+64 with 2, then sub_00248B20 rebuilds sp+64 with the same
        // indices for the 16-bit lookup.
        ctx->SetU64(31, 0x001c99c4);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetS32(2, (int)((int)ctx->GetU32(29) + 64));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001c99e0);
        // Register 18 keeps sp+64 so each helper call below can reload register 4 from it.
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00248B20(ctx, ram);
        // The 16-bit grid at arg+28 is read only if its pointer is nonzero, the first helper
        // result lies in [0, word+8) and the second lies in [0, word+4). Any failed check leaves
        // register 3 at zero.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 28u));
        bool bcFlag12 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (bcFlag12)
        {
        ctx->SetU64(31, 0x001c99f4);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00248DB8(ctx, ram);
        bool bcFlag13 = ctx->GetS64(2) < 0L;
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (!bcFlag13)
        {
        ctx->SetU64(31, 0x001c9a04);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00248DB8(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 28u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(4) ? 1u : 0u);
        bool bcFlag14 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (bcFlag14)
        {
        ctx->SetU64(31, 0x001c9a20);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00248DC0(ctx, ram);
        bool bcFlag15 = ctx->GetS64(2) < 0L;
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (!bcFlag15)
        {
        ctx->SetU64(31, 0x001c9a30);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00248DC0(ctx, ram);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 28u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1u : 0u);
        bool bcFlag16 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (bcFlag16)
        {
        ctx->SetU64(31, 0x001c9a4c);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00248DB8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001c9a58);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00248DC0(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        // The row pointer is found at table + first*4 and the element at that pointer + second*2.
        // For example, first 2 and second 5 read the pointer at table+8 and the halfword 10 bytes
        // past it.
        ctx->SetS32(16, (int)((int)ctx->GetU32(16) << 2));
        ctx->SetS32(2, (int)((int)ctx->GetU32(2) << 1));
        ctx->SetS32(16, (int)((int)ctx->GetS32(16) + ctx->GetS32(4)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(3, (int)((int)ctx->GetS32(3) + ctx->GetS32(2)));
        ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3))));
        }
        }
        }
        }
        }
        // Only the low 16 bits are kept as the key, which is stored as a halfword at sp+80 after
        // sub_00248BE0 finishes with sp+64.
        ctx->SetU64(16, ctx->GetU64(3) & 65535u);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001c9a84);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetS32(2, 4784128);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 80u, (ushort)(ctx->GetU32(16)));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9172u));
        // The flag is (65530 < key) XOR 1, so keys up to 65530 are looked up. Keys 65531 to 65535
        // leave register 16 at zero.
        ctx->SetU64(3, ctx->GetU64(0) | 65530u);
        ctx->SetU64(2, ctx->GetU64(16) & 65535u);
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(2) ? 1u : 0u);
        ctx->SetU64(2, ctx->GetU64(2) ^ 1u);
        bool bcFlag17 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(4, (int)((int)ctx->GetU32(29) + 96));
        if (bcFlag17)
        {
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001c9ab4);
        ctx->SetS32(6, (int)((int)ctx->GetU32(29) + 80));
        // sub_001E5A98 gets sp+96, the global pointer and sp+80. Its word at sp+96 is compared
        // with an end value built at sp+112 from global+4, and when they differ the element is
        // taken from +4 of sub_001E5688's result.
        sub_001E5A98(ctx, ram);
        ctx->SetS32(5, (int)(ctx->GetS32(17) + 4));
        ctx->SetU64(31, 0x001c9ac0);
        ctx->SetS32(4, (int)((int)ctx->GetU32(29) + 112));
        sub_001E5630(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
        bool bcFlag18 = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        if (bcFlag18)
        {
        ctx->SetU64(31, 0x001c9ad8);
        ctx->SetS32(4, (int)((int)ctx->GetU32(29) + 96));
        sub_001E5688(ctx, ram);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        }
        }
        else
        {
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetU64(31, 0x001c9aec);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // When sub_001BA7E8 returns zero, the word at element+4 is replaced by register 22 only if
        // register 22 is smaller. For example, a stored 4 and a candidate 2 give 2, while a
        // candidate 7 leaves 4.
        sub_001BA7E8(ctx, ram);
        bool bcFlag19 = ctx->GetU64(2) != ctx->GetU64(0);
        // The inner upper bound at sp+48 is reloaded on both paths because the bound test below
        // converts register F0.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        if (!bcFlag19)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetU64(2, ctx->GetS64(22) < ctx->GetS64(2) ? 1u : 0u);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(22));
        }
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        }
        // The inner index advances, and the loop continues while it is below the integer of sp+48.
        ctx->SetS32(19, (int)(ctx->GetS32(19) + 1));
        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ref ctx->F[0]));
        ctx->SetS32(2, (int)ctx->GetFpuBits(1));
        ctx->SetU64(2, ctx->GetS64(19) < ctx->GetS64(2) ? 1u : 0u);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        break;
        ctx->SetS32(4, (int)((int)ctx->GetU32(29) + 64));
        }
        }
        // The outer index takes the value saved in register 23, and the test uses the integer of
        // sp+44. F1 is reloaded with sp+36 so the next inner range starts from the same lower
        // bound.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44u));
        ctx->SetU64(20, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ref ctx->F[0]));
        ctx->SetS32(2, (int)ctx->GetFpuBits(1));
        ctx->SetU64(2, ctx->GetS64(20) < ctx->GetS64(2) ? 1u : 0u);
        bcFlag20 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
        } while (bcFlag20);
        // Advances to the next node once every row of the bounds has been handled.
        ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 8u));
        continue;
        }
        ctx->SetU64(31, 0x001c9b4c);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00245708(ctx, ram);
        // Kind 5 bypasses the checks below and goes straight to the point-based processing with
        // register 4 still holding the object.
        ctx->SetU64(2, ctx->GetU64(2) ^ 5u);
        bool bcFlag21 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (bcFlag21)
        {
        ctx->SetU64(31, 0x001c9b60);
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00245708(ctx, ram);
        // Register 18 holds 8. It serves as the kind to compare against and, if no check clears
        // it, as the nonzero value that lets the node proceed.
        ctx->SetS32(18, 8);
        if (ctx->GetU64(2) == ctx->GetU64(18))
        {
        ctx->SetU64(31, 0x001c9b74);
        // The word at object+236 is passed to sub_0019ECD0. The first word of its result points at
        // a table, where the signed halfword at +112 adjusts the object pointer and the word at
        // +116 is the call target.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 236u));
        sub_0019ECD0(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(5, 15);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u));
        uint callTarget0 = ctx->GetU32(6);
        ctx->SetU64(31, 0x001c9b8c);
        ctx->SetS32(4, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(callTarget0, ctx, ram);
        // Shifting left by 16 keeps only the low 16 bits of the call result. Register 17 becomes 1
        // only when those bits are all zero.
        ctx->SetS32(2, (int)((int)ctx->GetU32(2) << 16));
        ctx->SetU64(17, ctx->GetU64(2) < 1u ? 1u : 0u);
        }
        bool bcFlag22 = ctx->GetU64(17) != ctx->GetU64(0);
        // Register 17 is cleared after its value is captured in the flag, so the second check
        // starts from zero.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        if (!bcFlag22)
        {
        ctx->SetU64(31, 0x001c9ba4);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00245708(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(18))
        {
        ctx->SetU64(31, 0x001c9bb4);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // The second check applies to kind 8 with sub_002456C8 returning 2. It makes the same
        // indirect call with 15 and sets register 17 to 1 only when the low 16 bits are nonzero.
        sub_002456C8(ctx, ram);
        ctx->SetS32(3, 2);
        if (ctx->GetU64(2) == ctx->GetU64(3))
        {
        ctx->SetU64(31, 0x001c9bc8);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 236u));
        sub_0019ECD0(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(5, 15);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u));
        uint callTarget1 = ctx->GetU32(6);
        ctx->SetU64(31, 0x001c9be0);
        ctx->SetS32(4, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(callTarget1, ctx, ram);
        ctx->SetS32(2, (int)((int)ctx->GetU32(2) << 16));
        ctx->SetU64(17, ctx->GetU64(0) < ctx->GetU64(2) ? 1u : 0u);
        }
        }
        // A nonzero register 17 skips the third check, leaving register 18 at 8 so the node
        // continues below.
        bool bcFlag23 = ctx->GetU64(17) != ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (!bcFlag23)
        {
        ctx->SetU64(31, 0x001c9bf8);
        // The third check clears register 18 and sets it to the sub_002456C8 result of 1 only when
        // the kind is 8 and the indirect call's low 16 bits are nonzero.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00245708(ctx, ram);
        ctx->SetS32(3, 8);
        if (ctx->GetU64(2) == ctx->GetU64(3))
        {
        ctx->SetU64(31, 0x001c9c0c);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002456C8(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, 1);
        if (ctx->GetU64(17) == ctx->GetU64(2))
        {
        ctx->SetU64(31, 0x001c9c24);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 236u));
        sub_0019ECD0(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(5, 15);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u));
        uint callTarget2 = ctx->GetU32(6);
        ctx->SetU64(31, 0x001c9c3c);
        ctx->SetS32(4, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(callTarget2, ctx, ram);
        ctx->SetS32(2, (int)((int)ctx->GetU32(2) << 16));
        if (ctx->GetU64(2) != 0ul)
        ctx->SetU64(18, ctx->GetU64(17));
        }
        }
        // A zero register 18 means the node goes no further, and the list moves on.
        if (ctx->GetU64(18) == ctx->GetU64(0))
        {
        ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 8u));
        continue;
        }
        }
        }
        }
        ctx->SetU64(31, 0x001c9c54);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // A zero result from sub_002533B0 falls through to the node advance at the bottom without
        // any lookup.
        sub_002533B0(ctx, ram);
        bool bcFlag24 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, (int)((int)ctx->GetU32(29) + 64));
        if (bcFlag24)
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(0));
        // Register 18 must copy sp+64 from register 2 before the Left/Right pair at 546 overwrites
        // register 2.
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 71u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 64u);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 51u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 44u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(6));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 51u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 44u);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(3));
        ctx->SetU64(31, 0x001c9ca8);
        ctx->SetS32(5, (int)((int)ctx->GetU32(29) + 32));
        // After the same zero-and-copy staging, sub_0018D730 receives the object and sp+32, and
        // the floats at sp+32, 36 and 44 are read back.
        sub_0018D730(ctx, ram);
        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44u));
        // Equal floats at sp+32 and sp+44 select the branch that also checks the point one unit
        // lower in the first coordinate. Unequal floats select the branch that lowers the second
        // coordinate.
        ctx->Cop1Condition = Ps2Float.CompareEq(ref ctx->F[13], ref ctx->F[0]);
        bool bcFlag25 = !ctx->Cop1Condition;
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
        bool bcLookup = false;
        if (!bcFlag25)
        {
        // Calls sub_00248B50 with sp+64 and zero after F12 is set from sp+36 and F13 from sp+32.
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001c9ccc);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00248B50(ctx, ram);
        // Applies the same guarded 16-bit grid read as the bounds path, with register 3 left at
        // zero when any range check fails.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 28u));
        bool bcFlag27 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (bcFlag27)
        {
        ctx->SetU64(31, 0x001c9ce0);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00248DB8(ctx, ram);
        bool bcFlag28 = ctx->GetS64(2) < 0L;
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (!bcFlag28)
        {
        ctx->SetU64(31, 0x001c9cf0);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00248DB8(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 28u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(4) ? 1u : 0u);
        bool bcFlag29 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (bcFlag29)
        {
        ctx->SetU64(31, 0x001c9d0c);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00248DC0(ctx, ram);
        bool bcFlag30 = ctx->GetS64(2) < 0L;
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (!bcFlag30)
        {
        ctx->SetU64(31, 0x001c9d1c);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00248DC0(ctx, ram);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 28u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1u : 0u);
        bool bcFlag31 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (bcFlag31)
        {
        ctx->SetU64(31, 0x001c9d38);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00248DB8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001c9d44);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00248DC0(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        ctx->SetS32(16, (int)((int)ctx->GetU32(16) << 2));
        ctx->SetS32(2, (int)((int)ctx->GetU32(2) << 1));
        ctx->SetS32(16, (int)((int)ctx->GetS32(16) + ctx->GetS32(4)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(3, (int)((int)ctx->GetS32(3) + ctx->GetS32(2)));
        ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3))));
        }
        }
        }
        }
        }
        ctx->SetU64(16, ctx->GetU64(3) & 65535u);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001c9d70);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        // Here the key halfword goes to sp+64 and is passed through register 18 as the third
        // argument, with sp+80 and sp+96 used as the result and end words.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 64u, (ushort)(ctx->GetU32(16)));
        ctx->SetU64(3, ctx->GetU64(0) | 65530u);
        ctx->SetS32(8, 4784128);
        ctx->SetU64(2, ctx->GetU64(16) & 65535u);
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(2) ? 1u : 0u);
        ctx->SetU64(2, ctx->GetU64(2) ^ 1u);
        bool bcFlag32 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 9172u));
        if (bcFlag32)
        {
        ctx->SetS32(4, (int)((int)ctx->GetU32(29) + 80));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001c9da0);
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        sub_001E5A98(ctx, ram);
        ctx->SetS32(5, (int)(ctx->GetS32(17) + 4));
        ctx->SetU64(31, 0x001c9dac);
        ctx->SetS32(4, (int)((int)ctx->GetU32(29) + 96));
        sub_001E5630(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
        bool bcFlag33 = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        if (bcFlag33)
        {
        ctx->SetU64(31, 0x001c9dc4);
        ctx->SetS32(4, (int)((int)ctx->GetU32(29) + 80));
        sub_001E5688(ctx, ram);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        }
        }
        else
        {
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetU64(31, 0x001c9dd8);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001BA7E8(ctx, ram);
        bool bcFlag34 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        if (!bcFlag34)
        {
        // At the point lookups, the lowering applies to the element's word at +0, not +4, and
        // again only when register 22 is smaller.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetU64(2, ctx->GetS64(22) < ctx->GetS64(2) ? 1u : 0u);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(22));
        }
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        }
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // 1065353216 is the IEEE 754 single-precision bit pattern for 1.0, so F13 becomes the
        // sp+32 value minus one; for example, 3.0 gives 2.0.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(13, (uint)(ctx->GetU32(1)));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
        ctx->SetU64(31, 0x001c9e10);
        ctx->F[13] = Ps2Float.Sub(ref ctx->F[0], ref ctx->F[13]);
        sub_00248B50(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 28u));
        bool bcFlag35 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (bcFlag35)
        {
        ctx->SetU64(31, 0x001c9e24);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00248DB8(ctx, ram);
        bool bcFlag36 = ctx->GetS64(2) < 0L;
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (!bcFlag36)
        {
        ctx->SetU64(31, 0x001c9e34);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00248DB8(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 28u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(4) ? 1u : 0u);
        bool bcFlag37 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (bcFlag37)
        {
        ctx->SetU64(31, 0x001c9e50);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00248DC0(ctx, ram);
        bool bcFlag38 = ctx->GetS64(2) < 0L;
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (!bcFlag38)
        {
        ctx->SetU64(31, 0x001c9e60);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00248DC0(ctx, ram);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 28u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1u : 0u);
        bool bcFlag39 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (bcFlag39)
        {
        ctx->SetU64(31, 0x001c9e7c);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00248DB8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001c9e88);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00248DC0(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        ctx->SetS32(16, (int)((int)ctx->GetU32(16) << 2));
        ctx->SetS32(2, (int)((int)ctx->GetU32(2) << 1));
        ctx->SetS32(16, (int)((int)ctx->GetS32(16) + ctx->GetS32(4)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(3, (int)((int)ctx->GetS32(3) + ctx->GetS32(2)));
        ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3))));
        }
        }
        }
        }
        }
        ctx->SetU64(16, ctx->GetU64(3) & 65535u);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001c9eb4);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 64u, (ushort)(ctx->GetU32(16)));
        // The search result is only recorded in bcLookup here. Register 16 is zeroed and refilled
        // after the branches join.
        ctx->SetU64(7, ctx->GetU64(0) | 65530u);
        ctx->SetS32(6, 4784128);
        ctx->SetU64(2, ctx->GetU64(16) & 65535u);
        ctx->SetU64(2, ctx->GetU64(7) < ctx->GetU64(2) ? 1u : 0u);
        ctx->SetU64(2, ctx->GetU64(2) ^ 1u);
        bool bcFlag40 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 9172u));
        if (bcFlag40)
        {
        ctx->SetS32(4, (int)((int)ctx->GetU32(29) + 80));
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001c9ee4);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_001E5A98(ctx, ram);
        ctx->SetS32(5, (int)(ctx->GetS32(17) + 4));
        ctx->SetU64(31, 0x001c9ef0);
        ctx->SetS32(4, (int)((int)ctx->GetU32(29) + 96));
        sub_001E5630(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
        bcLookup = ctx->GetU64(3) != ctx->GetU64(2);
        }
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001c9f14);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // In the unequal branch, the first lookup uses the same point as the equal branch before
        // the second coordinate is lowered.
        sub_00248B50(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 28u));
        bool bcFlag41 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (bcFlag41)
        {
        ctx->SetU64(31, 0x001c9f28);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00248DB8(ctx, ram);
        bool bcFlag42 = ctx->GetS64(2) < 0L;
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (!bcFlag42)
        {
        ctx->SetU64(31, 0x001c9f38);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00248DB8(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 28u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(4) ? 1u : 0u);
        bool bcFlag43 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (bcFlag43)
        {
        ctx->SetU64(31, 0x001c9f54);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00248DC0(ctx, ram);
        bool bcFlag44 = ctx->GetS64(2) < 0L;
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (!bcFlag44)
        {
        ctx->SetU64(31, 0x001c9f64);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00248DC0(ctx, ram);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 28u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1u : 0u);
        bool bcFlag45 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (bcFlag45)
        {
        ctx->SetU64(31, 0x001c9f80);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00248DB8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001c9f8c);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00248DC0(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        ctx->SetS32(16, (int)((int)ctx->GetU32(16) << 2));
        ctx->SetS32(2, (int)((int)ctx->GetU32(2) << 1));
        ctx->SetS32(16, (int)((int)ctx->GetS32(16) + ctx->GetS32(4)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(3, (int)((int)ctx->GetS32(3) + ctx->GetS32(2)));
        ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3))));
        }
        }
        }
        }
        }
        ctx->SetU64(16, ctx->GetU64(3) & 65535u);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001c9fb8);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 64u, (ushort)(ctx->GetU32(16)));
        ctx->SetU64(3, ctx->GetU64(0) | 65530u);
        ctx->SetS32(8, 4784128);
        ctx->SetU64(2, ctx->GetU64(16) & 65535u);
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(2) ? 1u : 0u);
        ctx->SetU64(2, ctx->GetU64(2) ^ 1u);
        bool bcFlag46 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 9172u));
        if (bcFlag46)
        {
        ctx->SetS32(4, (int)((int)ctx->GetU32(29) + 80));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001c9fe8);
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        sub_001E5A98(ctx, ram);
        ctx->SetS32(5, (int)(ctx->GetS32(17) + 4));
        ctx->SetU64(31, 0x001c9ff4);
        ctx->SetS32(4, (int)((int)ctx->GetU32(29) + 96));
        sub_001E5630(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
        bool bcFlag47 = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        if (bcFlag47)
        {
        ctx->SetU64(31, 0x001ca00c);
        ctx->SetS32(4, (int)((int)ctx->GetU32(29) + 80));
        sub_001E5688(ctx, ram);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        }
        }
        else
        {
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetU64(31, 0x001ca020);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001BA7E8(ctx, ram);
        bool bcFlag48 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
        if (!bcFlag48)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetU64(2, ctx->GetS64(22) < ctx->GetS64(2) ? 1u : 0u);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(22));
        }
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
        }
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // Here F12 becomes the sp+36 value minus 1.0 while F13 keeps the sp+32 value, so the
        // second lookup moves along the other axis.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(12, (uint)(ctx->GetU32(1)));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, 0x001ca058);
        ctx->F[12] = Ps2Float.Sub(ref ctx->F[0], ref ctx->F[12]);
        sub_00248B50(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 28u));
        bool bcFlag49 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (bcFlag49)
        {
        ctx->SetU64(31, 0x001ca06c);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00248DB8(ctx, ram);
        bool bcFlag50 = ctx->GetS64(2) < 0L;
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (!bcFlag50)
        {
        ctx->SetU64(31, 0x001ca07c);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00248DB8(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 28u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(4) ? 1u : 0u);
        bool bcFlag51 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (bcFlag51)
        {
        ctx->SetU64(31, 0x001ca098);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00248DC0(ctx, ram);
        bool bcFlag52 = ctx->GetS64(2) < 0L;
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (!bcFlag52)
        {
        ctx->SetU64(31, 0x001ca0a8);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00248DC0(ctx, ram);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 28u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1u : 0u);
        bool bcFlag53 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (bcFlag53)
        {
        ctx->SetU64(31, 0x001ca0c4);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00248DB8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001ca0d0);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00248DC0(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        ctx->SetS32(16, (int)((int)ctx->GetU32(16) << 2));
        ctx->SetS32(2, (int)((int)ctx->GetU32(2) << 1));
        ctx->SetS32(16, (int)((int)ctx->GetS32(16) + ctx->GetS32(4)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(3, (int)((int)ctx->GetS32(3) + ctx->GetS32(2)));
        ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3))));
        }
        }
        }
        }
        }
        ctx->SetU64(16, ctx->GetU64(3) & 65535u);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001ca0fc);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 64u, (ushort)(ctx->GetU32(16)));
        ctx->SetU64(7, ctx->GetU64(0) | 65530u);
        ctx->SetS32(6, 4784128);
        ctx->SetU64(2, ctx->GetU64(16) & 65535u);
        ctx->SetU64(2, ctx->GetU64(7) < ctx->GetU64(2) ? 1u : 0u);
        ctx->SetU64(2, ctx->GetU64(2) ^ 1u);
        bool bcFlag54 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 9172u));
        if (bcFlag54)
        {
        ctx->SetS32(4, (int)((int)ctx->GetU32(29) + 80));
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001ca12c);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_001E5A98(ctx, ram);
        ctx->SetS32(5, (int)(ctx->GetS32(17) + 4));
        ctx->SetU64(31, 0x001ca138);
        ctx->SetS32(4, (int)((int)ctx->GetU32(29) + 96));
        sub_001E5630(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
        bcLookup = ctx->GetU64(3) != ctx->GetU64(2);
        }
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Both branches meet here. A found element is fetched from +4 of sub_001E5688's result,
        // and otherwise register 16 stays zero.
        if (bcLookup)
        {
        ctx->SetU64(31, 0x001ca150);
        ctx->SetS32(4, (int)((int)ctx->GetU32(29) + 80));
        sub_001E5688(ctx, ram);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        }
        ctx->SetU64(31, 0x001ca164);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001BA7E8(ctx, ram);
        // A nonzero result from sub_001BA7E8 skips the final lowering, and the node is advanced
        // before continue.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 8u));
        continue;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetU64(2, ctx->GetS64(22) < ctx->GetS64(2) ? 1u : 0u);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(22));
        }
        }
        // Reads the next node from +8, and the loop ends when that pointer is zero.
        ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 8u));
        } while (ctx->GetU64(30) != ctx->GetU64(0));
        }
        ctx->SetU64(31, 0x001ca190);
        // sub_003DD0C0 receives sp+16, the list head slot filled by sub_0034D128, before the frame
        // is torn down.
        ctx->SetS32(4, (int)((int)ctx->GetU32(29) + 16));
        sub_003DD0C0(ctx, ram);
        // Restores the saved registers from the offsets used in the prologue, including the 64-bit
        // return address at sp+144.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u));
        // Releases the 304-byte frame and hands the restored return address to
        // RuntimeDispatcher.OnReturn.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 304));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
