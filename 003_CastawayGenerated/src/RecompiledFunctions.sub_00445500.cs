/*
 * Loads a block of data through an object reached from register 4, working on a MIPS-style
 * register file in ctx and emulated memory in ram. Entries of the object's call table supply a
 * base value, a 24-byte header that must report 24 as its first word, and, when register 7 selects
 * a record, each 24-byte record in turn, while the largest record size is kept and the selected
 * record is copied aside. The caller's buffer (register 5, with a size word pointed to by register
 * 6) is used, or one is obtained from sub_00412C50. The body and the selected record's data are
 * then read into it, and each piece is passed to sub_004451A8. Register 2 returns the buffer, or 0
 * after any mismatch, in which case the buffer is handed to sub_00412CE0.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Register roles follow the MIPS convention the code keeps: 29 is the stack pointer, 31 the
    /// return address, 0 reads as zero, 2 carries the result and 4 to 8 carry arguments.
    /// </summary>
    public static void sub_00445500(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped; nothing has been saved yet, so nothing
        // needs restoring.
        if (RuntimeDispatcher.CheckEntry(4478208u, ctx, ram)) { return; }
        // Frame layout: offsets 0-23 hold the header, 32-55 the selected record copy, 64-87 the
        // record being scanned, 96 and 100 the incoming registers 5 and 6, and 112-271 the saved
        // registers.
        ctx->SetS32(29, ctx->GetS32(29) + -272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(19));
        // Register 17 keeps the object for the whole body. Register 19 (the result buffer) and
        // register 23 (the largest record size) start at 0. Register 20 keeps the record index
        // from register 7.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(23));
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(30));
        ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(5));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU64(31));
        // Each table call follows one pattern: the word at register 17 + 40 points to a table, the
        // signed halfword at an entry is added to register 17 to form register 4, and the
        // following word is the call target. This call uses the entry at 48/52.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(6));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u));
        uint __indirect_target_0 = ctx->GetU32(2);
        ctx->SetU64(31, 4478296ul);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(__indirect_target_0, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
        // Register 30 keeps the first call's result as a base; each later call through entry 40/44
        // passes this base plus an offset.
        ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(6, 24);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        uint __indirect_target_1 = ctx->GetU32(2);
        ctx->SetU64(31, 4478328ul);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        // Entry 24/28 takes a destination in register 5 and a byte count in register 6. Here it
        // fills the 24-byte header at the frame base, and its result must equal 24.
        RuntimeDispatcher.CallIndirect(__indirect_target_1, ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, 24);
        // Register 2 is set from register 19, still 0, before the branch, so a short header read
        // returns 0.
        bool branch_cond_0 = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
        if (!branch_cond_0)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            bool branch_cond_1 = !(ctx->GetU64(4) == ctx->GetU64(3));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
            // Register 16 was restored just above because this exit label lies past its usual
            // restore.
            if (branch_cond_1) goto L_0044566C;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetS32(3, 24);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(0));
            // The record count is (header word 4 minus 24) divided by header word 0, which is 24
            // here: a word of 96 gives (96-24)/24 = 3.
            ctx->SetS32(2, ctx->GetS32(2) + -24);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(0));
            uint __div_num = ctx->GetU32(2);
            uint __div_den = ctx->GetU32(4);
            // A zero divisor leaves LO all ones and HI the numerator, as the MIPS divide does,
            // instead of throwing.
            if (__div_den == 0) { ctx->LO = unchecked((ulong)(-1)); ctx->HI = (ulong)(int)__div_num; }
            else { ctx->LO = (ulong)(int)(__div_num / __div_den); ctx->HI = (ulong)(int)(__div_num % __div_den); }
            if (ctx->GetU64(3) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7u);
            ctx->SetU64(18, ctx->LO);
            // The index is kept if it is below the count (signed compare). Otherwise it becomes 0
            // when records exist and -1 when none do: a count of 3 with an index of 5 gives 0, and
            // a count of 0 gives -1.
            ctx->SetU64(2, (ulong)(ctx->GetS64(20) < ctx->GetS64(18) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(20, -1);
                if (ctx->GetU64(18) != 0UL) ctx->SetU64(20, ctx->GetU64(0));
            }
            bool branch_cond_2 = ctx->GetS64(20) < 0L;
            // Register 21 takes header word 8, the body size read into the buffer later.
            ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            if (!branch_cond_2)
            {
                // Register 16 counts records from 0, and register 22 points at the scan slot at
                // frame offset 64.
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(22, ctx->GetS32(29) + 64);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                while (true)
                {
                    ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetS32(6, 24);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                    uint __indirect_target_2 = ctx->GetU32(2);
                    ctx->SetU64(31, 4478456ul);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    // A read other than 24 bytes, or a record whose first word is not 24, ends the
                    // function with result 0.
                    RuntimeDispatcher.CallIndirect(__indirect_target_2, ctx, ram);
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, 24);
                    bool branch_cond_3 = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                    if (branch_cond_3) goto L_00445730;
                    bool branch_cond_4 = !(ctx->GetU64(2) == ctx->GetU64(3));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                    if (branch_cond_4) goto L_00445730;
                    // Register 23 becomes the unsigned maximum of itself and the record's word 8,
                    // so sizes of 40, 100 and 16 leave 100.
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(23) ? 1 : 0));
                    bool branch_cond_5 = !(ctx->GetU64(16) == ctx->GetU64(20));
                    if (ctx->GetU64(2) == 0UL) ctx->SetU64(23, ctx->GetU64(3));
                    // Only the record at the selected index is copied from offset 64 to offset 32,
                    // using paired left/right doubleword moves that work at any alignment.
                    if (!branch_cond_5)
                    {
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 71u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 64u);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 79u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 72u);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 87u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 80u);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 39u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 32u);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 47u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 40u);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 55u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 48u);
                    }
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    // The loop continues while the counter is below the count, so a count of 3
                    // visits records 0, 1 and 2.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(18) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                }
                // The mask ends in binary 00, so adding 3 and masking rounds the body size up to a
                // multiple of 4.
                ctx->SetS32(2, -65536);
                ctx->SetS32(3, ctx->GetS32(21) + 3);
                ctx->SetU64(2, ctx->GetU64(2) | 65532UL);
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                int __branch_taken_0 = 0;
                if (__branch_taken_0 == 0)
                {
                // The total size is the rounded body size plus the largest record size: a body of
                // 10 and a largest record of 100 give 12 + 100 = 112.
                ctx->SetS32(21, ctx->GetS32(3) + ctx->GetS32(23));
                goto L_00445768;
                }
            }
            // With no record selected, these offset and size words stay 0 and register 21 stays
            // the unrounded body size.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(0));
L_00445768:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            // Entry 40/44 is called with register 5 set to the base plus header word 4 and
            // register 6 set to 0. Its result must equal the value passed, or the function returns
            // 0.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40u));
            ctx->SetS32(16, ctx->GetS32(30) + ctx->GetS32(16));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u));
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            uint __indirect_target_3 = ctx->GetU32(2);
            ctx->SetU64(31, 4478624ul);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            RuntimeDispatcher.CallIndirect(__indirect_target_3, ctx, ram);
            bool branch_cond_6 = !(ctx->GetU64(16) == ctx->GetU64(2));
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
            if (branch_cond_6) goto L_00445710;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
            bool branch_cond_7 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100u));
            if (!branch_cond_7)
            {
                // A caller buffer whose size word is 0 is ignored and a new one is obtained. A
                // nonzero size word must equal the total size, or the function returns 0.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, 5832704);
                    goto L_004456A0;
                }
                bool branch_cond_8 = !(ctx->GetU64(21) == ctx->GetU64(2));
                ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                if (branch_cond_8) goto L_00445710;
                int __branch_taken_1 = 0;
                if (__branch_taken_1 == 0)
                {
                ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0));
                goto L_004456C0;
                }
            }
            ctx->SetS32(4, 5832704);
L_004456A0:
            ctx->SetU64(5, ctx->GetU64(21) << 32);
            ctx->SetS32(4, ctx->GetS32(4) + -9800);
            ctx->SetU64(5, ctx->GetU64(5) >> 32);
            ctx->SetU64(31, 4478696ul);
            ctx->SetS32(6, 8);
            sub_00412C50(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
L_004456C0:
            bool branch_cond_9 = ctx->GetU64(19) == ctx->GetU64(0);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100u));
            if (!branch_cond_9)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(21));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                uint __indirect_target_4 = ctx->GetU32(2);
                ctx->SetU64(31, 4478740ul);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                // Header word 8 bytes are read to the buffer start; a short read sends the buffer
                // to the release step.
                RuntimeDispatcher.CallIndirect(__indirect_target_4, ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                if (!(ctx->GetU64(3) == ctx->GetU64(2)))
                {
                    ctx->SetS32(4, 5832704);
                }
                else
                {
                    // When the buffer address differs from header word 20, sub_004451A8 receives
                    // the buffer, that difference, the object, the base and the header. A zero
                    // result releases the buffer; equal values skip the call.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                    ctx->SetS32(5, ctx->GetS32(19) - ctx->GetS32(2));
                    bool branch_cond_10 = ctx->GetU64(5) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    if (!branch_cond_10)
                    {
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(30) + ctx->GetU64(0));
                        ctx->SetU64(31, 4478784ul);
                        ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_004451A8(ctx, ram);
                        bool branch_cond_11 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(4, 5832704);
                        if (branch_cond_11) goto L_00445698;
                    }
                    // With no record selected, the buffer holding only the body is returned.
                    bool branch_cond_12 = ctx->GetS64(20) < 0L;
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    if (branch_cond_12) goto L_00445730;
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40u));
                    ctx->SetS32(16, ctx->GetS32(30) + ctx->GetS32(16));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u));
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    uint __indirect_target_5 = ctx->GetU32(2);
                    ctx->SetU64(31, 4478832ul);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    RuntimeDispatcher.CallIndirect(__indirect_target_5, ctx, ram);
                    if (!(ctx->GetU64(16) == ctx->GetU64(2)))
                    {
                        ctx->SetS32(4, 5832704);
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                        // Record data is placed at buffer + (total size - largest record size),
                        // which is the rounded body size: 12 in the example above. The byte count
                        // is the selected record's word 8.
                        ctx->SetS32(2, ctx->GetS32(21) - ctx->GetS32(23));
                        ctx->SetS32(16, ctx->GetS32(19) + ctx->GetS32(2));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                        uint __indirect_target_6 = ctx->GetU32(2);
                        ctx->SetU64(31, 4478876ul);
                        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(__indirect_target_6, ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                        bool branch_cond_13 = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetS32(4, 5832704);
                        if (branch_cond_13) goto L_004456E0;
                    }
                }
L_00445698:
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(4) + -9800);
                ctx->SetU64(31, 4478904ul);
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00412CE0(ctx, ram);
                int __branch_taken_2 = 0;
                if (__branch_taken_2 == 0)
                {
                ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                goto L_00445710;
                }
L_004456E0:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                ctx->SetS32(5, ctx->GetS32(19) - ctx->GetS32(2));
                bool branch_cond_14 = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (!branch_cond_14)
                {
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(30) + ctx->GetU64(0));
                    ctx->SetU64(31, 4478944ul);
                    ctx->SetS32(8, ctx->GetS32(29) + 32);
                    sub_004451A8(ctx, ram);
                    bool branch_cond_15 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                    if (branch_cond_15) goto L_00445710;
                    ctx->SetS32(4, 5832704);
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(4) + -9800);
                    ctx->SetU64(31, 4478972ul);
                    ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00412CE0(ctx, ram);
                }
            }
// Register 2 takes register 19: the buffer on success, or 0 where it was cleared or never set.
L_00445730:
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
        }
L_00445710:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
L_0044566C:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112u));
        // Releases the 272-byte frame and resumes at register 31, the value saved on entry and
        // reloaded just above.
        ctx->SetS32(29, ctx->GetS32(29) + 272);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
