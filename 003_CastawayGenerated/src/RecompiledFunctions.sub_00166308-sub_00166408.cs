/*
 * Two routines work on a structure whose address arrives in register 4. sub_00166308 reads two
 * pairs of float fields, at offsets 396/32 and 400/36. It orders each pair into a smaller and a
 * larger value and writes four 12-byte corner records of the resulting box into the buffer
 * addressed by register 5. sub_00166408 builds those corners on its own stack and walks the four
 * edges, each running from corner i to corner (i+1) mod 4, through helper calls. It then either
 * stores a product of the summed edge results at offset 596 or checks the total against the field
 * at offset 500 and deducts it. Both routines use MIPS register roles: 29 is the stack pointer, 31
 * the return address, 4–9 carry arguments and 2 carries the result.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the structure in register 4 and a 48-byte output buffer in register 5. It sets
    /// register 2 to 1 and leaves register 4 holding zero. It borrows 16 bytes of stack as a
    /// staging area.
    /// </summary>
    public static unsafe void sub_00166308(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the routine returns at once without reading or writing
        // anything.
        if (RuntimeDispatcher.CheckEntry(1467144u, ctx, ram)) return;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 396u));
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32u));
        // f5 becomes the smaller of the fields at 396 and 32. It starts as the 396 value and is
        // replaced only when the 32 value compares strictly less, so a tie keeps the 396 value.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
        bool L_00166338 = !ctx->Cop1Condition;
        ctx->SetFpuBits(5, ctx->GetFpuBits(0));
        if (!L_00166338)
        /* branch delay slot */
        ctx->SetFpuBits(5, ctx->GetFpuBits(1));
        // f4 takes the larger of the same pair by the mirror test. With 396 = 5.0 and 32 = 2.0, f5
        // = 2.0 and f4 = 5.0.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        bool L_00166348 = !ctx->Cop1Condition;
        ctx->SetFpuBits(4, ctx->GetFpuBits(0));
        if (!L_00166348)
        /* branch delay slot */
        ctx->SetFpuBits(4, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 400u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36u));
        // The fields at 400 and 36 are ordered the same way: f2 receives the smaller and f0 is
        // overwritten with the larger, with f3 holding a copy of the 36 value.
        ctx->SetFpuBits(2, ctx->GetFpuBits(0));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
        bool L_00166378 = !ctx->Cop1Condition;
        ctx->SetFpuBits(3, ctx->GetFpuBits(1));
        if (!L_00166378)
        /* branch delay slot */
        ctx->SetFpuBits(2, ctx->GetFpuBits(3));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        if (ctx->Cop1Condition)
        /* branch delay slot */
        ctx->SetFpuBits(0, ctx->GetFpuBits(1));
        // Each corner is staged as three words on the stack and then copied out with an unaligned
        // 8-byte load/store pair plus one 32-bit word, so the output address need not be 8-byte
        // aligned. This first corner, at output+0, pairs the two smaller values.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(5));
        // The return value 1 is set here and nothing later in the routine changes it.
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(2));
        // Register 0 always reads as zero, so the third word of every corner is 0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        // Register 4 is reused for the third word because the structure address it held is not
        // needed after the four field reads.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(5) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(4));
        // Second corner, at output+12: the larger of 396/32 with the smaller of 400/36.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(5) + 19u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(5) + 12u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 20u, ctx->GetU32(4));
        // Third corner, at output+24: both larger values.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(5) + 31u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(5) + 24u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 32u, ctx->GetU32(4));
        // Fourth corner, at output+36: the smaller of 396/32 with the larger of 400/36. The
        // records therefore run around the box in order, and consecutive records share one
        // coordinate.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(5) + 43u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(5) + 36u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 44u, ctx->GetU32(4));
        // Gives back the 16 bytes taken at entry before returning through register 31.
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    
    /// <summary>
    /// Takes the structure in register 4 and returns 1 or 0 in register 2. The 240-byte frame holds
    /// the corners at sp+0..47, four edge words at sp+48..63, accumulators at sp+64 and sp+68, the
    /// saved return address at sp+80 and saved 128-bit registers from sp+96 up.
    /// </summary>
    public static unsafe void sub_00166408(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1467400u, ctx, ram)) return;
        // Registers 16–23 and 30 are saved as full 128-bit values and register 31 as 64 bits.
        // Every exit reaches L_00167108, which reloads them from these same offsets, so the two
        // lists must stay in step.
        ctx->SetS32(29, ctx->GetS32(29) + -240);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(18));
        ctx->SetS32(6, 24);
        // Adding register 0 is a plain move. Register 18 keeps the structure address for the whole
        // routine, since register 4 is overwritten by every call.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
        // Before each call, register 31 is loaded with the address that follows the call, the
        // value a MIPS jal would leave.
        ctx->SetU64(31, 1467464ul);
        // sub_0047C480 receives structure+576, zero and 24 in registers 4–6.
        ctx->SetS32(4, ctx->GetS32(18) + 576);
        sub_0047C480(ctx, ram);
        ctx->SetS32(3, -1);
        ctx->SetS32(2, 3);
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        bool L_001664c8;
        do
        {
            L_001664c8 = !(ctx->GetU64(2) == ctx->GetU64(3));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
        } while (L_001664c8);
        // Fills sp+0..47 with the four corner records for the fields at 396/32 and 400/36.
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 1467516ul);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00166308(ctx, ram);
        // Bit 3 of the flags word at offset 496 picks the path. When it is set, the block below
        // runs and always returns 1; when it is clear, control falls to the edge-test path after
        // that block.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 496u));
        ctx->SetS32(3, ctx->GetS32(3) >> 3);
        ctx->SetU64(3, ctx->GetU64(3) & 1ul);
        bool L_00166510 = ctx->GetU64(3) == ctx->GetU64(0);
        // 5308416 is a base address. Adding 4294944416 wraps modulo 2^32 to a subtraction of
        // 22880, so this reads the word 22880 bytes below the base. Register 23 keeps the base for
        // later reads of the same word.
        ctx->SetS32(2, 5308416);
        if (!L_00166510)
        /* branch delay slot */
        {
            // The accumulator at sp+64 is cleared only here, and each loop pass adds whatever word
            // sits there after sub_00166130 returns.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416u));
            ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 1467560ul);
            ctx->SetS32(22, 12);
            sub_001E48B0(ctx, ram);
            ctx->SetS32(21, -1);
            // The result of sub_001E48B0 is kept at offset 572, passed to sub_001E4848 and
            // sub_001E4948 after the loop, and then cleared.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 572u, ctx->GetU32(2));
            ctx->SetS32(20, ctx->GetS32(29) + 64);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(17, ctx->GetU64(29) + ctx->GetU64(0));
            bool L_00166568;
            do
            {
                // Edge loop for i = 0..3: register 16 = i+1, register 5 points at corner i, and
                // register 6 points at corner (i+1) mod 4. The mod rounds i+1 down to a multiple
                // of 4 and subtracts it; i+4 would be used only if i+1 were negative, which it
                // never is here. For example, i = 3 gives 4 − 4 = 0, so the last edge joins corner
                // 3 back to corner 0.
                ctx->SetS32(16, ctx->GetS32(6) + 1);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(6, ctx->GetS32(6) + 4);
                ctx->SetU64(2, ctx->GetS64(21) < ctx->GetS64(16) ? 1ul : 0ul);
                if (ctx->GetU64(2) != 0u)
                /* branch delay slot */
                ctx->SetU64(6, ctx->GetU64(16));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(6, ctx->GetS32(6) >> 2);
                ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetS32(6, (int)ctx->GetU32(6) << 2);
                ctx->SetS32(17, ctx->GetS32(17) + 12);
                ctx->SetS32(6, ctx->GetS32(16) - ctx->GetS32(6));
                // Only the low 32 bits of the product are used, mirrored into LO/HI as a MIPS mult
                // does. An index times 12 gives the offset of a corner record, so index 2 gives
                // sp+24.
                long L_001665e0 = (long)ctx->GetS32(6) * (long)ctx->GetS32(22);
                ctx->LO = (ulong)(int)L_001665e0;
                ctx->HI = (ulong)(int)(L_001665e0 >> 32);
                ctx->SetS32(2, (int)L_001665e0);
                ctx->SetU64(31, 1467640ul);
                ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(29));
                // sub_00166130 receives the structure, the two corner pointers and sp+64 in
                // registers 4–7.
                sub_00166130(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetS64(6) < 4L ? 1ul : 0ul);
                L_00166568 = !(ctx->GetU64(2) == ctx->GetU64(0));
                // This runs on every pass after the loop test, so all four words are summed into
                // register 19.
                ctx->SetS32(19, ctx->GetS32(19) + ctx->GetS32(3));
            } while (L_00166568);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294944416u));
            ctx->SetU64(31, 1467672ul);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 572u));
            sub_001E4848(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294944416u));
            ctx->SetU64(31, 1467684ul);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 572u));
            sub_001E4948(ctx, ram);
            // Offset 552 holds a pointer. When it is zero the multiplier is 0; otherwise the
            // multiplier is the word at pointer+4.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 552u));
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            bool L_00166620 = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 572u, ctx->GetU32(0));
            if (!L_00166620)
            /* branch delay slot */
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            // The stored value is the sum times the multiplier, truncated to 32 bits. A sum of 3
            // with a multiplier of 10 stores 30 at offset 596, and offset 576 receives 300.
            long L_00166630 = (long)ctx->GetS32(19) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)L_00166630;
            ctx->HI = (ulong)(int)(L_00166630 >> 32);
            ctx->SetS32(3, (int)L_00166630);
            ctx->SetS32(2, 300);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 576u, ctx->GetU32(2));
            ctx->SetS32(2, 1);
            int L_0016665c = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 596u, ctx->GetU32(3));
            // The condition is constant, so this always jumps to the shared exit with register 2 =
            // 1.
            if (L_0016665c != 0)
            /* branch delay slot */
            goto L_00167108;
        }
        // This is the path taken when bit 3 is clear. Register 19 walks the edge words at sp+48,
        // register 30 holds the 5308416 base, and register 20 accumulates a total starting from 0.
        ctx->SetS32(21, ctx->GetS32(29) + 48);
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(30, 5308416);
        ctx->SetS32(23, 12);
        ctx->SetS32(22, -1);
        ctx->SetU64(19, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(29) + ctx->GetU64(0));
        bool L_001666bc;
        do
        {
            ctx->SetS32(16, ctx->GetS32(6) + 1);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(6) + 4);
            ctx->SetU64(2, ctx->GetS64(22) < ctx->GetS64(16) ? 1ul : 0ul);
            if (ctx->GetU64(2) != 0u)
            /* branch delay slot */
            ctx->SetU64(6, ctx->GetU64(16));
            ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(6) >> 2);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(6, (int)ctx->GetU32(6) << 2);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(16) - ctx->GetS32(6));
            ctx->SetS32(17, ctx->GetS32(17) + 12);
            long L_00166734 = (long)ctx->GetS32(6) * (long)ctx->GetS32(23);
            ctx->LO = (ulong)(int)L_00166734;
            ctx->HI = (ulong)(int)(L_00166734 >> 32);
            ctx->SetS32(2, (int)L_00166734);
            ctx->SetU64(31, 1467820ul);
            ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(29));
            // sub_00167BB8 receives the structure, corner i, corner (i+1) mod 4, the address of
            // edge word i and zero in register 8.
            sub_00167BB8(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(2));
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            // The call's return value is added to the total only when the edge word it left is
            // nonzero; an edge with a zero word contributes nothing.
            if (ctx->GetU64(3) != 0u)
            /* branch delay slot */
            ctx->SetU64(20, ctx->GetU64(2));
            ctx->SetU64(2, ctx->GetS64(6) < 4L ? 1ul : 0ul);
            L_001666bc = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(19, ctx->GetS32(19) + 4);
        } while (L_001666bc);
        // Register 19 is reused as a flag. It becomes 1 when the word at base+19760+1032 is
        // nonzero or the field at offset 500 equals −1, and it stays 0 otherwise.
        ctx->SetS32(3, ctx->GetS32(30) + 19760);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1032u));
        bool L_00166720 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        if (!L_00166720)
        /* branch delay slot */
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 500u));
            ctx->SetS32(2, -1);
            if (!(ctx->GetU64(3) == ctx->GetU64(2))) goto L_001667d0;
        }
        ctx->SetS32(19, 1);
        L_001667d0:
        bool L_001667d4 = !(ctx->GetU64(19) == ctx->GetU64(0));
        ctx->SetS32(2, 5308416);
        if (!L_001667d4)
        /* branch delay slot */
        {
            // With the flag clear, the field at 500 acts as a limit. If that field is below the
            // total (signed compare), the routine returns 0 without the second pass or any field
            // updates. A limit of 5 with a total of 8 returns 0; a limit of 8 with a total of 8
            // continues.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 500u));
            ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(20) ? 1ul : 0ul);
            bool L_0016680c = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (L_0016680c)
            /* branch delay slot */
            goto L_00167108;
            ctx->SetS32(2, 5308416);
        }
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416u));
        ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(17, 12);
        ctx->SetU64(31, 1467936ul);
        ctx->SetS32(22, -1);
        // sub_001E4848 receives the word below the base and zero.
        sub_001E4848(ctx, ram);
        // The second pass walks the same four edges but calls only for edges whose word at
        // sp+48+4i is nonzero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)ctx->GetU32(4) << 2);
        bool L_001668f8;
        do
        {
            ctx->SetS32(2, ctx->GetS32(21) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            bool L_00166898 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(16, ctx->GetS32(4) + 1);
            if (!L_00166898)
            /* branch delay slot */
            {
                ctx->SetS32(6, ctx->GetS32(4) + 4);
                ctx->SetU64(2, ctx->GetS64(22) < ctx->GetS64(16) ? 1ul : 0ul);
                if (ctx->GetU64(2) != 0u)
                /* branch delay slot */
                ctx->SetU64(6, ctx->GetU64(16));
                ctx->SetS32(7, ctx->GetS32(29) + 68);
                long L_00166900 = (long)ctx->GetS32(4) * (long)ctx->GetS32(17);
                ctx->LO = (ulong)(int)L_00166900;
                ctx->HI = (ulong)(int)(L_00166900 >> 32);
                ctx->SetS32(2, (int)L_00166900);
                ctx->SetS32(6, ctx->GetS32(6) >> 2);
                ctx->SetS32(6, (int)ctx->GetU32(6) << 2);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(6, ctx->GetS32(16) - ctx->GetS32(6));
                ctx->SetS32(8, 1);
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(29));
                long L_00166948 = (long)ctx->GetS32(6) * (long)ctx->GetS32(17);
                ctx->LO = (ulong)(int)L_00166948;
                ctx->HI = (ulong)(int)(L_00166948 >> 32);
                ctx->SetS32(2, (int)L_00166948);
                ctx->SetU64(31, 1468028ul);
                ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(29));
                // sub_00167DF0 receives the structure, corner i, corner (i+1) mod 4, the
                // accumulator at sp+68, 1 in register 8 and 0 in register 9. The accumulator is
                // not read afterwards in this routine.
                sub_00167DF0(ctx, ram);
            }
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetS64(4) < 4L ? 1ul : 0ul);
            L_001668f8 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 2 is recomputed here because the loop head adds it to sp+48 to reach the
            // next edge word.
            ctx->SetS32(2, (int)ctx->GetU32(4) << 2);
        } while (L_001668f8);
        ctx->SetS32(2, ctx->GetS32(30) + 19760);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 496u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 376u));
        ctx->SetS32(5, ctx->GetS32(5) >> 8);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        ctx->SetU64(31, 1468072ul);
        ctx->SetU64(5, ctx->GetU64(5) & 1ul);
        // sub_0031ECC8 receives the word at offset 8 of the structure addressed by the pointer at
        // base+19760+376, together with bit 8 of the flags at offset 496. Its result decides how
        // the routine ends.
        sub_0031ECC8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // A zero result takes the else block and returns 1. A result of 1 runs sub_00272378 and
        // then sub_001E49D8, while any other nonzero result runs only sub_001E49D8; both nonzero
        // cases return 0.
        if (ctx->GetU64(4) != ctx->GetU64(0))
        /* branch delay slot */
        ctx->SetS32(2, 1);
        else
        /* branch delay slot */
        {
        if (!(ctx->GetU64(19) == ctx->GetU64(0)))
            /* branch delay slot */
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 552u));
        else
        /* branch delay slot */
        {
            // The total is deducted from the field at 500 only when the flag is clear: 20 with a
            // total of 8 leaves 12. With the flag set, the field is left unchanged.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 500u));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 500u, ctx->GetU32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 552u));
        }
        bool L_00166a58 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!L_00166a58)
        /* branch delay slot */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        // As on the bit-3 path, the total times the word at (pointer at 552)+4, or 0 when that
        // pointer is zero, goes to offset 596. Here offset 576 receives 301 instead of 300.
        long L_00166a68 = (long)ctx->GetS32(20) * (long)ctx->GetS32(2);
        ctx->LO = (ulong)(int)L_00166a68;
        ctx->HI = (ulong)(int)(L_00166a68 >> 32);
        ctx->SetS32(3, (int)L_00166a68);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294944416u));
        ctx->SetS32(2, 301);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 576u, ctx->GetU32(2));
        ctx->SetU64(31, 1468144ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 596u, ctx->GetU32(3));
        sub_001E4998(ctx, ram);
        int L_00166ad0 = 1;
        ctx->SetS32(2, 1);
        if (L_00166ad0 != 0)
        /* branch delay slot */
        goto L_00167108;
        }
        bool L_00166a80 = !(ctx->GetU64(4) == ctx->GetU64(2));
        ctx->SetS32(5, 4915200);
        if (!L_00166a80)
        /* branch delay slot */
        {
            // Clears bit 4 of the flags at offset 496. The mask is −65536 ORed with 65519, which
            // is all ones except bit 4. The result value 1 is also stored at offset 748.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 496u));
            ctx->SetS32(2, -65536);
            ctx->SetU64(2, ctx->GetU64(2) | 65519ul);
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
            ctx->SetS32(6, 4915200);
            ctx->SetS32(9, 4915200);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 748u, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 496u, ctx->GetU32(3));
            // sub_00272378 receives structure+600, the addresses 4915200+1960, +1968 and +1984 in
            // registers 5, 6 and 9, zero in register 7 and 1 in register 8.
            ctx->SetS32(4, ctx->GetS32(18) + 600);
            ctx->SetS32(5, ctx->GetS32(5) + 1960);
            ctx->SetS32(6, ctx->GetS32(6) + 1968);
            ctx->SetS32(9, ctx->GetS32(9) + 1984);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 1468220ul);
            ctx->SetS32(8, 1);
            sub_00272378(ctx, ram);
        }
        ctx->SetU64(31, 1468228ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294944416u));
        sub_001E49D8(ctx, ram);
        // Register 2 = 0 is the return value for both nonzero results.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        L_00167108:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetS32(29, ctx->GetS32(29) + 240);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
