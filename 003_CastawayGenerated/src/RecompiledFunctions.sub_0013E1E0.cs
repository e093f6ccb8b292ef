/*
 * Runs one guest routine against the CPU context and guest RAM, using a 288-byte stack frame, with
 * arguments in r4 (an object pointer), r5, r6 (a flag) and f12 (a float). The routine first fills
 * the pointer field at +4 of the object loaded from the first argument when that field is zero. It
 * then fills a 15-word table on the stack by calling one table-based indirect method for keys 26
 * to 40, and passes that table, with two index/float pairs, to sub_001349D8. Next it obtains a
 * count and two buffers of that many words: one is filled by another indirect call, and the other
 * is built entry by entry through sub_00453F78 for the chosen indices. The pairs and the r6 flag
 * steer a closing run of calls on the object held in r20 before the buffers are handed back and
 * the saved registers are reloaded.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// r4 is kept in r18, r5 in r30, r6 at sp+96 and f12 in f21; r31 holds the return address that
    /// OnReturn receives at the end.
    /// </summary>
    public static void sub_0013E1E0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method returns at once, before any register or guest
        // memory is touched.
        if (RuntimeDispatcher.CheckEntry(0x0013E1E0, ctx, ram)) return;

        // Reserves the frame; r29 keeps this value until the matching +288 at the end, so every sp
        // offset below names the same slot: table at 0..56, descriptor at 64..72, pairs at 80..92,
        // flag and pointers at 96..108, saved registers from 112 up.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -288)); // Cycle 0
        // Registers 16 to 23 and 30 are saved as 128-bit values, r31 as 64 bits and f20/f21 as
        // 32-bit words; the epilogue reloads them from the same offsets, so both lists must change
        // together.
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 224), ctx->GetVec(18)); // Cycle 1
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 128), ctx->GetVec(30)); // Cycle 2
        // r18 keeps the first argument through the first half; from the second buffer loop on it
        // is reused as a cursor.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); // Cycle 3
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 280), ctx->GetFpuBits(21)); // Cycle 4
        ctx->SetU64(30, ctx->GetU64(5) + ctx->GetU64(0)); // Cycle 5
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 256), ctx->GetVec(16)); // Cycle 6
        // The float argument moves to f21 so it survives the calls below; it is handed back in f12
        // to sub_001349D8.
        ctx->SetFpuBits(21, ctx->GetFpuBits(12)); // Cycle 7
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 240), ctx->GetVec(17)); // Cycle 8
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 208), ctx->GetVec(19)); // Cycle 9
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 192), ctx->GetVec(20)); // Cycle 10
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 176), ctx->GetVec(21)); // Cycle 11
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 160), ctx->GetVec(22)); // Cycle 12
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 144), ctx->GetVec(23)); // Cycle 13
        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetU32(29) + 112), ctx->GetU64(31)); // Cycle 14
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 272), ctx->GetFpuBits(20)); // Cycle 15
        // r3 (the word at r18+8) only serves to reach the word at +380, which ends up in r20 and
        // is r4 for sub_00453F78 and every call on that object near the end.
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0))); // Cycle 16
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8))); // Cycle 17
        // The r6 flag is parked here and read back only near the end to pick between the two
        // closing call sequences.
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 96), ctx->GetU32(6)); // Cycle 18
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4))); // Cycle 19
        // The word at +380 is loaded before the branch so r20 is set on both paths.
        bool bcond_0 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetS32(20, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 380))); // Cycle 21
        // When the field at r16+4 is zero, sub_003C03B0 is called with 820 in r4, its result goes
        // to sub_0012A6B8 as r4 with r5 = 0, and that call's result is stored at r16+4.
        if (!bcond_0) // Cycle 20
        {
            // r31 is loaded with a guest return address before each call in this method.
            ctx->SetU64(31, 0x13E240UL); // Cycle 23
            ctx->SetS32(4, 820); // Cycle 24
            sub_003C03B0(ctx, ram); // Cycle 25
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // Cycle 26
            ctx->SetU64(31, 0x13E24CUL); // Cycle 27
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // Cycle 28
            sub_0012A6B8(ctx, ram); // Cycle 29
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 4), ctx->GetU32(2)); // Cycle 30
        }
        // r23 is the value now stored at r16+4, read again so both paths use the same field.
        ctx->SetS32(23, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4))); // Cycle 32
        ctx->SetS32(17, 26); // Cycle 33
        // Indirect call through a table at r23+816: the signed halfword at +16 is added to r23 to
        // form r4 and the word at +20 is the target given to CallIndirect; the same pattern recurs
        // below with other offsets.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 816))); // Cycle 34
        ctx->SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16))); // Cycle 35
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20))); // Cycle 36
        uint t0_1 = ctx->GetU32(2); // Cycle 37
        ctx->SetU64(31, 0x13E26CUL); // Cycle 38
        ctx->SetS32(4, ctx->GetS32(23) + ctx->GetS32(4)); // Cycle 39
        RuntimeDispatcher.CallIndirect(t0_1, ctx, ram); // Cycle 40
        // The result kept in r19 is stored unchanged at sp+68 later and then reduced to a buffer
        // count.
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0)); // Cycle 41
        // r21 = sp+64 and r22 = sp+80 become r4 and r5 for sub_001349D8; the addresses sp+84,
        // sp+88 and sp+92 are parked at sp+100..108 and reloaded into r6, r7 and r8 for that call.
        ctx->SetS32(21, (int)(ctx->GetS32(29) + 64)); // Cycle 42
        ctx->SetS32(2, (int)(ctx->GetS32(29) + 84)); // Cycle 43
        ctx->SetS32(22, (int)(ctx->GetS32(29) + 80)); // Cycle 44
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 100), ctx->GetU32(2)); // Cycle 45
        ctx->SetS32(2, (int)(ctx->GetS32(29) + 88)); // Cycle 46
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 104), ctx->GetU32(2)); // Cycle 47
        ctx->SetS32(2, (int)(ctx->GetS32(29) + 92)); // Cycle 48
        // r17 starts at 26 and r16 = r17 - 26 is the table slot, so the first pass uses slot 0.
        ctx->SetS32(16, ctx->GetS32(17) + -26); // Cycle 49
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 108), ctx->GetU32(2)); // Cycle 50
        while (true)
        {
            // The slot is r16 itself while it is below 15 (unsigned compare); otherwise it is the
            // result of sub_00129E30 on r17 minus 26 when r17 is below 26, or 14.
            ctx->SetU64(2, (ulong)((ctx->GetU64(16) < 15UL) ? 1 : 0)); // Cycle 52
            bool bcond_1 = (ctx->GetU64(2) != ctx->GetU64(0)); // Cycle 53
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // Cycle 54
            if (!bcond_1) // Cycle 55
            {
                ctx->SetU64(2, (ulong)((ctx->GetU64(17) < 26) ? 1 : 0)); // Cycle 56
                if (ctx->GetU64(2) == ctx->GetU64(0)) // Cycle 57
                {
                    ctx->SetS32(2, 14); // Cycle 58
                }
                else
                {
                    ctx->SetU64(31, 0x13E2B8UL); // Cycle 61
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // Cycle 62
                    sub_00129E30(ctx, ram); // Cycle 63
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + -26)); // Cycle 64
                }
            }
            // Indirect call through the table whose address is the word at r18+16: halfword +248
            // adjusts r18 into r4, word +252 is the target, and r5 carries the current key r17.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16))); // Cycle 66
            // The slot is masked to 8 bits and kept in r16 so it survives the call.
            ctx->SetU64(16, ctx->GetU64(2) & 255); // Cycle 67
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // Cycle 68
            ctx->SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 248))); // Cycle 69
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 252))); // Cycle 70
            uint t0_2 = ctx->GetU32(2); // Cycle 71
            ctx->SetU64(31, 0x13E2D8UL); // Cycle 72
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4)); // Cycle 73
            RuntimeDispatcher.CallIndirect(t0_2, ctx, ram); // Cycle 74
            // The returned r2 is stored at sp + slot*4, so slots 0..14 fill sp+0 to sp+56; key 40
            // gives slot 14 and writes sp+56.
            ctx->SetS32(16, (int)((uint)ctx->GetU32(16) << 2)); // Cycle 75
            ctx->SetS32(3, ctx->GetS32(17) + 1); // Cycle 76
            ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(16)); // Cycle 77
            // The key advances modulo 256 and the loop stops once it reaches 41, giving exactly 15
            // passes for keys 26 to 40.
            ctx->SetU64(17, ctx->GetU64(3) & 255); // Cycle 78
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2)); // Cycle 79
            ctx->SetU64(2, (ulong)((ctx->GetU64(17) < 41UL) ? 1 : 0)); // Cycle 80
            if (ctx->GetU64(2) == ctx->GetU64(0)) break; // Cycle 81
            ctx->SetS32(16, ctx->GetS32(17) + -26); // Cycle 82
        }
        // r2 becomes the word 424 bytes past a fixed guest address built from two constants;
        // meanwhile sp+64 gets the address of the table at sp+0, sp+68 the first indirect result
        // and sp+72 a zero replaced below.
        ctx->SetS32(2, 5308416); // Cycle 85
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 64), ctx->GetU32(29)); // Cycle 86
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 19760)); // Cycle 87
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 424))); // Cycle 88
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 68), ctx->GetU32(19)); // Cycle 89
        // If that word is zero, sub_004127D8 runs with r4 and r5 built from constants and r6 = r7
        // = 0; r2 (the loaded word, or that call's result) then becomes r4 for sub_00455030.
        bool bcond_2 = (ctx->GetU64(2) != ctx->GetU64(0)); // Cycle 90
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 72), ctx->GetU32(0)); // Cycle 91
        if (!bcond_2) // Cycle 92
        {
            ctx->SetS32(4, 5832704); // Cycle 93
            ctx->SetS32(5, 707395584); // Cycle 94
            ctx->SetS32(4, (int)(ctx->GetS32(4) + -9800)); // Cycle 95
            ctx->SetU64(5, ctx->GetU64(5) | 62569); // Cycle 96
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // Cycle 97
            ctx->SetU64(31, 0x13E330UL); // Cycle 98
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // Cycle 99
            sub_004127D8(ctx, ram); // Cycle 100
        }
        ctx->SetS32(5, 4915200); // Cycle 102
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // Cycle 103
        ctx->SetU64(31, 0x13E340UL); // Cycle 104
        ctx->SetS32(5, (int)(ctx->GetS32(5) + -26688)); // Cycle 105
        // The result of sub_00455030 is kept in r3.
        sub_00455030(ctx, ram); // Cycle 106
        // A zero result, or one whose word at +12 is zero, yields 0; otherwise the word at
        // result+4 is used, and it is written to sp+72.
        bool bcond_3 = (ctx->GetU64(2) == ctx->GetU64(0)); // Cycle 107
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0)); // Cycle 108
        if (!bcond_3) // Cycle 109
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12))); // Cycle 110
            bcond_3 = (ctx->GetU64(2) == ctx->GetU64(0)); // Cycle 111
        }
        if (bcond_3)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // Cycle 115
        }
        else
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4))); // Cycle 112
        }
        // f20 gets all-zero bits, i.e. +0.0f, and r16 = -1; both pairs start as (0.0f, -1), and
        // f20 and r16 keep these values for the tests after the call.
        ctx->SetFpuBits(20, ctx->GetU32(0)); // Cycle 117
        ctx->SetS32(16, -1); // Cycle 118
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100))); // Cycle 119
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0)); // Cycle 120
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104))); // Cycle 121
        ctx->SetFpuBits(12, ctx->GetFpuBits(21)); // Cycle 122
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 108))); // Cycle 123
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0)); // Cycle 124
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 72), ctx->GetU32(2)); // Cycle 125
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 84), ctx->GetU32(16)); // Cycle 126
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 92), ctx->GetU32(16)); // Cycle 127
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 80), ctx->GetFpuBits(20)); // Cycle 128
        ctx->SetU64(31, 0x13E390UL); // Cycle 129
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 88), ctx->GetFpuBits(20)); // Cycle 130
        // sub_001349D8 receives the sp+64 block, the pair addresses and the float argument in f12,
        // and may write into the pairs.
        sub_001349D8(ctx, ram); // Cycle 131
        // If a pair's float still equals 0.0f after the call, its index is forced back to -1, so
        // that pair counts as having no index below.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80)); // Cycle 132
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[20]); // Cycle 133
        bool bcond_4 = ctx->Cop1Condition; // Cycle 134
        if (bcond_4) // Cycle 135
        {
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 84), ctx->GetU32(16)); // Cycle 136
        }
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88)); // Cycle 138
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[20]); // Cycle 139
        bool bcond_5 = ctx->Cop1Condition; // Cycle 140
        if (bcond_5) // Cycle 141
        {
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 92), ctx->GetU32(16)); // Cycle 142
        }
        ctx->SetU64(31, 0x13E3C0UL); // Cycle 144
        // The result of sub_001339D8 is kept in r3 for the count lookup.
        sub_001339D8(ctx, ram); // Cycle 145
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0)); // Cycle 146
        // r19 becomes the count: 2 or more, or negative, gives 0; for 0 or 1, p = word at (word at
        // r3)+28, and the count is the word at p-4 when p is nonzero, else 0. For example r19 = 1
        // and p = 0x1000 read the count at 0x0FFC.
        ctx->SetU64(2, (ulong)((ctx->GetS64(19) < 2L) ? 1 : 0)); // Cycle 147
        if (ctx->GetU64(2) == ctx->GetU64(0)) // Cycle 148
        {
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0)); // Cycle 149
        }
        else
        {
            bool bcond_6 = (ctx->GetS64(19) < 0L); // Cycle 152
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0)); // Cycle 153
            if (!bcond_6) // Cycle 154
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0))); // Cycle 155
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28))); // Cycle 156
                bcond_6 = (ctx->GetU64(2) == ctx->GetU64(0)); // Cycle 158
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // Cycle 159
                if (!bcond_6) // Cycle 160
                {
                    // The offset 4294967292 wraps to -4 in 32-bit address arithmetic.
                    ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292))); // Cycle 163
                }
                ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0)); // Cycle 165
            }
        }
        ctx->SetU64(31, 0x13E3F8UL); // Cycle 167
        // r16 = count*4 is the byte size of each buffer; a count of 3 gives 12.
        ctx->SetS32(16, (int)((uint)ctx->GetU32(19) << 2)); // Cycle 168
        // sub_003BD250's result is r4 for sub_003BFB58 with r5 = byte size and r6 = 0, giving the
        // first buffer in r22; sub_003C0418 with the byte size gives the second buffer in r21.
        sub_003BD250(ctx, ram); // Cycle 169
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // Cycle 170
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // Cycle 171
        ctx->SetU64(31, 0x13E408UL); // Cycle 172
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // Cycle 173
        sub_003BFB58(ctx, ram); // Cycle 174
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // Cycle 175
        ctx->SetU64(31, 0x13E414UL); // Cycle 176
        ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0)); // Cycle 177
        sub_003C0418(ctx, ram); // Cycle 178
        // Indirect call through the table at the word at r18+16 (halfword +184, target +188) with
        // r5 = the second argument, r6 = the second buffer and r7 = the count.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16))); // Cycle 179
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0)); // Cycle 180
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0)); // Cycle 181
        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0)); // Cycle 182
        ctx->SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 184))); // Cycle 183
        ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0)); // Cycle 184
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 188))); // Cycle 185
        uint t0_3 = ctx->GetU32(2); // Cycle 186
        ctx->SetU64(31, 0x13E438UL); // Cycle 187
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4)); // Cycle 188
        RuntimeDispatcher.CallIndirect(t0_3, ctx, ram); // Cycle 189
        // With a positive count the first buffer is zeroed word by word; a count of 3 clears r22,
        // r22+4 and r22+8. The guard matters because the do-while body would otherwise run once
        // even for a count of 0.
        bool bcond_7 = (ctx->GetS64(19) <= 0L); // Cycle 190
        ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0)); // Cycle 191
        if (!bcond_7) // Cycle 192
        {
            ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0)); // Cycle 193
            do
            {
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(2)), ctx->GetU32(0)); // Cycle 195
                ctx->SetS32(16, ctx->GetS32(16) + -1); // Cycle 196
                bcond_7 = (ctx->GetU64(16) != ctx->GetU64(0)); // Cycle 197
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 4)); // Cycle 198
            } while (bcond_7); // Cycle 199
        }
        // r16 is the index, r18 now walks the first buffer and r17 the second. An entry is handled
        // only when the second buffer's word is nonzero and the index equals the one at sp+84 or
        // sp+92; then sub_00453F78 gets r4 = r20, r5 = entry, r6 = index, and its result goes into
        // the first buffer at the same position.
        bcond_7 = (ctx->GetS64(19) <= 0L); // Cycle 201
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0)); // Cycle 202
        if (!bcond_7) // Cycle 203
        {
            ctx->SetU64(18, ctx->GetU64(22) + ctx->GetU64(0)); // Cycle 204
            ctx->SetU64(17, ctx->GetU64(21) + ctx->GetU64(0)); // Cycle 205
            bool bcond_8;
            do
            {
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0))); // Cycle 207
                bcond_7 = (ctx->GetU64(5) == ctx->GetU64(0)); // Cycle 208
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84))); // Cycle 209
                if (!bcond_7) // Cycle 210
                {
                    bcond_7 = (ctx->GetU64(16) == ctx->GetU64(2)); // Cycle 211
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 92))); // Cycle 212
                    if (bcond_7 || ctx->GetU64(16) == ctx->GetU64(2)) // Cycle 213
                    {
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0)); // Cycle 219
                        ctx->SetU64(31, 0x13E498UL); // Cycle 220
                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0)); // Cycle 221
                        sub_00453F78(ctx, ram); // Cycle 222
                        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(18)), ctx->GetU32(2)); // Cycle 223
                    }
                }
                ctx->SetS32(16, ctx->GetS32(16) + 1); // Cycle 225
                ctx->SetS32(18, (int)(ctx->GetS32(18) + 4)); // Cycle 227
                ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(19)) ? 1 : 0)); // Cycle 228
                bcond_8 = (ctx->GetU64(2) != ctx->GetU64(0)); // Cycle 229
                ctx->SetS32(17, (int)(ctx->GetS32(17) + 4)); // Cycle 230
            } while (bcond_8); // Cycle 231
        }
        // Indirect call through the table at r23+816 again (halfword +224, target +228); its float
        // result in f0 is kept in f20.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 816))); // Cycle 233
        ctx->SetS32(16, -1); // Cycle 234
        ctx->SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 224))); // Cycle 235
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 228))); // Cycle 236
        uint t0_4 = ctx->GetU32(3); // Cycle 237
        ctx->SetU64(31, 0x13E4C8UL); // Cycle 238
        ctx->SetS32(4, ctx->GetS32(23) + ctx->GetS32(4)); // Cycle 239
        RuntimeDispatcher.CallIndirect(t0_4, ctx, ram); // Cycle 240
        ctx->SetFpuBits(20, ctx->GetFpuBits(0)); // Cycle 241
        ctx->SetU64(31, 0x13E4D4UL); // Cycle 242
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0)); // Cycle 243
        // sub_00454338 is called on r20 before any pair is applied.
        sub_00454338(ctx, ram); // Cycle 244
        // For each pair whose index is not -1, sub_004542B8 gets r4 = r20, r5 = the index, f12 =
        // the pair's float and f13 = the float from the indirect call; the 80/84 pair goes first.
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84))); // Cycle 245
        bool bcond_9 = (ctx->GetU64(5) == ctx->GetU64(16)); // Cycle 246
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80)); // Cycle 247
        if (!bcond_9) // Cycle 248
        {
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0)); // Cycle 249
            ctx->SetU64(31, 0x13E4ECUL); // Cycle 250
            ctx->SetFpuBits(13, ctx->GetFpuBits(20)); // Cycle 251
            sub_004542B8(ctx, ram); // Cycle 252
        }
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 92))); // Cycle 254
        bcond_9 = (ctx->GetU64(5) == ctx->GetU64(16)); // Cycle 255
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88)); // Cycle 256
        if (!bcond_9) // Cycle 257
        {
            ctx->SetFpuBits(13, ctx->GetFpuBits(20)); // Cycle 258
            ctx->SetU64(31, 0x13E504UL); // Cycle 259
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0)); // Cycle 260
            sub_004542B8(ctx, ram); // Cycle 261
        }
        // A nonzero r6 flag calls sub_004543F0 then sub_00454030 on r20; a zero flag calls
        // sub_00454260 and sub_00444EB0 (both with r5 = the second argument) and then
        // sub_004540B8.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96))); // Cycle 263
        bcond_9 = (ctx->GetU64(2) == ctx->GetU64(0)); // Cycle 264
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0)); // Cycle 265
        if (!bcond_9) // Cycle 266
        {
            ctx->SetU64(31, 0x13E518UL); // Cycle 267
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0)); // Cycle 268
            sub_004543F0(ctx, ram); // Cycle 269
            ctx->SetU64(31, 0x13E520UL); // Cycle 270
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0)); // Cycle 271
            sub_00454030(ctx, ram); // Cycle 272
        }
        else
        {
            ctx->SetU64(31, 0x13E530UL); // Cycle 275
            ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0)); // Cycle 276
            sub_00454260(ctx, ram); // Cycle 277
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0)); // Cycle 278
            ctx->SetU64(31, 0x13E53CUL); // Cycle 279
            ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0)); // Cycle 280
            sub_00444EB0(ctx, ram); // Cycle 281
            ctx->SetU64(31, 0x13E544UL); // Cycle 282
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0)); // Cycle 283
            sub_004540B8(ctx, ram); // Cycle 284
        }
        ctx->SetU64(31, 0x13E54CUL); // Cycle 286
        // The first buffer goes to sub_003BFF60 with a new sub_003BD250 result, the same pairing
        // used with sub_003BFB58 when the buffer was obtained.
        sub_003BD250(ctx, ram); // Cycle 287
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // Cycle 288
        ctx->SetU64(31, 0x13E558UL); // Cycle 289
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0)); // Cycle 290
        sub_003BFF60(ctx, ram); // Cycle 291
        // The second buffer is passed to sub_003C0540 only when nonzero; r16 is reloaded from the
        // frame on both paths, so it holds the saved value whichever branch runs.
        bcond_9 = (ctx->GetU64(21) == ctx->GetU64(0)); // Cycle 292
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256)); // Cycle 293
        if (!bcond_9) // Cycle 294
        {
            ctx->SetU64(31, 0x13E568UL); // Cycle 295
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0)); // Cycle 296
            sub_003C0540(ctx, ram); // Cycle 297
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256)); // Cycle 298
        }
        // Reloads the registers saved at entry, from the same offsets.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240)); // Cycle 300
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224)); // Cycle 301
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208)); // Cycle 302
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192)); // Cycle 303
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176)); // Cycle 304
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160)); // Cycle 305
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144)); // Cycle 306
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128)); // Cycle 307
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112)); // Cycle 308
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 280)); // Cycle 309
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 272)); // Cycle 310
        // The table-address slot at sp+64 is cleared before the frame is released.
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 64), ctx->GetU32(0)); // Cycle 311
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 288)); // Cycle 312
        // Control leaves through OnReturn with the restored r31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
