#nullable disable
#pragma warning disable CS8981, CS0162, IDE1006, IDE0059, IDE0055, IDE0034

using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_001CA1C0(CpuContext* ctx, byte* ram)
        {
            // Function starting at 1CA1C0 - PREAMBLE to sub_001CA1C8
            if (RuntimeDispatcher.CheckEntry(1876416, ctx, ram)) return;
            // With the callee's 160-byte drop, the body runs at sp+32. The callee gives back only
            // its own 160, so this entry returns with sp raised by 192.
            ctx->SetS32(29, ctx->GetS32(29) + 192);
            sub_001CA1C8(ctx, ram);
        }
        public static unsafe void sub_001CA1C8(CpuContext* ctx, byte* ram)
        {
            // Function starting at 1CA1C8
            if (RuntimeDispatcher.CheckEntry(1876424, ctx, ram)) return;
            // The 160-byte frame saves s0–s3 as full 128-bit values at 96–144 and $ra at 80. The
            // epilogue must read back the same slots.
            ctx->SetS32(29, ctx->GetS32(29) + -160);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));  // Move $s3, $a0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
            // The table header pointer is held at offset 28 of the object. When it is null, the
            // result is 0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28u));  // lw $v0, 28($s3)
            bool _cond_1CA1F8 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));  // Move $s1, $a1
            if (!_cond_1CA1F8)
            {
                ctx->SetU64(31, 1876472); // Set $ra to return address
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // Move $a0, $s1
                sub_00248DB8(ctx, ram);
                bool _cond_1CA21C = (ctx->GetS64(2) < 0L);
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));  // Move $v1, $zero
                if (_cond_1CA21C) goto L1;
                ctx->SetU64(31, 1876488); // Set $ra to return address
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // Move $a0, $s1
                sub_00248DB8(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28u));  // lw $v1, 28($s3)
                // The row index must satisfy 0 <= index < the count at header+8, compared signed.
                // Each failed check leaves $v1 at zero and jumps to L1.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));  // lw $a0, 8($v1)
                ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(4) ? 1UL : 0UL));  // Set less than $v0 <- $v0 < $a0
                bool _cond_1CA240 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));  // Move $v1, $zero
                if (_cond_1CA240) goto L1;
                ctx->SetU64(31, 1876516); // Set $ra to return address
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // Move $a0, $s1
                sub_00248DC0(ctx, ram);
                bool _cond_1CA24C = (ctx->GetS64(2) < 0L);
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));  // Move $v1, $zero
                if (_cond_1CA24C) goto L1;
                ctx->SetU64(31, 1876532); // Set $ra to return address
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // Move $a0, $s1
                sub_00248DC0(ctx, ram);
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28u));  // lw $s2, 28($s3)
                // The column index must satisfy 0 <= index < the count at header+4.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));  // lw $v1, 4($s2)
                ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(3) ? 1UL : 0UL));  // Set less than $v0 <- $v0 < $v1
                if (ctx->GetU64(2) != ctx->GetU64(0))
                    goto L0;
            }
            int _cond_1CA270 = 1;
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));  // Move $v1, $zero
            if (_cond_1CA270 != 0) goto L1;
            L0:
            ctx->SetU64(31, 1876568); // Set $ra to return address
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // Move $a0, $s1
            // Both indices are fetched again here instead of reusing the checked ones. They are in
            // range only if each helper returns the same value for the same argument on every
            // call.
            sub_00248DB8(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));  // Move $s0, $v0
            ctx->SetU64(31, 1876580); // Set $ra to return address
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // Move $a0, $s1
            sub_00248DC0(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));  // lw $a0, 12($s2)
            // Row pointers are 4 bytes and entries 2 bytes. For row 3, column 5, this reads the
            // pointer at table+12, then the halfword at that pointer+10.
            ctx->SetS32(16, (int)(uint)(int)(ctx->GetU32(16)) << 2);  // Shift left
            ctx->SetS32(2, (int)(uint)(int)(ctx->GetU32(2)) << 1);  // Shift left
            ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $v1, 0($s0)
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));  // lhu $v1, 0($v1)
            L1:
            ctx->SetS32(2, 5308416);  // Load 0x510000
            // This zero-extends the entry to 16 bits. The failed-check paths already hold 0.
            ctx->SetU64(3, ctx->GetU64(3) & 65535UL);  // ANDI 
            // The unsigned offset wraps to -22888, so this reads the word at 0x50A698. When that
            // word is zero the result is 0, even if the table held a value.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) +4294944408));  // lw $a0, -22888($v0)
            bool _cond_1CA2B4 = (ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // Move $v0, $zero
            if (_cond_1CA2B4) goto L2;
            // Only the entry 0xFFFB (65531) is refined through the helpers below. Any other entry
            // is returned as read.
            ctx->SetU64(2, ctx->GetU64(0) | 65531U);  // li 65531
            bool _cond_1CA2B4b = (ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));  // Move $v0, $v1
            if (!_cond_1CA2B4b) goto L2;
            // Four out slots sit at sp+64..76. $a0 still holds the word read at L1.
            ctx->SetS32(6, ctx->GetS32(29) + 64);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));  // Move $a1, $s1
            ctx->SetS32(7, ctx->GetS32(29) + 68);
            ctx->SetS32(8, ctx->GetS32(29) + 72);
            ctx->SetU64(31, 1876664); // Set $ra to return address
            ctx->SetS32(9, ctx->GetS32(29) + 76);
            sub_001B9498(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));  // Move $a1, $s3
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));  // Move $a2, $s1
            ctx->SetU64(31, 1876680); // Set $ra to return address
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));  // Move $a0, $sp
            sub_001C5470(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));  // lw $v0, 0($sp)
            ctx->SetU64(2, ctx->GetU64(2) &32U);  // ANDI 
            // The refined value is the halfword at offset 8 of the pointer left in the first out
            // slot.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));  // lw $v0, 64($sp)
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));  // lhu $v1, 8($v0)
            ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));  // Move $v0, $v1
            L2:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));  // lq $s0, 144($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));  // lq $s1, 128($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));  // lq $s2, 112($sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));  // lq $s3, 96($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));  // ld $ra, 80($sp)
            ctx->SetS32(29, ctx->GetS32(29) + 160);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr $ra
        }
    }
}
#pragma warning restore CS8981, CS0162, IDE1006, IDE0059, IDE0055, IDE0034
