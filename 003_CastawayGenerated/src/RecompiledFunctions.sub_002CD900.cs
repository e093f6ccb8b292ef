/*
 * Fills in fields of an object for the emulated PS2 CPU, working through the guest registers in
 * ctx and guest memory at ram. The object pointer arrives in $4 and a second pointer in $5, and
 * nothing is filled when the second pointer is zero. A 160-byte frame saves $16–$21 as 128-bit
 * values and $31, and both exits after the frame is built restore them. Three 16-byte stack
 * records, each holding an 8-byte constant copied from guest memory, are moved into the object at
 * offsets 108, 124 and 92, and values found by sub_0034A810 or sub_0034A8F8 are handed to
 * sub_00261738 for fields +52, +48, +44, +56 and sometimes +60. Repeated sub_00245708 queries on
 * the second pointer, some followed by indirect calls through a table reached via sub_0019ECD0,
 * decide whether object words 0 and 4 end as 2 and 1 or stay 3 and 2.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments come from the guest registers: $4 is kept in $16 as the object being written and
    /// $5 is kept in $18 as the value queried by sub_00253C68 and sub_00245708. Under the MIPS
    /// calling convention, $16–$21 and $31 are callee-saved, which is why they are stored on entry
    /// and reloaded before returning.
    /// </summary>
    public static void sub_002CD900(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the function exits here before $29 is lowered, so no frame
        // exists and nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x002CD900u, ctx, ram)) return;
        // 002cd900 [00]: daddiu $29, $29, -0xa0
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -160));
        // 002cd904 [01]: sq $16, 0x90($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetVec(16));
        // 002cd908 [02]: sq $18, 0x70($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(18));
        // 002cd90c [03]: daddu $16, $4, $0
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        // 002cd910 [04]: sq $17, 0x80($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(17));
        // 002cd914 [05]: daddu $18, $5, $0
        ctx->SetU64(18, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        // 002cd918 [06]: sq $19, 0x60($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(19));
        // 002cd91c [07]: sq $20, 0x50($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(20));
        // 002cd920 [08]: sq $21, 0x40($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(21));
        // The zero test on $18 is taken before $31 is saved, but the save runs on both paths, so
        // the shared exit can always reload $31 from sp+48.
        bool b1 = ctx->GetU64(18) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 48), (ulong)ctx->GetU64(31));
        // If $18 is zero, the whole body is skipped and the function only restores the saved
        // registers and returns.
        if (!b1)
        {
            // Before each direct call, $31 is loaded with a guest return address, as a MIPS jal
            // would do. The same pattern repeats for every call below.
            ctx->SetU64(31, 2939188ul);
            ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
            sub_00253C68(ctx, ram);
            // $3 = 25<<16 = 0x190000 and $2 = 77<<16 = 0x4D0000. Signed offsets are added to these
            // later: 0x190000 + 32320 = 0x197E40 gives $17, and 0x4D0000 + 4344 = 0x4D10F8 gives
            // $7.
            ctx->SetS32(3, unchecked((int)((uint)((ushort)25) << 16)));
            ctx->SetS32(2, unchecked((int)((uint)((ushort)77) << 16)));
            // $19 keeps 0x190000 so that $17 can be rebuilt at L0 after $3 has been overwritten.
            ctx->SetU64(19, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
            ctx->SetS32(17, (int)(ctx->GetS32(3) + 32320));
            ctx->SetS32(7, (int)(ctx->GetS32(2) + 4344));
            // The left/right load pair reads 8 bytes from 0x4D10F8 into $3 without needing
            // alignment. The store pair then writes them to sp+16..sp+23, and $20 is pointed at
            // that copy.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(7) + 7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(7)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 23));
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29) + 16));
            // Word 12 of the object is set to 1 and word 20 to 0 before any record is built.
            ctx->SetS32(4, (int)(0 + 1));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), (uint)ctx->GetU32(4));
            ctx->SetS32(20, (int)(ctx->GetS32(29) + 16));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20), (uint)ctx->GetU32(0));
            // The object pointer is written to sp+8 on both paths and $17 to sp+12, which
            // completes the 16-byte record at sp.
            bool b2 = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), (uint)ctx->GetU32(16));
            if (!b2)
            {
                // Arguments for sub_00463750 are $4 = sp (the record's first 8 bytes), $5 = sp+16
                // (the staged constant) and $6 = 8.
                ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(5, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
                ctx->SetU64(31, 2939264ul);
                ctx->SetS32(6, (int)(0 + 8));
                sub_00463750(ctx, ram);
                // _ds1 is always 1, so after $17 is stored at sp+12 the code always jumps to L0
                // and skips the null-object stores below.
                int _ds1 = 1;
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), (uint)ctx->GetU32(17));
                if (_ds1 != 0)
                    goto L0;
            }
            // This code is reached only when $16 is zero. Word sp+0 is zeroed instead of calling
            // sub_00463750, and sp+12 gets $17 as on the other path.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), (uint)ctx->GetU32(17));
        L0:
            ctx->SetS32(2, unchecked((int)((uint)((ushort)77) << 16)));
            // $17 is rebuilt as 0x197E40 from the saved $19. $5 is pointed at sp+32, where the
            // next 8-byte constant is staged, and it stays there for the sub_00463750 call below.
            ctx->SetS32(17, (int)(ctx->GetS32(19) + 32320));
            ctx->SetS32(5, (int)(ctx->GetS32(29) + 32));
            // The 16-byte record at sp..sp+15 is moved through $3 and $4 into object bytes
            // 108..123. Unaligned load/store pairs are used, so neither address needs 8-byte
            // alignment.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + 15));
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(29) + 8));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(16) + 115));
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(16) + 108));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(16) + 123));
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(16) + 116));
            // 0x4D0000 + 448 = 0x4D01C0, and its 8 bytes are copied to sp+32..sp+39. The same null
            // check and record build as before then repeats.
            ctx->SetS32(7, (int)(ctx->GetS32(2) + 448));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(7) + 7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(7)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 39));
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29) + 32));
            bool b3 = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), (uint)ctx->GetU32(16));
            if (!b3)
            {
                // Only $4 and $6 are set here, because $5 still holds sp+32.
                ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(31, 2939364ul);
                ctx->SetS32(6, (int)(0 + 8));
                sub_00463750(ctx, ram);
                // As with _ds1, the jump to L1 is always taken after the store.
                int _ds2 = 1;
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), (uint)ctx->GetU32(17));
                if (_ds2 != 0)
                    goto L1;
            }
            // This is the null-object path for the second record, matching the one before L0.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), (uint)ctx->GetU32(17));
        L1:
            ctx->SetS32(2, unchecked((int)((uint)((ushort)81) << 16)));
            // $19 is reused as 0x510000 + 19760 = 0x514D30 and passed as $4 to the lookups below.
            // $21 keeps 0x510000 so that L3 can rebuild the same address after $19 is repurposed.
            ctx->SetS32(19, (int)(ctx->GetS32(2) + 19760));
            ctx->SetU64(21, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            // The second record is copied into object bytes 124..139.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 15));
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29) + 8));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(16) + 131));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(16) + 124));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(16) + 139));
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(16) + 132));
            // The first lookup, sub_0034A810, gets $4 = 0x514D30, $5 = 0x4D0000 - 584 = 0x4CFDB8
            // and $6 = 0. Object word 20 is cleared again before the call.
            ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(5, unchecked((int)((uint)((ushort)77) << 16)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20), (uint)ctx->GetU32(0));
            ctx->SetS32(5, (int)(ctx->GetS32(5) + -584));
            ctx->SetU64(31, 2939448ul);
            ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
            sub_0034A810(ctx, ram);
            ctx->SetS32(17, (int)(ctx->GetS32(16) + 52));
            // If the lookup returns zero, $5 stays zero; otherwise $5 is the word at the returned
            // address. The same null-guarded read comes before every sub_00261738 call.
            bool b4 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            if (!b4)
            {
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2))));
            }
            // sub_00261738 receives the address of object field +52 in $4 and the looked-up word
            // in $5.
            ctx->SetU64(31, 2939472ul);
            ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_00261738(ctx, ram);
            ctx->SetS32(17, (int)(ctx->GetS32(16) + 48));
            // Object word 0 becomes 3 and word 4 becomes 2. They keep these values unless the
            // checks below reach L2, which overwrites them with 2 and 1.
            ctx->SetS32(2, (int)(0 + 3));
            ctx->SetS32(3, (int)(0 + 2));
            ctx->SetS32(5, unchecked((int)((uint)((ushort)77) << 16)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), (uint)ctx->GetU32(2));
            ctx->SetS32(5, (int)(ctx->GetS32(5) + 4352));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), (uint)ctx->GetU32(3));
            // The same lookup pattern runs through sub_0034A8F8 with $5 = 0x4D0000 + 4352 =
            // 0x4D1100, and the result is stored through field +48.
            ctx->SetU64(31, 2939508ul);
            ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
            sub_0034A8F8(ctx, ram);
            bool b5 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            if (!b5)
            {
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2))));
            }
            ctx->SetU64(31, 2939528ul);
            ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_00261738(ctx, ram);
            // $17, a callee-saved register, holds field +44 across the lookup with $5 = 0x4D1118.
            ctx->SetS32(17, (int)(ctx->GetS32(16) + 44));
            ctx->SetS32(5, unchecked((int)((uint)((ushort)77) << 16)));
            ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
            ctx->SetU64(31, 2939548ul);
            ctx->SetS32(5, (int)(ctx->GetS32(5) + 4376));
            sub_0034A8F8(ctx, ram);
            ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            bool b6 = ctx->GetU64(2) == ctx->GetU64(0);
            if (!b6)
            {
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2))));
            }
            ctx->SetU64(31, 2939568ul);
            ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_00261738(ctx, ram);
            ctx->SetS32(5, unchecked((int)((uint)((ushort)77) << 16)));
            // The fourth lookup uses sub_0034A810 with $5 = 0x4D0000 - 576 = 0x4CFDC0 and $6 = 0,
            // and its result goes through field +56.
            ctx->SetS32(17, (int)(ctx->GetS32(16) + 56));
            ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
            ctx->SetS32(5, (int)(ctx->GetS32(5) + -576));
            ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 2939592ul);
            sub_0034A810(ctx, ram);
            bool b7 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            if (!b7)
            {
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2))));
            }
            ctx->SetU64(31, 2939612ul);
            ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_00261738(ctx, ram);
            // The queries on $18 begin here. sub_00245708 is called again before each comparison
            // instead of reusing an earlier result.
            ctx->SetU64(31, 2939620ul);
            ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
            sub_00245708(ctx, ram);
            // The XOR with 17 is zero only when the result is 17. $2 is set to 2 whether or not
            // the branch is taken, so results 17, 14 and 5 all reach L2 with $2 = 2.
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) ^ 17ul));
            bool b8 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)(0 + 2));
            if (!b8)
            {
                ctx->SetU64(31, 2939640ul);
                ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                sub_00245708(ctx, ram);
                // On the second query, a result of 14 also goes straight to L2.
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) ^ 14ul));
                bool b9 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)(0 + 2));
                if (!b9)
                {
                    ctx->SetU64(31, 2939660ul);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                    sub_00245708(ctx, ram);
                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) ^ 5ul));
                    bool b10 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                    // A result of 5 skips this block and reaches L2 through the assignment after
                    // it. Any other value runs the three checks below, each of which needs a
                    // result of 8.
                    if (!b10)
                    {
                        ctx->SetU64(31, 2939680ul);
                        // $19 is cleared so that it can record whether the first check passes.
                        ctx->SetU64(19, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                        sub_00245708(ctx, ram);
                        ctx->SetS32(3, (int)(0 + 8));
                        // The first check needs a result of 8 from sub_00245708 and a result of 1
                        // from sub_002456C8.
                        bool b11 = ctx->GetU64(2) == ctx->GetU64(3);
                        if (b11)
                        {
                            ctx->SetU64(31, 2939700ul);
                            ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                            sub_002456C8(ctx, ram);
                            ctx->SetU64(17, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetS32(2, (int)(0 + 1));
                            bool b12 = ctx->GetU64(17) == ctx->GetU64(2);
                            if (b12)
                            {
                                // sub_0019ECD0 returns a pointer from the word at $18+236. Its
                                // first word points to a table: the signed 16-bit value at +112 is
                                // added to the pointer to form $4, so a stored -8 puts $4 eight
                                // bytes below it. The word at +116 is then called through the
                                // dispatcher with $5 = 15.
                                ctx->SetU64(31, 2939724ul);
                                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 236))));
                                sub_0019ECD0(ctx, ram);
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
                                ctx->SetS32(5, (int)(0 + 15));
                                ctx->SetS32(4, (int)((long)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 112)) << 48 >> 48));
                                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 116))));
                                uint JALR_T02 = ctx->GetU32(6);
                                ctx->SetU64(31, 2939748ul);
                                ctx->SetS32(4, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
                                RuntimeDispatcher.CallIndirect(JALR_T02, ctx, ram);
                                // Shifting left by 16 keeps only the low 16 bits of the result, so
                                // a nonzero low halfword sets $19 = $17 = 1.
                                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 16));
                                if (ctx->GetU64(2) != 0ul)
                                {
                                    ctx->SetU64(19, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                                }
                            }
                        }
                        // $2 is set to 2 on both outcomes, ready for the stores at L2 if the check
                        // passed.
                        bool b13 = ctx->GetU64(19) != ctx->GetU64(0);
                        ctx->SetS32(2, (int)(0 + 2));
                        if (b13)
                            goto L2;
                        // The second check needs only a result of 8 and skips the sub_002456C8
                        // test. $17 starts at 0 and $19 now holds 8 for comparisons.
                        ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                        ctx->SetU64(31, 2939776ul);
                        ctx->SetU64(17, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                        sub_00245708(ctx, ram);
                        ctx->SetS32(19, (int)(0 + 8));
                        bool b14 = ctx->GetU64(2) == ctx->GetU64(19);
                        if (b14)
                        {
                            ctx->SetU64(31, 2939796ul);
                            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 236))));
                            sub_0019ECD0(ctx, ram);
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
                            ctx->SetS32(5, (int)(0 + 15));
                            ctx->SetS32(4, (int)((long)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 112)) << 48 >> 48));
                            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 116))));
                            uint JALR_T04 = ctx->GetU32(6);
                            ctx->SetU64(31, 2939820ul);
                            ctx->SetS32(4, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(JALR_T04, ctx, ram);
                            ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 16));
                            // Here $17 becomes 1 only when the low halfword of the indirect call's
                            // result is zero, which is the reverse of the first check.
                            ctx->SetU64(17, (ulong)(ctx->GetU64(2) < 1UL ? 1UL : 0UL));
                        }
                        bool b15 = ctx->GetU64(17) != ctx->GetU64(0);
                        ctx->SetS32(2, (int)(0 + 2));
                        if (b15)
                            goto L2;
                        // The third check needs a result of 8 again, compared with $19 = 8, and
                        // sub_002456C8 returning 2.
                        ctx->SetU64(17, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetU64(31, 2939848ul);
                        ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                        sub_00245708(ctx, ram);
                        if (ctx->GetU64(2) == ctx->GetU64(19))
                        {
                            ctx->SetU64(31, 2939864ul);
                            ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                            sub_002456C8(ctx, ram);
                            ctx->SetS32(3, (int)(0 + 2));
                            if (ctx->GetU64(2) == ctx->GetU64(3))
                            {
                                ctx->SetU64(31, 2939884ul);
                                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 236))));
                                sub_0019ECD0(ctx, ram);
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
                                ctx->SetS32(5, (int)(0 + 15));
                                ctx->SetS32(4, (int)((long)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 112)) << 48 >> 48));
                                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 116))));
                                uint JALR_T06 = ctx->GetU32(6);
                                ctx->SetU64(31, 2939908ul);
                                ctx->SetS32(4, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
                                RuntimeDispatcher.CallIndirect(JALR_T06, ctx, ram);
                                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 16));
                                // $17 is 1 when the shifted result is nonzero.
                                ctx->SetU64(17, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL));
                            }
                        }
                        // If none of the three checks passed, control goes to L3 with $5 =
                        // 0x4D0000. Otherwise it falls through to set $2 = 2 and reaches L2.
                        bool b16 = ctx->GetU64(17) == ctx->GetU64(0);
                        ctx->SetS32(5, unchecked((int)((uint)((ushort)77) << 16)));
                        if (b16)
                            goto L3;
                    }
                    ctx->SetS32(2, (int)(0 + 2));
                }
            }
        // L2 writes 2 to object word 0 and 1 to word 4. Because _ds3 is always 1, it then jumps
        // past L3 to L4, so field +60 is not written on this path.
        L2:
            ctx->SetS32(3, (int)(0 + 1));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), (uint)ctx->GetU32(2));
            int _ds3 = 1;
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), (uint)ctx->GetU32(3));
            if (_ds3 != 0)
                goto L4;
        // L3 runs when no query matched and rebuilds $4 = 0x514D30 from $21. It calls sub_0034A810
        // with $5 = 0x4D0000 + 4400 = 0x4D1130 and $6 = 0 and stores the result through field +60,
        // while words 0 and 4 keep 3 and 2.
        L3:
            ctx->SetS32(4, (int)(ctx->GetS32(21) + 19760));
            ctx->SetS32(5, (int)(ctx->GetS32(5) + 4400));
            ctx->SetU64(31, 2939960ul);
            ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            sub_0034A810(ctx, ram);
            ctx->SetS32(17, (int)(ctx->GetS32(16) + 60));
            bool b17 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            if (!b17)
            {
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2))));
            }
            ctx->SetU64(31, 2939984ul);
            ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_00261738(ctx, ram);
        // L4 builds the third record. $17 = 0x2E0000 + 18800 = 0x2E4970, and the 8 bytes at
        // 0x4D0000 + 4424 = 0x4D1148 are staged at sp+16, where $20 still points.
        L4:
            ctx->SetS32(2, (int)(0 + 3014656));
            ctx->SetS32(3, (int)(0 + 5046272));
            ctx->SetS32(17, (int)(ctx->GetS32(2) + 18800));
            ctx->SetS32(4, (int)(ctx->GetS32(3) + 4424));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(4) + 7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(4)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(29) + 23));
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(29) + 16));
            // This is the same null-guarded build as the first two records, with $5 = sp+16 and $6
            // = 8.
            bool b18 = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), (uint)ctx->GetU32(16));
            if (!b18)
            {
                ctx->SetU64(5, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
                ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(31, 2940040ul);
                ctx->SetS32(6, (int)(0 + 8));
                sub_00463750(ctx, ram);
                // _ds4 is always 1, so the null-path stores below are skipped.
                int _ds4 = 1;
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), (uint)ctx->GetU32(17));
                if (_ds4 != 0)
                    goto L5;
            }
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), (uint)ctx->GetU32(17));
        L5:
            ctx->SetS32(4, unchecked((int)((uint)((ushort)52532) << 16)));
            // The third record is copied into object bytes 92..107.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(29) + 7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(29)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(29) + 15));
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(29) + 8));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(16) + 99));
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(16) + 92));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(16) + 107));
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(16) + 100));
            ctx->SetU64(31, 2940100ul);
            // 0xCD34 << 16 ORed with 43996 (0xABDC) gives 0xCD34ABDC in the low word of $4 for
            // sub_002E90C0.
            ctx->SetU64(4, (ulong)(ctx->GetU64(4) | 43996ul));
            sub_002E90C0(ctx, ram);
            ctx->SetS32(3, (int)(0 + 1));
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 2940116ul);
            // Object word 308 is set to 1 before sub_002BB5B8 is called with the object pointer
            // that $4 received just above.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 308), (uint)ctx->GetU32(3));
            sub_002BB5B8(ctx, ram);
        }
        // Both the zero-$18 path and the full path end here, reloading the saved registers from
        // the same offsets used on entry.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        // Raising $29 by 160 exactly undoes the entry adjustment, so the caller sees its stack
        // pointer unchanged. The return address passed on is the $31 value saved at sp+48.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 160));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
