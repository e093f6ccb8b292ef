/*
 * Parses a variable-length record from guest memory into the object whose address arrives in
 * register 4. It reads sequentially through a source cursor that arrives in register 5, and
 * returns in register 2 how far that cursor advanced. A leading word decides how much is read:
 * when it is nonzero nothing else is parsed; otherwise a 128-byte block and five 32-bit fields are
 * passed to sub_00463750 with destinations at object offsets 0 to 144. When the count at offset
 * 144 is at least 2, a table of count entries at offset 148 is filled from repeated sub_0043B018
 * calls. Four nested loops, sized by offsets 144, 132, 136 and 140, then turn each 12-byte group
 * of three floats into three scaled 16-bit values stored through that table. Registers 16 to 23,
 * 30, 31 and FPU register 20 are saved in a 224-byte frame and restored before returning through
 * the dispatcher.
 */
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0043AC90(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the function returns before touching the stack or any
        // register.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x0043AC90, ctx, ram)) return;
        // Reserves a 224-byte frame on the stack pointer (register 29). Every saved value and
        // scratch slot below is addressed from it, and the same 224 is added back just before
        // returning.
        ctx->SetS32(29, ctx->GetS32(29) + -224);
        // Byte count 4 for the first sub_00463750 call. Registers 4 and 5 still hold the caller's
        // arguments here.
        ctx->SetS32(6, 4);
        // Callee-preserved registers 16 to 23 and 30 are saved as 128-bit values at frame offsets
        // 64 to 192, because every one of them is overwritten below.
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 192u), ctx->GetVec(16));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(22));
        // Register 16 keeps the object address and register 22 the source cursor, since the
        // argument registers are rewritten for every call. Adding register 0, which is zero on the
        // MIPS core, makes these plain moves.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 176u), ctx->GetVec(17));
        // The starting cursor is kept at frame offset 20. The return value is the final cursor
        // minus this word, so it has to survive all the calls.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 20u), (ctx->GetU32(22)));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 160u), ctx->GetVec(18));
        // The leading word's destination is frame offset 16, which is read back right after the
        // call.
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144u), ctx->GetVec(19));
        // The cursor moves past the 4-byte leading word before the call; the call itself still
        // gets the old cursor from register 5.
        ctx->SetS32(22, ctx->GetS32(22) + 4);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(20));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(21));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(23));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(30));
        // The return address is saved as 64 bits and then replaced with the resume address of the
        // call. Every later call sets register 31 the same way.
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 48u), (ctx->GetU64(31)));
        ctx->SetU64(31, 0x0043ACDCu);
        // FPU register 20 is reused below as the float multiplier, so its bits are saved at frame
        // offset 208.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 208u), (ctx->GetFpuBits(20)));
        sub_00463750(ctx, ram);
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16u)));
        // A nonzero leading word skips all parsing. Register 3 is already loaded with the starting
        // cursor, so the function returns 4.
        bool ___b = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 20u)));
        if (!___b)
        {
            // With a zero leading word, sub_00463750 gets the object base, the current cursor and
            // 128, and the cursor advances by 128.
            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(6, 128);
            ctx->SetU64(31, 0x0043ACFCu);
            ctx->SetS32(22, ctx->GetS32(22) + 128);
            sub_00463750(ctx, ram);
            // Five 4-byte fields follow at object offsets 128, 132, 136, 140 and 144, each
            // advancing the cursor by 4. The fixed part therefore consumes 4 + 128 + 20 = 152
            // bytes.
            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(16) + 128);
            ctx->SetS32(6, 4);
            ctx->SetU64(31, 0x0043AD10u);
            ctx->SetS32(22, ctx->GetS32(22) + 4);
            sub_00463750(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(16) + 132);
            ctx->SetS32(6, 4);
            ctx->SetU64(31, 0x0043AD24u);
            ctx->SetS32(22, ctx->GetS32(22) + 4);
            sub_00463750(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(16) + 136);
            ctx->SetS32(6, 4);
            ctx->SetU64(31, 0x0043AD38u);
            ctx->SetS32(22, ctx->GetS32(22) + 4);
            sub_00463750(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(16) + 140);
            ctx->SetS32(6, 4);
            ctx->SetU64(31, 0x0043AD4Cu);
            ctx->SetS32(22, ctx->GetS32(22) + 4);
            sub_00463750(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(16) + 144);
            ctx->SetS32(6, 4);
            ctx->SetU64(31, 0x0043AD60u);
            ctx->SetS32(22, ctx->GetS32(22) + 4);
            sub_00463750(ctx, ram);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 144u)));
            // Field 144 is the outer count. A count below 2 (signed, so negatives too) ends
            // parsing here and returns 152.
            ctx->SetU64(3, (ulong)((ctx->GetS64(3) < 2) ? 1 : 0));
            bool ___b0 = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 20u)));
            if (!___b0)
            {
                ctx->SetU64(31, 0x0043AD78u);
                // Register 17 is the index for the table-filling loop. It is callee-preserved, so
                // it is still 0 after the call.
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003BD250(ctx, ram);
                ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 144u)));
                ctx->SetS32(6, 16);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                // sub_003BFC60 gets the value returned by sub_003BD250 in register 4, count * 4 in
                // register 5, 16 in register 6 and zero in registers 7 and 8. For example, count 3
                // gives 12.
                ctx->SetS32(5, ((int)ctx->GetU32(5) << 2));
                ctx->SetU64(31, 0x0043AD94u);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003BFC60(ctx, ram);
                ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 144u)));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                // The result of sub_003BFC60 is stored at offset 148. Below it serves as the base
                // of a table with one 32-bit entry per count.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 148u), (ctx->GetU32(2)));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0043ADACu);
                // sub_0047C480 then gets that base, 0 and count * 4.
                ctx->SetS32(6, ((int)ctx->GetU32(6) << 2));
                sub_0047C480(ctx, ram);
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 144u)));
                // The fill loop is guarded by a fresh read of count being positive.
                if (ctx->GetS64(3) > (long)0)
                {
                    ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 132u)));
                    while (true)
                    {
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 136u)));
                        ctx->SetS32(8, 6);
                        ctx->SetU64(31, 0x0043ADD4u);
                        ctx->SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 140u)));
                        // sub_0043B018 gets the object in register 4, field 132 in register 5,
                        // field 136 in register 6, field 140 in register 7 and 6 in register 8.
                        // Field 132 is loaded before the loop and again at the end of each pass.
                        sub_0043B018(ctx, ram);
                        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 148u)));
                        // The slot offset comes from register 17 before it is incremented, so pass
                        // 0 writes table+0 and pass 2 writes table+8.
                        ctx->SetS32(3, ((int)ctx->GetU32(17) << 2));
                        ctx->SetS32(17, ctx->GetS32(17) + 1);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), (ctx->GetU32(2)));
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 144u)));
                        // The loop continues while the incremented index is below a fresh read of
                        // count. With count 3, entries 0, 1 and 2 are written.
                        ctx->SetU64(2, (ulong)((ctx->GetS64(17) < ctx->GetS64(2)) ? 1 : 0));
                        if (!(ctx->GetU64(2) != ctx->GetU64(0))) break;
                        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 132u)));
                        continue;
                    }
                }
                ctx->SetU64(31, 0x0043AE00u);
                sub_003BD250(ctx, ram);
                // Frame word 24 is zeroed to hold the outer index i. It must live in memory
                // because the inner loops use every callee-preserved register.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 24u), (ctx->GetU32(0)));
                ctx->SetS32(6, 16);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 144u)));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(5, ((int)ctx->GetU32(5) << 2));
                ctx->SetU64(31, 0x0043AE24u);
                // The call pattern matches the earlier one, but register 5 gets count * 4 - 1 (11
                // for count 3).
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                sub_003BFC60(ctx, ram);
                ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 144u)));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                // The result goes to offset 164, which nothing further in this function reads.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 164u), (ctx->GetU32(2)));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(6, ((int)ctx->GetU32(6) << 2));
                ctx->SetU64(31, 0x0043AE40u);
                // sub_0047C480 gets the offset-164 base, 0 and count * 4 - 1.
                ctx->SetS32(6, ctx->GetS32(6) + -1);
                sub_0047C480(ctx, ram);
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 144u)));
                if (!(ctx->GetS64(3) > (long)0))
                {
                    // With a non-positive count the conversion loops are skipped, and only field
                    // 132 is loaded into register 5 before the final calls.
                    ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 132u)));
                }
                else
                {
                    // Outer loop over i from 0 to count - 1. i is kept at frame offset 24 and i +
                    // 1 at offset 28.
                    while (true)
                    {
                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 24u)));
                        // Register 23 holds j, which runs from 0 while below field 132. A zero or
                        // negative field 132 skips the inner levels for this i.
                        ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 132u)));
                        ctx->SetS32(3, ctx->GetS32(3) + 1);
                        bool ___b1 = ctx->GetS64(2) <= (long)0;
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 28u), (ctx->GetU32(3)));
                        if (!___b1)
                        {
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 136u)));
                            while (true)
                            {
                                // Register 3 holds k, which runs while below field 136. Register 7
                                // gets j + 1 for the advance at the bottom of this level.
                                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                bool ___b2 = ctx->GetS64(2) <= (long)0;
                                ctx->SetS32(7, ctx->GetS32(23) + 1);
                                if (!___b2)
                                {
                                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 140u)));
                                    while (true)
                                    {
                                        // Register 20 holds m, which runs while below field 140.
                                        // Register 30 gets k + 1.
                                        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                                        bool ___b3 = ctx->GetS64(2) <= (long)0;
                                        ctx->SetS32(30, ctx->GetS32(3) + 1);
                                        if (!___b3)
                                        {
                                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 24u)));
                                            // Byte offsets for the table walk: register 18 = i *
                                            // 4, register 17 = j * 4, register 19 = k * 4, and
                                            // register 21 = 0 as the offset of the current 6-byte
                                            // output triple. The bit pattern put into FPU register
                                            // 20 multiplies every float below.
                                            ctx->SetS32(19, (int)((int)ctx->GetU32(3) << 2));
                                            ctx->SetS32(1, 1166016512);
                                            ctx->SetFpuBits(20, ctx->GetU32(1));
                                            ctx->SetS32(17, (int)((int)ctx->GetU32(23) << 2));
                                            ctx->SetS32(18, (int)((int)ctx->GetU32(2) << 2));
                                            ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                                            while (true)
                                            {
                                                ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                                // Register 7 (j + 1) is not preserved across calls,
                                                // so it is parked at frame offset 32 and reloaded
                                                // after the m test.
                                                Castaway.Core.Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(7));
                                                ctx->SetU64(31, 0x0043AEBCu);
                                                ctx->SetS32(6, 12);
                                                // sub_00463750 gets the frame base, the cursor and
                                                // 12; the three 32-bit floats are then read from
                                                // frame offsets 0, 4 and 8.
                                                sub_00463750(ctx, ram);
                                                ctx->SetS32(20, ctx->GetS32(20) + 1);
                                                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 148u)));
                                                // Each m step consumes 12 bytes. With positive
                                                // fields the total returned is 152 + count * f132 *
                                                // f136 * f140 * 12; for example, count 2 with fields
                                                // 2, 3 and 4 gives 152 + 576 = 728.
                                                ctx->SetS32(22, ctx->GetS32(22) + 12);
                                                ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
                                                // The output address is a three-level pointer walk:
                                                // entry i of the offset-148 table, then word j of
                                                // that entry, then word k of that, giving the base
                                                // of an array of 6-byte triples.
                                                ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                                                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
                                                ctx->F[0] = (Castaway.Core.Ps2Float.Mul(ctx->F[0], ctx->F[20]));
                                                ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(3));
                                                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))));
                                                // CvtWS turns the product into a 32-bit integer, and
                                                // its low 16 bits are stored as the first halfword
                                                // of the triple at base + register 21.
                                                ctx->SetFpuBits(1, (uint)Castaway.Core.Ps2Float.CvtWS(ctx->F[0]));
                                                ctx->SetS32(5, (int)ctx->GetFpuBits(1));
                                                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                                                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4))));
                                                ctx->SetS32(2, ctx->GetS32(21) + ctx->GetS32(2));
                                                Castaway.Core.Ps2Memory.Write16(ctx, ram, (ctx->GetU32(2)), ((ushort)ctx->GetU32(5)));
                                                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 148u)));
                                                // The second and third components repeat the walk
                                                // from field 148 with the floats at frame offsets 4
                                                // and 8, storing at halfword offsets 2 and 4.
                                                ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u)));
                                                ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
                                                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))));
                                                ctx->F[0] = (Castaway.Core.Ps2Float.Mul(ctx->F[0], ctx->F[20]));
                                                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))));
                                                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                                                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
                                                ctx->SetFpuBits(1, (uint)Castaway.Core.Ps2Float.CvtWS(ctx->F[0]));
                                                ctx->SetS32(4, (int)ctx->GetFpuBits(1));
                                                ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(3));
                                                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))));
                                                ctx->SetS32(2, ctx->GetS32(21) + ctx->GetS32(2));
                                                Castaway.Core.Ps2Memory.Write16(ctx, ram, (ctx->GetU32(2) + 2u), ((ushort)ctx->GetU32(4)));
                                                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 148u)));
                                                ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8u)));
                                                ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
                                                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))));
                                                ctx->F[0] = (Castaway.Core.Ps2Float.Mul(ctx->F[0], ctx->F[20]));
                                                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))));
                                                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                                                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
                                                ctx->SetFpuBits(1, (uint)Castaway.Core.Ps2Float.CvtWS(ctx->F[0]));
                                                ctx->SetS32(4, (int)ctx->GetFpuBits(1));
                                                ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(3));
                                                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))));
                                                ctx->SetS32(2, ctx->GetS32(21) + ctx->GetS32(2));
                                                Castaway.Core.Ps2Memory.Write16(ctx, ram, (ctx->GetU32(2) + 4u), ((ushort)ctx->GetU32(4)));
                                                // Moves to the next triple, so m = 0, 1, 2 write at
                                                // byte offsets 0, 6 and 12 of the same leaf array.
                                                ctx->SetS32(21, ctx->GetS32(21) + 6);
                                                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 140u)));
                                                // The loop continues while m is below a fresh read
                                                // of field 140. Register 7 is restored from the
                                                // frame before the test in either case.
                                                ctx->SetU64(2, (ulong)((ctx->GetS64(20) < ctx->GetS64(2)) ? 1 : 0));
                                                ctx->SetVec(7, Castaway.Core.Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
                                                if (!(ctx->GetU64(2) != ctx->GetU64(0))) break;
                                                continue;
                                            }
                                        }
                                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 136u)));
                                        // k advances to k + 1 from register 30 and continues while
                                        // below field 136. Field 140 is reloaded as the guard for
                                        // the next k.
                                        ctx->SetU64(3, ctx->GetU64(30) + ctx->GetU64(0));
                                        ctx->SetU64(2, (ulong)((ctx->GetS64(3) < ctx->GetS64(2)) ? 1 : 0));
                                        if (!(ctx->GetU64(2) != ctx->GetU64(0)))
                                        {
                                            break;
                                        }
                                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 140u)));
                                        continue;
                                    }
                                }
                                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 132u)));
                                // j advances to j + 1 from register 7 and continues while below
                                // field 132.
                                ctx->SetU64(23, ctx->GetU64(7) + ctx->GetU64(0));
                                ctx->SetU64(2, (ulong)((ctx->GetS64(23) < ctx->GetS64(2)) ? 1 : 0));
                                if (!(ctx->GetU64(2) != ctx->GetU64(0)))
                                {
                                    break;
                                }
                                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 136u)));
                                continue;
                            }
                        }
                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 28u)));
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 144u)));
                        ctx->SetU64(2, (ulong)((ctx->GetS64(3) < ctx->GetS64(2)) ? 1 : 0));
                        bool ___b4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        // The saved i + 1 is written back to offset 24. Once it reaches a fresh
                        // read of count, field 132 is loaded into register 5 and the outer loop
                        // ends.
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 24u), (ctx->GetU32(3)));
                        if (___b4) continue;
                        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 132u)));
                        break;
                    }
                }
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 136u)));
                ctx->SetS32(8, 6);
                ctx->SetU64(31, 0x0043AFC8u);
                ctx->SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 140u)));
                // After the loops, sub_0043B018 is called once more with the same arguments as in
                // the fill loop, and its result is stored at offset 152.
                sub_0043B018(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0043AFD4u);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 152u), (ctx->GetU32(2)));
                // sub_0043B1E0 and then sub_0043B7C8 each get only the object base in register 4.
                sub_0043B1E0(ctx, ram);
                ctx->SetU64(31, 0x0043AFDCu);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0043B7C8(ctx, ram);
                // Register 3 was reused throughout, so the starting cursor is reloaded for the
                // subtraction below.
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 20u)));
            }
        }
        // Register 2 returns bytes consumed: 4 for a nonzero leading word, 152 when count is below
        // 2, and otherwise 152 plus 12 per innermost step.
        ctx->SetS32(2, ctx->GetS32(22) - ctx->GetS32(3));
        // The callee-preserved registers, the return address and FPU register 20 are restored from
        // the frame, then the 224 bytes are released.
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 192u)));
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 176u)));
        ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160u)));
        ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144u)));
        ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
        ctx->SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
        ctx->SetVec(22, Castaway.Core.Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
        ctx->SetVec(23, Castaway.Core.Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetVec(30, Castaway.Core.Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetFpuBits(20, Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 208u)));
        ctx->SetS32(29, ctx->GetS32(29) + 224);
        // Control passes to the dispatcher with the restored return address from register 31.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
