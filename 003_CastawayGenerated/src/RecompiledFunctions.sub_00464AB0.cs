using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // ==================== sub_00464AB0 ====================
    public static unsafe void sub_00464AB0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes the entry, return at once, before the frame is built.
        if (RuntimeDispatcher.CheckEntry(0x464AB0U, ctx, ram))
            return;
        // The 176-byte frame holds the spilled arguments at 0 to 12, ra at 16, and the 128-bit
        // saved registers from 32 to 160.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        // The arguments are copied into callee-saved registers so they survive the calls below. s1
        // holds the mode, or the slot index when it matches no mode.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0)); // daddu         $s1, $a1, $z
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(23));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0)); // daddu         $s3, $a2, $z
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(30));
        ctx->SetU64(23, ctx->GetU64(7) + ctx->GetU64(0)); // daddu         $s7, $a3, $z
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        ctx->SetU64(30, ctx->GetU64(8) + ctx->GetU64(0)); // daddu         $fp, $a4, $z
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        // s0 is the start index for the search loops.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0)); // daddu         $s0, $zero, $z
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // a0 and t1 to t3 are spilled to the stack because no saved register is left to hold them
        // across calls.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(9));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(10));
        // Each callee ends by handing ra to RuntimeDispatcher.OnReturn, as this routine does at
        // the end, so ra is set before every call.
        ctx->SetU64(31, 4606724ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(11));
        sub_0046B210(ctx, ram);
        ctx->SetS32(2, 128); // ori           $v0, $z, $0080
        // The test against 128 is made before v0 is reloaded with the next mode value, because v0
        // is shared between the two.
        bool t0 = !(ctx->GetU64(17) == ctx->GetU64(2));
        ctx->SetS32(2, 129); // ori           $v0, $z, $0081
        if (!t0)
        {
            // In mode 128 the slot is whatever sub_0046A588 returns.
            ctx->SetU64(31, 4606744ul); // jal           $0046A588
            sub_0046A588(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0)); // daddu         $s1, $v0, $z
        }
        else
        {
            bool t1 = !(ctx->GetU64(17) == ctx->GetU64(2));
            ctx->SetS32(2, 130); // ori           $v0, $z, $0082
            if (!t1)
            {
                ctx->SetS32(2, 4849664);
                ctx->SetS32(18, 4849664);
                ctx->SetS32(22, ctx->GetS32(2) + 17176); // addiu         $s6, $v0, $4318
                ctx->SetS32(21, -1);
                ctx->SetS32(20, 1);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 18028u));
                while (true)
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu         $a0, $s0, $z
                    ctx->SetU64(31, 4606796ul); // jal           $0046A600
                    // This decrement runs before the call, so on every pass the callee receives
                    // the count at 0x4A0000+18028 minus one.
                    ctx->SetS32(5, ctx->GetS32(5) + -1); // addiu         $a1, $a1, $ffff
                    sub_0046A600(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0)); // daddu         $s1, $v0, $z
                    bool t2 = ctx->GetU64(17) == ctx->GetU64(21);
                    // The address is formed before the -1 test, but the byte is read only for a
                    // real index.
                    ctx->SetS32(2, (int)ctx->GetU32(17) + ctx->GetS32(22)); // daddu         $v0, $s1, $s6
                    if (!t2)
                    {
                        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2))); // lbu           $v1, $0000($v0)
                        // Mode 129 stops at the first slot whose byte in the table at
                        // 0x4A0000+17176 is 1. Mode 130 stops at the first whose byte is 0.
                        if (ctx->GetU64(3) == ctx->GetU64(20))
                        {
                            break;
                        }
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 18028u));
                    // The next search starts just past the returned index. The loop also ends when
                    // that start reaches the count, leaving s1 at the last index returned. After a
                    // -1 return the search restarts from 0.
                    ctx->SetS32(16, (int)ctx->GetU32(17) + 1); // addiu         $s0, $s1, $0001
                    if (ctx->GetU64(16) == ctx->GetU64(2))
                    {
                        break;
                    }
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 18028u));
                }
            }
            else
            {
                bool t5 = !(ctx->GetU64(17) == ctx->GetU64(2));
                ctx->SetS32(2, 4849664);
                if (!t5)
                {
                    ctx->SetS32(18, 4849664);
                    ctx->SetS32(21, (int)(ctx->GetU32(2) + 17176)); // addiu         $s5, $v0, $4318
                    ctx->SetS32(20, -1);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 18028u));
                    while (true)
                    {
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu         $a0, $s0, $z
                        ctx->SetU64(31, 4606884ul); // jal           $0046A600
                        ctx->SetS32(5, ctx->GetS32(5) + -1); // addiu         $a1, $a1, $ffff
                        sub_0046A600(ctx, ram);
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0)); // daddu         $s1, $v0, $z
                        bool t6 = ctx->GetU64(17) == ctx->GetU64(20);
                        ctx->SetS32(2, (int)ctx->GetU32(17) + ctx->GetS32(21)); // daddu         $v0, $s1, $s5
                        if (!t6)
                        {
                            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2))); // lbu           $v1, $0000($v0)
                            if (ctx->GetU64(3) == ctx->GetU64(0))
                            {
                                break;
                            }
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 18028u));
                        ctx->SetS32(16, (int)ctx->GetU32(17) + 1); // addiu         $s0, $s1, $0001
                        if (ctx->GetU64(16) == ctx->GetU64(2))
                        {
                            break;
                        }
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 18028u));
                    }
                }
            }
        }
        // A negative s1 comes from a failed search, or from a negative value in a1 that matched no
        // mode. It is logged and fails.
        bool t9 = ctx->GetS64(17) >= 0L;
        ctx->SetS32(3, 4849664);
        bool accepted = false;
        if (!t9)
        {
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 4606944ul); // jal           $00484B68
            ctx->SetS32(4, ctx->GetS32(4) + 27208);
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 4606956ul); // jal           $00484B68
            ctx->SetS32(4, ctx->GetS32(4) + 27232);
            sub_00484B68(ctx, ram);
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 18028u));
            // A signed compare is used, so any index at or past the count is rejected with three
            // log lines, and the index is passed as a1 to the middle one.
            ctx->SetU64(2, (ulong)((ctx->GetS64(17) < ctx->GetS64(2)) ? 1 : 0)); // slt           $v0, $s1, $v0
            bool t10 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(3, 4849664);
            if (!t10)
            {
                ctx->SetS32(4, 5242880);
                ctx->SetU64(31, 4606992ul); // jal           $00484B68
                ctx->SetS32(4, ctx->GetS32(4) + 27264);
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 5242880);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 4607008ul); // jal           $00484B68
                ctx->SetS32(4, ctx->GetS32(4) + 27296);
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 5242880);
                ctx->SetU64(31, 4607020ul); // jal           $00484B68
                ctx->SetS32(4, ctx->GetS32(4) + 27328);
                sub_00484B68(ctx, ram);
            }
            else
            {
                ctx->SetS32(2, -65536); // lui           $v0, $FFFF
                ctx->SetU64(7, ctx->GetU64(19) & ctx->GetU64(2)); // and           $a3, $s3, $v0
                ctx->SetS32(3, ctx->GetS32(3) + 17080); // addiu         $v1, $v1, $42B8
                ctx->SetS32(4, 5963776); // lui           $a0, $005B
                ctx->SetS32(2, (int)(ctx->GetU32(17) << 1)); // sll           $v0, $s1, $01
                ctx->SetS32(2, (int)ctx->GetU32(2) + ctx->GetS32(3)); // addu          $v0, $v0, $v1
                ctx->SetS32(4, ctx->GetS32(4) + -20664);
                ctx->SetS32(3, 2); // ori           $v1, $z, $0002
                ctx->SetS32(5, 5963776); // lui           $a1, $005B
                ctx->SetS32(4, (int)ctx->GetU32(17) + ctx->GetS32(4)); // addu          $a0, $s1, $a0
                ctx->SetS32(5, ctx->GetS32(5) + -20520);
                // Marks the slot in three tables: byte 2 at 0x5B0000-20664+slot, halfword 0x8080
                // at 0x4A0000+17080+2*slot, and byte 0 at 0x5B0000-20520+slot.
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 0u, (byte)ctx->GetU32(3));
                ctx->SetU64(6, ctx->GetU64(0) | 32896ul); // ori           $a2, $zero, $8080
                ctx->SetS32(5, (int)ctx->GetU32(17) + ctx->GetS32(5)); // addu          $a1, $s1, $a1
                ctx->SetU64(19, ctx->GetU64(19) & 65535ul); // andi          $s3, $s3, $ffff
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 0u, (ushort)ctx->GetU32(6));
                // The request is accepted only when the low 16 bits of s3 are below 48. A larger
                // value takes the -1 path, but the marks written at 173, 177 and 180 stay in
                // place.
                ctx->SetU64(3, (ulong)((ctx->GetU64(19) < 48ul) ? 1 : 0)); // sltiu         $v1, $s3, $0030
                bool t11 = !(ctx->GetU64(3) == ctx->GetU64(0));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 0u, (byte)ctx->GetU32(0));
                accepted = t11;
            }
        }
        if (!accepted)
        {
            ctx->SetU64(31, 4607112ul); // jal           $0046B248
            // Both exit paths call sub_0046B248 after the sub_0046B210 call made at entry.
            sub_0046B248(ctx, ram);
            // -1 tells the caller that no slot was taken.
            ctx->SetS32(2, -1);
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)); // lw            $v1, $0008($sp)
            // This is an unsigned compare, so only the values 0 and 1 spilled from t2 run this
            // block.
            ctx->SetU64(2, (ulong)((ctx->GetU64(3) < 2ul) ? 1 : 0)); // sltiu         $v0, $v1, $0002
            bool t12 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4849664);
            if (!t12)
            {
                ctx->SetS32(3, 3); // ori           $v1, $z, $0003
                ctx->SetS32(2, ctx->GetS32(2) + 18088); // addiu         $v0, $v0, $46A8
                ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0)); // daddu         $a1, $a3, $z
                // Byte 3 is written at 0x4A0000+18088 plus the low half of s3.
                ctx->SetS32(2, (int)ctx->GetU32(19) + ctx->GetS32(2)); // addu          $v0, $s3, $v0
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // daddu         $a0, $s3, $z
                ctx->SetU64(31, 4607164ul);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 0u, (byte)ctx->GetU32(3));
                sub_0046AD38(ctx, ram);
                ctx->SetS32(5, (int)ctx->GetU32(23) << 16); // sll           $a1, $s7, $10
                ctx->SetS32(6, (int)ctx->GetU32(30) << 16); // sll           $a2, $fp, $10
                ctx->SetS32(5, ctx->GetS32(5) >> 16); // sra           $a1, $a1, $10
                ctx->SetS32(6, ctx->GetS32(6) >> 16); // sra           $a2, $a2, $10
                ctx->SetU64(31, 4607188ul);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // daddu         $a0, $s3, $z
                sub_0046AD58(ctx, ram);
                ctx->SetS32(2, 5963776);
                ctx->SetS32(3, 5963776);
                // s7 and fp are overwritten with two words from 0x5B0000-18968 and 0x5B0000-18964.
                // In this branch the values appended later are these words, not the caller's a3
                // and a4.
                ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294948328u));
                ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294948332u));
            }
            // sp+176 is the first word past this 176-byte frame, so this reads the caller's first
            // stack-passed argument.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u)); // lw            $v0, $00B0($sp)
            ctx->SetS32(3, 4849664);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u)); // lw            $a0, $000C($sp)
            ctx->SetS32(3, ctx->GetS32(3) + 18136); // addiu         $v1, $v1, $46D8
            ctx->SetS32(3, (int)ctx->GetU32(19) + ctx->GetS32(3)); // addu          $v1, $s3, $v1
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 8)); // sll           $v0, $v0, $08
            // s2 is that stack argument shifted left 8 plus the value spilled from t3. Stack
            // argument 1 and t3 = 2 give 0x102.
            ctx->SetS32(18, (int)ctx->GetU32(4) + ctx->GetS32(2)); // addu          $s2, $a0, $v0
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 0u, (byte)ctx->GetU32(17));
            ctx->SetS32(4, (int)(ctx->GetU32(17) << 8)); // sll           $a0, $s1, $08
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)); // lw            $v1, $0008($sp)
            ctx->SetS32(2, 126); // ori           $v0, $0, $007e
            // When the t2 value is 126, the slot's word at 0x5B0000-19376+4*slot is cleared.
            bool t13 = !(ctx->GetU64(3) == ctx->GetU64(2));
            // The slot goes into bits 8 and up of s3. The low half is known to be below 48 here,
            // so it stays in the low byte: slot 3 with low half 5 gives 0x305.
            ctx->SetS32(19, (int)ctx->GetU32(19) + ctx->GetS32(4)); // addu          $s3, $s3, $a0
            if (!t13)
            {
                ctx->SetS32(2, 5963776); // lui           $v0, $005B
                ctx->SetS32(3, (int)(ctx->GetU32(17) << 2)); // sll           $v1, $s1, $02
                ctx->SetS32(2, ctx->GetS32(2) + -19376);
                ctx->SetS32(3, (int)ctx->GetU32(3) + ctx->GetS32(2)); // addu          $v1, $v1, $v0
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetU32(0));
            }
            ctx->SetS32(16, 4849664);
            ctx->SetS32(2, -1);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 18780u));
            // A value of -1 at 0x4A0000+18780 means the buffer is not open. Opening it sets that
            // word to 1 and resets the write index at 18776 to 0. If it is already open, three
            // diagnostic lines are logged and the index is kept, with the open value passed as a1.
            bool t14 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(4, 5242880); // lui           $a0, $0050
            if (!t14)
            {
                ctx->SetU64(31, 4607304ul); // jal           $00484B68
                ctx->SetS32(4, ctx->GetS32(4) + 26664); // addiu         $a0, $a0, $6828
                sub_00484B68(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 18780u));
                ctx->SetS32(4, 5242880); // lui           $a0, $0050
                ctx->SetU64(31, 4607320ul); // jal           $00484B68
                ctx->SetS32(4, ctx->GetS32(4) + 26704); // addiu         $a0, $a0, $6850
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 5242880); // lui           $a0, $0050
                ctx->SetU64(31, 4607332ul); // jal           $00484B68
                ctx->SetS32(4, ctx->GetS32(4) + 26744); // addiu         $a0, $a0, $6878
                sub_00484B68(ctx, ram);
                ctx->SetS32(2, 4849664);
            }
            else
            {
                ctx->SetS32(3, 4849664);
                ctx->SetS32(2, 1); // ori           $v0, $0, $0001
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 18780u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 18776u, ctx->GetU32(0));
                ctx->SetS32(2, 4849664);
            }
            ctx->SetS32(4, 1); // ori           $a0, $0, $0001
            // When the halfword at 0x4A0000+18072 equals 1, each value is logged instead of
            // appended. It is re-read before every value, so the choice is made per value.
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 18072u)); // lh            $v1, $4698($v0)
            bool t15 = !(ctx->GetU64(3) == ctx->GetU64(4));
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // daddu         $s0, $v0, $z
            if (!t15)
            {
                ctx->SetS32(4, 5242880); // lui           $a0, $0050
                ctx->SetU64(31, 4607388ul); // jal           $00484B68
                ctx->SetS32(4, ctx->GetS32(4) + 27152); // addiu         $a0, $a0, $6A10
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 5242880); // lui           $a0, $0050
                ctx->SetU64(31, 4607400ul); // jal           $00484B68
                ctx->SetS32(4, ctx->GetS32(4) + 27104); // addiu         $a0, $a0, $69E0
                sub_00484B68(ctx, ram);
                ctx->SetS32(2, (int)(ctx->GetU32(19) << 16)); // sll           $v0, $s3, $10
            }
            else
            {
                ctx->SetS32(7, 4849664);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u)); // lw            $a0, $0000($sp)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 18776u)); // lw            $v0, $4958($a3)
                ctx->SetS32(5, 5963776); // lui           $a1, $005B
                ctx->SetS32(5, ctx->GetS32(5) + -26048);
                // The saved a0 takes two entries, high half first: 0x00120034 is stored as 0x0012
                // then 0x0034. The index advances by 2.
                ctx->SetS32(6, (int)(ctx->GetU32(4) >> 16)); // srl           $a2, $a0, $10
                ctx->SetS32(3, (int)(ctx->GetU32(2) << 1)); // sll           $v1, $v0, $01
                ctx->SetS32(3, (int)ctx->GetU32(3) + ctx->GetS32(5)); // addu          $v1, $v1, $a1
                ctx->SetS32(2, ctx->GetS32(2) + 1); // addiu         $v0, $v0, $0001
                // Each entry is a halfword at 0x5B0000-26048 plus twice the index in
                // 0x4A0000+18776. The index is incremented and written back after each store.
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 0u, (ushort)ctx->GetU32(6));
                ctx->SetS32(4, (int)(ctx->GetU32(2) << 1)); // sll           $a0, $v0, $01
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u)); // lw            $v1, $0000($sp)
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5)); // addu          $a0, $a0, $a1
                ctx->SetS32(2, ctx->GetS32(2) + 1); // addiu         $v0, $v0, $0001
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 0u, (ushort)ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 18776u, ctx->GetU32(2));
                ctx->SetS32(2, (int)(ctx->GetU32(19) << 16)); // sll           $v0, $s3, $10
            }
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 18072u)); // lh            $a0, $4698($s0)
            ctx->SetS32(3, 1); // ori           $v1, $0, $0001
            bool t16 = !(ctx->GetU64(4) == ctx->GetU64(3));
            // Shifting left 16 then arithmetic right 16 sign-extends the low half. Only 16 bits
            // reach the halfword store, so the stored value is the truncated register.
            ctx->SetS32(6, (int)ctx->GetU32(2) >> 16); // sra           $a2, $v0, $10
            if (!t16)
            {
                ctx->SetS32(4, 5242880); // lui           $a0, $0050
                ctx->SetU64(31, 4607504ul); // jal           $00484B68
                ctx->SetS32(4, ctx->GetS32(4) + 27080);
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 5242880); // lui           $a0, $0050
                ctx->SetU64(31, 4607516ul); // jal           $00484B68
                ctx->SetS32(4, ctx->GetS32(4) + 27104); // addiu         $a0, $a0, $69E0
                sub_00484B68(ctx, ram);
                ctx->SetS32(2, (int)(ctx->GetU32(23) << 16)); // sll           $v0, $s7, $10
            }
            else
            {
                ctx->SetS32(5, 4849664);
                ctx->SetS32(3, 5963776); // lui           $v1, $005B
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 18776u)); // lw            $a0, $4958($a1)
                ctx->SetS32(3, ctx->GetS32(3) + -26048);
                ctx->SetS32(2, (int)(ctx->GetU32(4) << 1)); // sll           $v0, $a0, $01
                ctx->SetS32(2, (int)ctx->GetU32(2) + ctx->GetS32(3)); // addu          $v0, $v0, $v1
                ctx->SetS32(4, ctx->GetS32(4) + 1); // addiu         $a0, $a0, $0001
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 0u, (ushort)ctx->GetU32(6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 18776u, ctx->GetU32(4));
                ctx->SetS32(2, (int)(ctx->GetU32(23) << 16)); // sll           $v0, $s7, $10
            }
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 18072u)); // lh            $a0, $4698($s0)
            ctx->SetS32(3, 1); // ori           $v1, $0, $0001
            bool t17 = !(ctx->GetU64(4) == ctx->GetU64(3));
            ctx->SetS32(7, (int)ctx->GetU32(2) >> 16); // sra           $a3, $v0, $10
            if (!t17)
            {
                ctx->SetS32(4, 5242880); // lui           $a0, $0050
                ctx->SetU64(31, 4607592ul); // jal           $00484B68
                ctx->SetS32(4, ctx->GetS32(4) + 27080);
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 5242880); // lui           $a0, $0050
                ctx->SetU64(31, 4607604ul); // jal           $00484B68
                ctx->SetS32(4, ctx->GetS32(4) + 27104); // addiu         $a0, $a0, $69E0
                sub_00484B68(ctx, ram);
                ctx->SetS32(2, (int)(ctx->GetU32(30) << 16)); // sll           $v0, $fp, $10
            }
            else
            {
                ctx->SetS32(5, 4849664);
                ctx->SetS32(3, 5963776); // lui           $v1, $005B
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 18776u)); // lw            $a0, $4958($a1)
                ctx->SetS32(3, ctx->GetS32(3) + -26048);
                ctx->SetS32(2, (int)(ctx->GetU32(4) << 1)); // sll           $v0, $a0, $01
                ctx->SetS32(2, (int)ctx->GetU32(2) + ctx->GetS32(3)); // addu          $v0, $v0, $v1
                ctx->SetS32(4, ctx->GetS32(4) + 1); // addiu         $a0, $a0, $0001
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 0u, (ushort)ctx->GetU32(7));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 18776u, ctx->GetU32(4));
                ctx->SetS32(2, (int)(ctx->GetU32(30) << 16)); // sll           $v0, $fp, $10
            }
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 18072u)); // lh            $a0, $4698($s0)
            ctx->SetS32(3, 1); // ori           $v1, $0, $0001
            bool t18 = !(ctx->GetU64(4) == ctx->GetU64(3));
            ctx->SetS32(6, (int)ctx->GetU32(2) >> 16); // sra           $a2, $v0, $10
            if (!t18)
            {
                ctx->SetS32(4, 5242880); // lui           $a0, $0050
                ctx->SetU64(31, 4607680ul); // jal           $00484B68
                ctx->SetS32(4, ctx->GetS32(4) + 27080);
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 5242880); // lui           $a0, $0050
                ctx->SetU64(31, 4607692ul); // jal           $00484B68
                ctx->SetS32(4, ctx->GetS32(4) + 27104); // addiu         $a0, $a0, $69E0
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)); // lw            $a0, $0004($sp)
            }
            else
            {
                ctx->SetS32(5, 4849664);
                ctx->SetS32(3, 5963776); // lui           $v1, $005B
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 18776u)); // lw            $a0, $4958($a1)
                ctx->SetS32(3, ctx->GetS32(3) + -26048);
                ctx->SetS32(2, (int)(ctx->GetU32(4) << 1)); // sll           $v0, $a0, $01
                ctx->SetS32(2, (int)ctx->GetU32(2) + ctx->GetS32(3)); // addu          $v0, $v0, $v1
                ctx->SetS32(4, ctx->GetS32(4) + 1); // addiu         $a0, $a0, $0001
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 0u, (ushort)ctx->GetU32(6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 18776u, ctx->GetU32(4));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)); // lw            $a0, $0004($sp)
            }
            ctx->SetS32(3, 1); // ori           $v1, $0, $0001
            ctx->SetS32(2, (int)(ctx->GetU32(4) << 16)); // sll           $v0, $a0, $10
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 18072u)); // lh            $a0, $4698($s0)
            bool t19 = !(ctx->GetU64(4) == ctx->GetU64(3));
            ctx->SetS32(9, (int)ctx->GetU32(2) >> 16); // sra           $t1, $v0, $10
            if (!t19)
            {
                ctx->SetS32(4, 5242880); // lui           $a0, $0050
                ctx->SetU64(31, 4607772ul); // jal           $00484B68
                ctx->SetS32(4, ctx->GetS32(4) + 27080);
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 5242880); // lui           $a0, $0050
                ctx->SetU64(31, 4607784ul); // jal           $00484B68
                ctx->SetS32(4, ctx->GetS32(4) + 27104); // addiu         $a0, $a0, $69E0
                sub_00484B68(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)); // lw            $v1, $0008($sp)
            }
            else
            {
                ctx->SetS32(5, 4849664);
                ctx->SetS32(3, 5963776); // lui           $v1, $005B
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 18776u)); // lw            $a0, $4958($a1)
                ctx->SetS32(3, ctx->GetS32(3) + -26048);
                ctx->SetS32(2, (int)(ctx->GetU32(4) << 1)); // sll           $v0, $a0, $01
                ctx->SetS32(2, (int)ctx->GetU32(2) + ctx->GetS32(3)); // addu          $v0, $v0, $v1
                ctx->SetS32(4, ctx->GetS32(4) + 1); // addiu         $a0, $a0, $0001
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 0u, (ushort)ctx->GetU32(9));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 18776u, ctx->GetU32(4));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)); // lw            $v1, $0008($sp)
            }
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 18072u)); // lh            $a0, $4698($s0)
            ctx->SetS32(2, (int)(ctx->GetU32(3) << 16)); // sll           $v0, $v1, $10
            ctx->SetS32(3, 1); // ori           $v1, $0, $0001
            bool t20 = !(ctx->GetU64(4) == ctx->GetU64(3));
            ctx->SetS32(10, (int)ctx->GetU32(2) >> 16); // sra           $t2, $v0, $10
            if (!t20)
            {
                ctx->SetS32(4, 5242880); // lui           $a0, $0050
                ctx->SetU64(31, 4607864ul); // jal           $00484B68
                ctx->SetS32(4, ctx->GetS32(4) + 27080);
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 5242880); // lui           $a0, $0050
                ctx->SetU64(31, 4607876ul); // jal           $00484B68
                ctx->SetS32(4, ctx->GetS32(4) + 27104); // addiu         $a0, $a0, $69E0
                sub_00484B68(ctx, ram);
                ctx->SetS32(2, (int)(ctx->GetU32(18) << 16)); // sll           $v0, $s2, $10
            }
            else
            {
                ctx->SetS32(5, 4849664);
                ctx->SetS32(3, 5963776); // lui           $v1, $005B
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 18776u)); // lw            $a0, $4958($a1)
                ctx->SetS32(3, ctx->GetS32(3) + -26048);
                ctx->SetS32(2, (int)(ctx->GetU32(4) << 1)); // sll           $v0, $a0, $01
                ctx->SetS32(2, (int)ctx->GetU32(2) + ctx->GetS32(3)); // addu          $v0, $v0, $v1
                ctx->SetS32(4, ctx->GetS32(4) + 1); // addiu         $a0, $a0, $0001
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 0u, (ushort)ctx->GetU32(10));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 18776u, ctx->GetU32(4));
                ctx->SetS32(2, (int)(ctx->GetU32(18) << 16)); // sll           $v0, $s2, $10
            }
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 18072u)); // lh            $a0, $4698($s0)
            ctx->SetS32(3, 1); // ori           $v1, $0, $0001
            bool t21 = !(ctx->GetU64(4) == ctx->GetU64(3));
            ctx->SetS32(11, (int)ctx->GetU32(2) >> 16); // sra           $t3, $v0, $10
            if (!t21)
            {
                ctx->SetS32(4, 5242880); // lui           $a0, $0050
                ctx->SetU64(31, 4607952ul); // jal           $00484B68
                ctx->SetS32(4, ctx->GetS32(4) + 27080);
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 5242880); // lui           $a0, $0050
                ctx->SetU64(31, 4607964ul); // jal           $00484B68
                ctx->SetS32(4, ctx->GetS32(4) + 27104); // addiu         $a0, $a0, $69E0
                sub_00484B68(ctx, ram);
            }
            else
            {
                ctx->SetS32(5, 4849664);
                ctx->SetS32(3, 5963776); // lui           $v1, $005B
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 18776u)); // lw            $a0, $4958($a1)
                ctx->SetS32(3, ctx->GetS32(3) + -26048);
                ctx->SetS32(2, (int)(ctx->GetU32(4) << 1)); // sll           $v0, $a0, $01
                ctx->SetS32(2, (int)ctx->GetU32(2) + ctx->GetS32(3)); // addu          $v0, $v0, $v1
                ctx->SetS32(4, ctx->GetS32(4) + 1); // addiu         $a0, $a0, $0001
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 0u, (ushort)ctx->GetU32(11));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 18776u, ctx->GetU32(4));
            }
            ctx->SetU64(31, 4608016ul); // jal           $004648D8
            sub_004648D8(ctx, ram);
            ctx->SetU64(31, 4608024ul); // jal           $0046B248
            sub_0046B248(ctx, ram);
            // On success the slot index is returned.
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0)); // daddu         $v0, $s1, $z
        }
        // The saved registers are restored as full 128-bit values, matching the saves at entry.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u)); // lq            $s0, $00A0($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u)); // lq            $s1, $0090($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u)); // lq            $s2, $0080($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u)); // lq            $s3, $0070($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u)); // lq            $s4, $0060($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u)); // lq            $s5, $0050($sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u)); // lq            $s6, $0040($sp)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); // lq            $s7, $0030($sp)
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq            $fp, $0020($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u)); // ld            $ra, $0010($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 176); // addiu         $sp, $sp, $00B0
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
