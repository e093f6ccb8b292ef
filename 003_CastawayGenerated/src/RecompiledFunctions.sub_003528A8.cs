/*
 * Fills a structure whose address arrives in register 4, using the register file in ctx and the
 * memory in ram. It reserves a stack frame and saves registers. It stores the result of
 * sub_004127D8 at base+0; a zero result skips straight to the register restore. Otherwise it
 * stores results from sub_00455030 and sub_0034A7D0 at base+4 through base+24. It also sums column
 * words into base+28, stores up to seven more call results from base+1236, and writes two floats
 * taken from a shared word table. Register 16 holds the base throughout, so it survives every
 * nested call.
 */
using Castaway.Core;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    public static void sub_003528A8(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports true, the method returns before touching the stack or any
        // register, so no frame is built and no restore runs.
        if (RuntimeDispatcher.CheckEntry(3483816u, ctx, ram)) return;
        // Register 29 serves as the stack pointer: 176 bytes are reserved, saved registers go at
        // offsets 32 to 175, register 31 at 16, and offset 0 later holds a pointer needed at the
        // end.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        // Register 5, the second argument to sub_004127D8, is built in two steps: the upper half
        // here, then the low 16 bits ORed in below.
        ctx->SetS32(5, unchecked((int)0xCD230000));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        ctx->SetU64(5, ctx->GetU64(5) | 54259ul);
        // Adding register 0, which always reads zero, is a plain copy: the incoming first argument
        // becomes the base pointer in register 16.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        ctx->SetS32(4, 5832704);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        ctx->SetS32(4, ctx->GetS32(4) + -9800);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        // Registers 6 and 7 are zeroed as the third and fourth arguments.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // Register 31 is set before each call, as a jump-and-link would set it; this overwrites
        // the caller's value, which is why it was saved at offset 16 first.
        ctx->SetU64(31, 3483892ul);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004127D8(ctx, ram);
        // The result is stored at base+0 even when zero, and a zero result then bypasses all
        // further work.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            // Arguments for sub_00455030 are the base+0 result and an address below 0x004E0000.
            // Across the five calls of this kind, these second arguments lie 16 bytes apart, from
            // -15104 to -15040.
            ctx->SetS32(5, unchecked((int)0x004E0000));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + -15104);
            ctx->SetU64(31, 3483920ul);
            // Register 17 is computed before the call so it survives it; it only serves as a
            // nonzero test for the store address.
            ctx->SetS32(17, ctx->GetS32(16) + 4);
            sub_00455030(ctx, ram);
            // Both branches leave base+4 equal to the call's result, since a zero result writes
            // register 0, which is also zero; the store is skipped only if the address base+4 is
            // itself zero.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                if (!(ctx->GetU64(17) == ctx->GetU64(0)))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
                }
            }
            else if (!(ctx->GetU64(17) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            // The address base+136 is parked at stack offset 0, so that the final float stores can
            // still find base+140 and base+144 after the calls have changed the temporaries.
            ctx->SetS32(3, ctx->GetS32(16) + 136);
            // Saved registers take bases and addresses that must outlive the calls below.
            // Registers 21, 30 and 22 supply address bases, and 18, 19, 20 and 23 are the
            // addresses tested before the stores to base+12, +8, +16 and +20.
            ctx->SetS32(21, unchecked((int)0x00510000));
            ctx->SetS32(30, unchecked((int)0x004E0000));
            ctx->SetS32(18, ctx->GetS32(16) + 12);
            ctx->SetS32(19, ctx->GetS32(16) + 8);
            ctx->SetS32(20, ctx->GetS32(16) + 16);
            ctx->SetS32(23, ctx->GetS32(16) + 20);
            ctx->SetS32(22, 0x004A0000);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // Word 12 of the base+4 record is the outer loop count, and register 4 starts the
                // outer index at zero. A count of zero skips both loops.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(3, unchecked((int)0x004B0000));
                    ctx->SetS32(17, 12);
                    // The halfword is zero-extended, shifted up 16, then arithmetically shifted
                    // back, so registers 14 and 10 hold a signed column count. For example, 0xFFFF
                    // becomes -1, and any count of zero or less skips the inner loop.
                    ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 26376u));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
                    ctx->SetU64(15, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(14, ctx->GetS32(2) >> 16);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    do
                    {
                        bool skipInner = ctx->GetS64(14) <= 0;
                        // The next outer index is kept in register 12 because the inner loop
                        // reuses register 4 for loaded words.
                        ctx->SetS32(12, ctx->GetS32(4) + 1);
                        if (!skipInner)
                        {
                            // The row offset is the outer index times the 12-byte stride in
                            // register 17; row 3, for example, starts 36 bytes in. LO and HI get
                            // the words a multiply would leave.
                            long result = (long)ctx->GetS32(4) * (long)ctx->GetS32(17);
                            ctx->LO = unchecked((ulong)(int)result);
                            ctx->HI = unchecked((ulong)(int)(result >> 32));
                            ctx->SetS32(11, (int)result);
                            ctx->SetS32(10, ctx->GetS32(15) >> 16);
                            ctx->SetS32(9, 65536);
                            // Register 7 walks the destination words from base+28, and register 9
                            // holds the next column index shifted up 16 bits, stepping by 65536.
                            ctx->SetS32(7, ctx->GetS32(16) + 28);
                            ctx->SetS32(13, 65536);
                            do
                            {
                                // Each pass reloads base+4 and takes the row array from its word
                                // 4. It finds row i at array+i*12, follows that row's word-4
                                // pointer and indexes column j at +j*4. The word found there is
                                // added to the destination word. The loop continues while j+1 is
                                // below the signed count: with a count of 3, columns 0, 1 and 2
                                // are summed, then 3 < 3 ends it.
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                                ctx->SetU64(2, ctx->GetU64(9) + ctx->GetU64(0));
                                ctx->SetS32(6, (int)(ctx->GetU32(8) << 2));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                                ctx->SetS32(8, ctx->GetS32(2) >> 16);
                                ctx->SetS32(9, ctx->GetS32(9) + ctx->GetS32(13));
                                ctx->SetU64(5, (ulong)(ctx->GetS64(8) < ctx->GetS64(10) ? 1 : 0));
                                ctx->SetS32(3, ctx->GetS32(11) + ctx->GetS32(3));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(6));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(4));
                                ctx->SetS32(7, ctx->GetS32(7) + 4);
                            }
                            while (!(ctx->GetU64(5) == ctx->GetU64(0)));
                        }
                        // The outer test compares the next index with the count as unsigned
                        // values, re-reading the count from memory; register 8 is reset so each
                        // row starts at column 0.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                        ctx->SetU64(4, ctx->GetU64(12) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(2) ? 1 : 0));
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    while (!(ctx->GetU64(2) == ctx->GetU64(0)));
                }
            }
            // The result of sub_0034A7D0 is stored at base+24 only after the next call's arguments
            // are set, since those steps leave register 2 untouched.
            ctx->SetU64(31, 3484168ul);
            ctx->SetS32(4, ctx->GetS32(21) + 19760);
            sub_0034A7D0(ctx, ram);
            // The other four sub_00455030 calls reload base+0 as the first argument because
            // register 4 does not survive a call. Their results go to base+12, +8, +16 and +20 in
            // turn.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(5, ctx->GetS32(30) + -15088);
            ctx->SetU64(31, 3484184ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(2));
            sub_00455030(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                if (!(ctx->GetU64(18) == ctx->GetU64(0)))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
                }
            }
            else if (!(ctx->GetU64(18) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(2, unchecked((int)0x004E0000));
            ctx->SetU64(31, 3484232ul);
            ctx->SetS32(5, ctx->GetS32(2) + -15072);
            sub_00455030(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                if (!(ctx->GetU64(19) == ctx->GetU64(0)))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
                }
            }
            else if (!(ctx->GetU64(19) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(3, unchecked((int)0x004E0000));
            ctx->SetU64(31, 3484280ul);
            ctx->SetS32(5, ctx->GetS32(3) + -15056);
            sub_00455030(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                if (!(ctx->GetU64(20) == ctx->GetU64(0)))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
                }
            }
            else if (!(ctx->GetU64(20) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(0));
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(2, unchecked((int)0x004E0000));
            ctx->SetU64(31, 3484328ul);
            ctx->SetS32(5, ctx->GetS32(2) + -15040);
            sub_00455030(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                if (!(ctx->GetU64(23) == ctx->GetU64(0)))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(2));
                }
            }
            else if (!(ctx->GetU64(23) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(0));
            }
            // The follow-up block runs only when base+24 is nonzero; register 3 is set on both
            // paths because the table code at the end needs it.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
            bool noChild = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(3, unchecked((int)0x00500000));
            if (!noChild)
            {
                // When word 20 of the base+24 record is nonzero, it becomes the second argument to
                // sub_004127D8, and the result lands at base+1236; when zero, base+1236 is left
                // unchanged.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20u));
                bool noFirst = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(4, 5832704);
                if (!noFirst)
                {
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(4) + -16576);
                    ctx->SetU64(31, 3484400ul);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_004127D8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1236u, ctx->GetU32(2));
                }
                // base+24 is re-read because register 2 was overwritten. Word 24 of that record
                // feeds a matching call whose result goes to base+1240.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
                bool noSecond = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(4, unchecked((int)0x00580000));
                if (!noSecond)
                {
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(4) + 32008);
                    ctx->SetU64(31, 3484436ul);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_004127D8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1240u, ctx->GetU32(2));
                }
                // The loop makes five passes: register 18 counts 4, 3, 2, 1, 0 and stops at -1.
                // Register 19 walks five table words below 0x004A0000, and register 17 walks the
                // slots from base+1244 to base+1260.
                ctx->SetS32(2, 4849664);
                ctx->SetS32(20, ctx->GetS32(16) + 152);
                ctx->SetS32(19, ctx->GetS32(2) + -20592);
                ctx->SetS32(21, unchecked((int)0x00580000));
                ctx->SetS32(17, ctx->GetS32(16) + 1244);
                ctx->SetS32(18, 4);
                do
                {
                    // sub_00455140 receives base+0, base+12 and the current table word. Its result
                    // overwrites base+152 on each pass, so only the last pass's result remains
                    // there.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                    ctx->SetU64(31, 3484480ul);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    sub_00455140(ctx, ram);
                    if (!(ctx->GetU64(20) == ctx->GetU64(0)))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 152u, ctx->GetU32(2));
                    }
                    // When word 4 of the base+152 record is nonzero, the sub_004127D8 result fills
                    // the current slot; otherwise the slot keeps its old contents, but the
                    // pointers still advance.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152u));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    bool noEntry = ctx->GetU64(5) == ctx->GetU64(0);
                    ctx->SetS32(4, ctx->GetS32(21) + 21856);
                    if (!noEntry)
                    {
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 3484516ul);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_004127D8(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                    }
                    ctx->SetS32(17, ctx->GetS32(17) + 4);
                    ctx->SetS32(18, ctx->GetS32(18) + -1);
                    ctx->SetS32(19, ctx->GetS32(19) + 4);
                }
                while (ctx->GetS64(18) >= 0);
                // Register 3 is set again because the loop's calls may have changed it, and the
                // table code uses it as an address base.
                ctx->SetS32(3, unchecked((int)0x00500000));
            }
            // Register 6 becomes a mask: the word 1660 bytes below 0x00500000, minus one. Register
            // 2 is the index word 488 bytes below 0x004A0000; the unsigned additions wrap to these
            // negative offsets. The masked index picks a word from the table at 0x00580000-19712
            // and is stored back incremented. If the count word is 256, index 255 reads slot 255
            // and stores 256; the next read masks 256 to slot 0. The wrap is exact only when the
            // count is a power of two.
            ctx->SetS32(2, unchecked((int)0x00580000));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294965636u));
            ctx->SetS32(7, ctx->GetS32(2) + -19712);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294966808u));
            ctx->SetS32(6, ctx->GetS32(6) + -1);
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(6));
            ctx->SetS32(3, (int)(ctx->GetU32(2) << 2));
            ctx->SetS32(4, ctx->GetS32(2) + 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 4294966808u, ctx->GetU32(2));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 4294966808u, ctx->GetU32(4));
            // Shifting left then right by 9 keeps the low 23 bits. ORing in 1065353216, the IEEE
            // 754 single-precision bits of 1.0, gives a float from 1.0 up to just under 2.0;
            // subtracting 1.0 leaves 0 up to just under 1. A word of 0 gives 0, and a word with
            // all 23 low bits set gives about 0.99999988.
            ctx->SetS32(5, (int)(ctx->GetU32(5) << 9));
            ctx->SetS32(5, (int)(ctx->GetU32(5) >> 9));
            ctx->SetS32(8, 1065353216);
            ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(8));
            ctx->SetFpuBits(1, ctx->GetU32(5));
            ctx->SetFpuBits(4, ctx->GetU32(8));
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
            // The second value repeats the same steps with the incremented index, so the two
            // floats come from consecutive slots, and the index ends two slots later after
            // wrapping.
            ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(6));
            ctx->SetS32(2, (int)(ctx->GetU32(4) << 2));
            ctx->SetS32(5, ctx->GetS32(4) + 1);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 4294966808u, ctx->GetU32(4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 4294966808u, ctx->GetU32(5));
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 9));
            ctx->SetS32(3, (int)(ctx->GetU32(3) >> 9));
            ctx->SetS32(8, 1065353216);
            ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(8));
            ctx->SetFpuBits(0, ctx->GetU32(3));
            ctx->SetFpuBits(4, ctx->GetU32(8));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[4]);
            // The first float goes to base+136 and the second to base+140 through the pointer
            // saved at offset 0; base+144 is cleared.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136u, ctx->GetFpuBits(1));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(0));
        }
        // Registers are reloaded from the offsets they were saved to, and register 31 is reloaded
        // before the frame is released. OnReturn therefore gets the caller's link value, not one
        // set for a nested call.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
