/*
 * Two routines that run on the emulated CPU state in ctx and on emulated memory in ram, and pass
 * arguments and results in numbered registers. sub_0019F0A8 picks an index from r5 and reads a
 * pointer slot in an array that starts 96 bytes into the structure at r4. When the slot is empty,
 * it creates an entry through sub_00245F08 and checks it with an indirect call; it then returns
 * the slot's contents in r2. sub_0019F188 gets an object either from sub_0045E440 or through
 * sub_0019E6C0 and sub_00409AA8, chosen by the word at offset 12 of the structure in r5. It then
 * drives that object through calls taken from its table and passes two 1024-byte buffers to
 * sub_001DEF78. Both routines save r16–r20 and r31 on the stack and restore them before handing
 * r31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>Auto-generated recompiled PS2 functions.</summary>
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>Recompiled from LAB_0019f0a8</summary>
        public static void sub_0019F0A8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the method returns before moving r29, so no registers
            // are saved and OnReturn is not reached.
            if (RuntimeDispatcher.CheckEntry(0x0019F0A8U, ctx, ram)) return;
            // The 96-byte frame holds r31 at offset 0 and the full 128-bit r20, r19, r18, r17 and
            // r16 at 16, 32, 48, 64 and 80; the epilogue reads back the same offsets.
            ctx->SetS32(29, ctx->GetS32(29) + (int)(-96)); // addiu.64
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)48, ctx->GetVec(18)); // sq.128
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)80, ctx->GetVec(16)); // sq.128
            // r18 keeps the structure pointer from r4 across the calls, because r4 is reused for
            // the slot offset.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); // move.64
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)64, ctx->GetVec(17)); // sq.128
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)32, ctx->GetVec(19)); // sq.128
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)16, ctx->GetVec(20)); // sq.128
            // The index is clamped before use: r5 values 0 to 4 pass through, exactly 5 becomes 7,
            // and a negative value or one above 5 becomes 0. For example, r5=3 gives offset 12,
            // r5=5 gives 28, and r5=-1 or 9 gives 0.
            bool cond_r5_lt_zero_signed = ctx->GetS64(5) < (long)(ulong)(0UL);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd.64
            bool indexReady = false;
            if (!cond_r5_lt_zero_signed)
            {
                ctx->SetU64(2, (ctx->GetS64(5) < (long)(ulong)(5UL)) ? 1UL : 0UL); // slti
                bool cond_r2_ne_zero = ctx->GetU64(2) != (ulong)(0);
                // This shift is kept only on the 0–4 path; the other paths rewrite r5 and
                // recompute the offset below.
                ctx->SetS32(4, (int)ctx->GetU32(5) << 2); // lsa
                if (cond_r2_ne_zero)
                {
                    indexReady = true;
                }
                else
                {
                    ctx->SetS32(2, (int)(5L)); // addiu
                    // The comparison with 5 is taken before r5 is cleared, so only an input of
                    // exactly 5 reaches the assignment of 7.
                    bool cond_r5_ne_r2 = ctx->GetU64(5) != ctx->GetU64(2);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // move.64
                    if (!cond_r5_ne_r2)
                    {
                        ctx->SetS32(5, (int)(7L)); // addiu
                    }
                }
            }
            else
            {
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // move.64
            }
            if (!indexReady)
            {
                ctx->SetS32(4, (int)ctx->GetU32(5) << 2); // lsa
            }
            // r17 is the slot address: with r18=1000 and r5=2 it is 1000+96+8=1104.
            ctx->SetS32(3, (int)(ctx->GetS32(18) + (int)(96L))); // addiu
            ctx->SetS32(17, ctx->GetS32(3) + ctx->GetS32(4)); // addu
            // The base is kept in r19 and the offset in r20 so that the slot address can be
            // rebuilt after the calls.
            ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0)); // move.64
            ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)))); // lw
            bool cond_r2_ne_zero_1 = ctx->GetU64(2) != (ulong)(0);
            ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0)); // move.64
            bool resultReady = false;
            // A nonzero slot skips creation, and its existing value is returned.
            if (!cond_r2_ne_zero_1)
            {
                // r2 becomes all ones. The word at r18+8 is read sign-extended, so a stored
                // 0xFFFFFFFF compares equal, no entry is created, and the empty slot's 0 is
                // returned.
                ctx->SetS32(2, (int)(-65536L)); // addiu
                ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)(int)8))); // lw
                ctx->SetU64(2, ctx->GetU64(2) | (ulong)(65535UL)); // or
                bool cond_r3_eq_r2 = ctx->GetU64(3) == ctx->GetU64(2);
                // r16 is 129 plus the clamped index, so it is 129 to 133 or 136. The sll/sra pair
                // below sign-extends its low 16 bits, and these values come through unchanged.
                ctx->SetS32(16, (int)(ctx->GetS32(5) + (int)(129L))); // addiu
                if (!cond_r3_eq_r2)
                {
                    ctx->SetS32(16, (int)ctx->GetU32(16) << 16); // sll
                    ctx->SetU64(31, 1700140UL); // jal
                    // This runs after r31 is set but before the call; r16 later goes to the
                    // indirect call in r6.
                    ctx->SetS32(16, ctx->GetS32(16) >> 16); // sra
                    sub_00245F08(ctx, ram);
                    // The slot holds the new pointer from r2 before the indirect call below is
                    // made.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), (uint)(ctx->GetU64(2))); // sw
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0)); // move.64
                    ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)))); // lw
                    ctx->SetS32(5, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)(int)8))); // lw
                    // The first word of the new entry points to a table. The signed halfword at
                    // table+16 is added to the entry pointer to form r4, and the word at table+20
                    // is the call target. r5 carries the word at r18+8.
                    ctx->SetS32(4, (int)(short)(ushort)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)(int)16))); // lh
                    ctx->SetS32(7, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(int)20))); // lw
                    uint jalr_target = ctx->GetU32(7);
                    ctx->SetU64(31, 1700172UL); // jalr
                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4)); // addu
                    RuntimeDispatcher.CallIndirect(jalr_target, ctx, ram);
                    // A zero result keeps the new pointer in the slot. A nonzero result passes the
                    // slot's pointer to sub_00245F30, and the slot is then cleared, so 0 is
                    // returned.
                    bool cond_r2_eq_zero = ctx->GetU64(2) == (ulong)(0);
                    // r3 is rebuilt from r19+r20 because the calls can change r3, while r19 and
                    // r20 are restored by callees.
                    ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(20)); // addu
                    if (cond_r2_eq_zero)
                    {
                        resultReady = true;
                    }
                    else
                    {
                        ctx->SetU64(31, 1700188UL); // jal
                        ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)))); // lw
                        sub_00245F30(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), (uint)(ctx->GetU64(0))); // sw
                    }
                }
            }
            if (!resultReady)
            {
                ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(20)); // addu
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)80)); // lq.128
            // The return value in r2 is the slot's final contents, read before the saved registers
            // are reloaded.
            ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)))); // lw
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)64)); // lq.128
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)48)); // lq.128
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)32)); // lq.128
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)16)); // lq.128
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld.64
            ctx->SetS32(29, ctx->GetS32(29) + (int)((long)96)); // addiu.64
            // OnReturn receives the r31 value reloaded from offset 0 of the frame.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>Recompiled from LAB_0019f188</summary>
        public static void sub_0019F188(CpuContext* ctx, byte* ram)
        {
            // The entry check works as in sub_0019F0A8: a true result skips the whole body.
            if (RuntimeDispatcher.CheckEntry(0x0019F188U, ctx, ram)) return;
            // The 112-byte frame holds r31 at 16 and r20, r19, r18, r17 and r16 at 32, 48, 64, 80
            // and 96. The words at offsets 0, 4 and 8 are locals whose addresses are passed to
            // callees.
            ctx->SetS32(29, ctx->GetS32(29) + (int)(-112)); // addiu.64
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)80, ctx->GetVec(17)); // sq.128
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)64, ctx->GetVec(18)); // sq.128
            // r17 holds the object that the rest of the method works on. It starts at zero, so if
            // neither path below yields one, the main block is skipped.
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0)); // move.64
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)32, ctx->GetVec(20)); // sq.128
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0)); // move.64
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)96, ctx->GetVec(16)); // sq.128
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)48, ctx->GetVec(19)); // sq.128
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)(int)16, ctx->GetU64(31)); // sd.64
            // The word at r18+12 chooses the path. When it is zero, sub_0045E440 is called with r4
            // set to the sum of the two immediates, r5=32, r6=32 and r7=0, and its result becomes
            // r17.
            ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)(int)12))); // lw
            bool cond_r2_ne_zero = ctx->GetU64(2) != (ulong)(0);
            ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0)); // move.64
            if (!cond_r2_ne_zero)
            {
                ctx->SetS32(4, (int)(4915200L)); // addiu
                ctx->SetS32(5, (int)(32L)); // addiu
                ctx->SetS32(4, ctx->GetS32(4) + (int)(19760L)); // addiu
                ctx->SetS32(6, (int)(32L)); // addiu
                ctx->SetU64(31, 1700304UL); // jal
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // move.64
                sub_0045E440(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0)); // move.64
            }
            else
            {
                // On the other path, r4 is the word at r20 and r5 is the address of the local word
                // at r29+0. That word is zeroed before the call and read back after it as an
                // output.
                ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)))); // lw
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // move.64
                ctx->SetU64(31, 1700328UL); // jal
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)(ctx->GetU64(0))); // sw
                sub_0019E6C0(ctx, ram);
                ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)))); // lw
                bool cond_r2_eq_zero = ctx->GetU64(2) == (ulong)(0);
                if (!cond_r2_eq_zero)
                {
                    // The argument for sub_00409AA8 is the word at +20 of the returned item. If
                    // that is zero, the word at +20 of the item pointed to by its +24 is used
                    // instead, or 0 when +24 is also zero.
                    ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(int)20))); // lw
                    bool cond_r4_eq_zero_1 = ctx->GetU64(4) == (ulong)(0);
                    if (cond_r4_eq_zero_1)
                    {
                        ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(int)24))); // lw
                        bool cond_r2_eq_zero_1 = ctx->GetU64(2) == (ulong)(0);
                        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0)); // move.64
                        if (!cond_r2_eq_zero_1)
                        {
                            ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(int)20))); // lw
                        }
                    }
                    ctx->SetU64(31, 1700376UL); // jal
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // move.64
                    sub_00409AA8(ctx, ram);
                    ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)))); // lw
                    ctx->SetU64(31, 1700388UL); // jal
                    // r17 takes the sub_00409AA8 result before sub_004525B8 is called with the
                    // local word.
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0)); // move.64
                    sub_004525B8(ctx, ram);
                }
            }
            bool cond_r17_eq_zero = ctx->GetU64(17) == (ulong)(0);
            // r16 is reloaded here on both paths. The block below reuses r16 as a buffer cursor
            // and reloads it again afterwards.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)96)); // lq.128
            if (!cond_r17_eq_zero)
            {
                ctx->SetU64(31, 1700404UL); // jal
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // move.64
                sub_004642F8(ctx, ram);
                // The sub_004642F8 result stays in r19 so it can be passed with r17 to
                // sub_00464350 near the end.
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0)); // move.64
                // The flag is read again from memory rather than reused, so its value after the
                // calls decides which branch runs.
                ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)(int)12))); // lw
                bool cond_r2_eq_zero_2 = ctx->GetU64(2) == (ulong)(0);
                // r17+36 points to a table. Each call through it adds a signed halfword to r17 to
                // form r4 and jumps to the word that follows; the pairs used are 56/60, 64/68,
                // 72/76 and 112/116. The table pointer is reloaded after each call because r3 is
                // not preserved.
                ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(int)36))); // lw
                if (cond_r2_eq_zero_2)
                {
                    // Both branches make the same call through table+60; the only difference is
                    // r5, which is 2 when the flag is zero and 1 otherwise.
                    ctx->SetS32(5, (int)(2L)); // addiu
                    ctx->SetS32(4, (int)(short)(ushort)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)(int)56))); // lh
                    ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(int)60))); // lw
                    uint jalr_target = ctx->GetU32(2);
                    ctx->SetU64(31, 1700440UL); // jalr
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4)); // addu
                    RuntimeDispatcher.CallIndirect(jalr_target, ctx, ram);
                    ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(int)36))); // lw
                }
                else
                {
                    ctx->SetS32(5, (int)(1L)); // addiu
                    ctx->SetS32(4, (int)(short)(ushort)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)(int)56))); // lh
                    ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(int)60))); // lw
                    uint jalr_target_1 = ctx->GetU32(2);
                    ctx->SetU64(31, 1700468UL); // jalr
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4)); // addu
                    RuntimeDispatcher.CallIndirect(jalr_target_1, ctx, ram);
                    ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(int)36))); // lw
                }
                // These are the addresses of the locals at r29+4 and r29+8. OR matches addition
                // only while the low bits of r29 are clear.
                ctx->SetU64(6, ctx->GetU64(29) | (ulong)(4UL)); // or
                ctx->SetU64(7, ctx->GetU64(29) | (ulong)(8UL)); // or
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // move.64
                ctx->SetS32(4, (int)(short)(ushort)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)(int)64))); // lh
                ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(int)68))); // lw
                uint jalr_target_2 = ctx->GetU32(2);
                ctx->SetU64(31, 1700500UL); // jalr
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4)); // addu
                RuntimeDispatcher.CallIndirect(jalr_target_2, ctx, ram);
                // The returned value is passed to sub_001DEF78 along with r18 and the length 1024.
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // move.64
                ctx->SetS32(6, (int)(1024L)); // addiu
                ctx->SetU64(31, 1700516UL); // jal
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // move.64
                sub_001DEF78(ctx, ram);
                ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(int)36))); // lw
                ctx->SetS32(4, (int)(short)(ushort)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)(int)72))); // lh
                ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(int)76))); // lw
                uint jalr_target_3 = ctx->GetU32(2);
                ctx->SetU64(31, 1700536UL); // jalr
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4)); // addu
                RuntimeDispatcher.CallIndirect(jalr_target_3, ctx, ram);
                // The result of the +76 call is kept in r16, which callees preserve. It is first
                // passed to the second sub_001DEF78 call and then walked by the loop.
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // move.64
                ctx->SetU64(31, 1700556UL); // jal
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // move.64
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // move.64
                ctx->SetS32(6, (int)(1024L)); // addiu
                sub_001DEF78(ctx, ram);
                // The loop runs 256 times, with r5 counting down from 255 to 0, and covers 1024
                // bytes in 4-byte steps. Byte 3 of each step is capped at 128: 200 becomes 128, 80
                // stays 80, and 128 reads as negative and is written as 128.
                ctx->SetS32(5, (int)(255L)); // addiu
                bool cond_r5_nonneg_signed;
                do
                {
                    ctx->SetS32(2, (int)(sbyte)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + (uint)(int)3))); // lb
                    ctx->SetS32(4, (int)(128L)); // addiu
                    // The signed byte decides the branch, and the unsigned copy in r3 is what gets
                    // written back when the byte is not negative.
                    bool cond_r2_lt_zero_signed = ctx->GetS64(2) < (long)(ulong)(0UL);
                    ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + (uint)(int)3))); // lbu
                    if (!cond_r2_lt_zero_signed)
                    {
                        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0)); // move.64
                    }
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + (uint)(int)3, (byte)(ctx->GetU32(4))); // sb
                    ctx->SetS32(5, ctx->GetS32(5) + (int)(-1)); // addiu
                    cond_r5_nonneg_signed = ctx->GetS64(5) >= (long)(ulong)(0UL);
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + (int)(4L))); // addiu
                } while (cond_r5_nonneg_signed);
                // The table pointer is read into r2 here, and the target is read into r3.
                ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(int)36))); // lw
                ctx->SetS32(4, (int)(short)(ushort)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)(int)112))); // lh
                ctx->SetS32(3, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(int)116))); // lw
                uint jalr_target_4 = ctx->GetU32(3);
                ctx->SetU64(31, 1700616UL); // jalr
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4)); // addu
                RuntimeDispatcher.CallIndirect(jalr_target_4, ctx, ram);
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0)); // move.64
                ctx->SetU64(31, 1700628UL); // jal
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // move.64
                sub_00464350(ctx, ram);
                // The flag at r18+12 is read once more. Only when it is zero is sub_0019E910
                // called with the word at r20 and r17; r16 is reloaded again after that call.
                ctx->SetS32(2, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)(int)12))); // lw
                bool cond_r2_eq_zero_3 = ctx->GetU64(2) == (ulong)(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)96)); // lq.128
                if (cond_r2_eq_zero_3)
                {
                    ctx->SetS32(4, (int)(uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)))); // lw
                    ctx->SetU64(31, 1700652UL); // jal
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // move.64
                    sub_0019E910(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)96)); // lq.128
                }
            }
            // The remaining saved registers and r31 are reloaded from the same offsets that the
            // prologue used.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)80)); // lq.128
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)64)); // lq.128
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)48)); // lq.128
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)32)); // lq.128
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(int)16)); // ld.64
            ctx->SetS32(29, ctx->GetS32(29) + (int)((long)112)); // addiu.64
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
