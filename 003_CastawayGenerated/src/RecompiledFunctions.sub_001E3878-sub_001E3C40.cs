/*
 * These helpers work on guest structures in emulated memory through a shared CpuContext register
 * file. They take arguments in $4 and $5, return a result in $2 or $f0, and hand control back
 * through RuntimeDispatcher.OnReturn using the address in $31. Several of them read the words at
 * offsets 8 and 12 as the start and end pointers of an array of 4-byte entries: sub_001E3A88
 * counts the entries, sub_001E3A50 fetches one by bounds-checked index, and sub_001E3878 and
 * sub_001E38A0 reach the same pair 32 bytes further into a larger object. Others compute addresses
 * from two bytes at offsets 6 and 7, maintain a 16-bit field with a top flag bit and an all-ones
 * sentinel, index 36-byte records that sit behind a count word, or pick a float through jump
 * tables. Every function opens with RuntimeDispatcher.CheckEntry and skips its body when that call
 * returns true.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: sub_001E3878 (0x001E3878-0x001E389F)
    public static unsafe void sub_001E3878(CpuContext* ctx, byte* ram)
    {
        // Takes an object in $4 and an index in $5, and returns the entry at that index from the
        // pointer array at offsets 40 and 44 of the object, since the callee adds 8 and 12 to $4 +
        // 32. The index is cut to its low 16 bits and sign-extended first, so 0x0001FFFF becomes
        // -1 and the callee returns 0. A 16-byte frame holds $31 because the jal overwrites it.
        if (RuntimeDispatcher.CheckEntry(0x001E3878u, ctx, ram)) return;
        // 0x001E3878: addiu $29, -16
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + -16));
        // 0x001E387C: sll $5, $5, 16
        ctx->SetS32(5, (int)((int)ctx->GetU32(5) << 16));
        // 0x001E3880: sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), (ulong)(ctx->GetU64(31)));
        // 0x001E3884: addiu $4, $4, 32
        ctx->SetS32(4, (int)((int)ctx->GetS32(4) + 32));
        // 0x001E3888: jal sub_001E3A50
        ctx->SetU64(31, 0x001E3888u + 8);
        // 0x001E388C: sra $5, $5, 16
        ctx->SetS32(5, (int)((int)ctx->GetS32(5) >> 16));
        // The sra from the branch delay slot has already run at this point, so sub_001E3A50 sees
        // the sign-extended index. Its result in $2 is passed straight back to the caller.
        sub_001E3A50(ctx, ram);
        // 0x001E3890: ld $31, 0($29)
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0))));
        // 0x001E3894: addiu $29, $29, 16
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 16));
        // 0x001E3898: jr $31 (return)
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    // Function: sub_001E38A0 (0x001E38A0-0x001E38C7)
    public static unsafe void sub_001E38A0(CpuContext* ctx, byte* ram)
    {
        // Returns the entry count of the array that sub_001E3878 indexes, at offsets 40 and 44 of
        // the object, narrowed to a signed 16-bit value. Example: 70000 entries (0x11170) keep
        // only 0x1170, giving 4464, and a count of 0xFFFF comes back as -1.
        if (RuntimeDispatcher.CheckEntry(0x001E38A0u, ctx, ram)) return;
        // 0x001E38A0: addiu $29, -16
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + -16));
        // 0x001E38A4: sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), (ulong)(ctx->GetU64(31)));
        // 0x001E38A8: jal sub_001E3A88
        ctx->SetU64(31, 0x001E38A8u + 8);
        // 0x001E38AC: addiu $4, $4, 32
        ctx->SetS32(4, (int)((int)ctx->GetS32(4) + 32));
        // sub_001E3A88 leaves the count in $2, and the sll/sra pair below does the 16-bit sign
        // extension after the call returns.
        sub_001E3A88(ctx, ram);
        // 0x001E38B0: sll $2, $2, 16
        ctx->SetS32(2, (int)((int)ctx->GetU32(2) << 16));
        // 0x001E38B4: ld $31, 0($29)
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0))));
        // 0x001E38B8: sra $2, $2, 16
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) >> 16));
        // 0x001E38BC: addiu $29, $29, 16
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 16));
        // 0x001E38C0: jr $31 (return)
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    // Function: sub_001E38C8 (0x001E38C8-0x001E38CF)
    public static unsafe void sub_001E38C8(CpuContext* ctx, byte* ram)
    {
        // Returns $4 + 20, the same base that sub_001E38D0 and sub_001E38E8 add their byte-derived
        // offsets to.
        if (RuntimeDispatcher.CheckEntry(0x001E38C8u, ctx, ram)) return;
        // 0x001E38C8: addiu $2, $4, 20
        ctx->SetS32(2, (int)((int)ctx->GetS32(4) + 20));
        // 0x001E38CC: jr $31 (return)
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    // Function: sub_001E38D0 (0x001E38D0-0x001E38E7)
    public static unsafe void sub_001E38D0(CpuContext* ctx, byte* ram)
    {
        // Returns $4 + 20 + 2 * byte[$4 + 7]. The byte is zero-extended, so the result lies 20 to
        // 530 bytes past $4; for example, a byte of 5 gives $4 + 30.
        if (RuntimeDispatcher.CheckEntry(0x001E38D0u, ctx, ram)) return;
        // 0x001E38D0: lbu $2, 7($4)
        ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4) + 7))));
        // 0x001E38D4: sll $2, $2, 1
        ctx->SetS32(2, (int)((int)ctx->GetU32(2) << 1));
        // 0x001E38D8: addiu $2, $2, 20
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) + 20));
        // 0x001E38DC: addu $2, $4, $2
        ctx->SetS32(2, (int)((int)ctx->GetS32(4) + (int)ctx->GetS32(2)));
        // 0x001E38E0: jr $31 (return)
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    // Function: sub_001E38E8 (0x001E38E8-0x001E390F)
    public static unsafe void sub_001E38E8(CpuContext* ctx, byte* ram)
    {
        // Returns $4 + 20 + 2 * ((byte6 + byte7 + 3) & 0x3fc), which rounds the sum of the two
        // unsigned bytes up to a multiple of 4 and then doubles it. Example: bytes 5 and 2 give 7
        // + 3 = 10, masked to 8, doubled to 16, so $2 = $4 + 36. The largest sum, 510, rounds to
        // 512 and yields $4 + 1044.
        if (RuntimeDispatcher.CheckEntry(0x001E38E8u, ctx, ram)) return;
        // 0x001E38E8: lbu $5, 6($4)
        ctx->SetZ32(5, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4) + 6))));
        // 0x001E38EC: lbu $2, 7($4)
        ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4) + 7))));
        // 0x001E38F0: addu $2, $5, $2
        ctx->SetS32(2, (int)((int)ctx->GetS32(5) + (int)ctx->GetS32(2)));
        // 0x001E38F4: addiu $3, $2, 3
        ctx->SetS32(3, (int)((int)ctx->GetS32(2) + 3));
        // 0x001E38F8: andi $2, $3, 0x3fc
        ctx->SetU64(2, (ulong)((ctx->GetU64(3) & (ulong)(0x3fc))));
        // 0x001E38FC: sll $2, $2, 1
        ctx->SetS32(2, (int)((int)ctx->GetU32(2) << 1));
        // 0x001E3900: addiu $2, $2, 20
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) + 20));
        // 0x001E3904: addu $2, $4, $2
        ctx->SetS32(2, (int)((int)ctx->GetS32(4) + (int)ctx->GetS32(2)));
        // 0x001E3908: jr $31 (return)
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    // Function: sub_001E3910 (0x001E3910-0x001E395F)
    public static unsafe void sub_001E3910(CpuContext* ctx, byte* ram)
    {
        // Counts the 4-byte entries between the pointers at offsets 8 and 12 of $4. With no
        // entries it returns the word at offset 0; otherwise it loads the last entry as a record
        // pointer and returns the address sub_001E38E8 would compute for that record. Example:
        // start 0x1000 and end 0x100C give 12 >> 2 = 3 entries, so index 2 selects the pointer at
        // 0x1008, which becomes $4 for the byte arithmetic.
        if (RuntimeDispatcher.CheckEntry(0x001E3910u, ctx, ram)) return;
        // 0x001E3910: lw $3, 8($4)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8))));
        // 0x001E3914: lw $2, 12($4)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 12))));
        // 0x001E3918: subu $2, $2, $3
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) - (int)ctx->GetS32(3)));
        // 0x001E391C: sra $2, $2, 2
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) >> 2));
        // 0x001E3920: bne $2, $0, 0x001E3938
        bool __cond_0x001E3920 = !(((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0))));
        // 0x001E3924: addiu $2, $2, -1
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) + -1));
        // This is the zero-count path. The delay-slot decrement has already set $2 to -1, but the
        // load below overwrites it, so the caller gets word 0 of the structure.
        if (!__cond_0x001E3920)
        {
            // 0x001E3928: lw $2, 0($4)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0))));
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
            return;
        }
        // 0x001E392C: sll $2, $2, 2
        ctx->SetS32(2, (int)((int)ctx->GetU32(2) << 2));
        // 0x001E3930: addu $2, $3, $2
        ctx->SetS32(2, (int)((int)ctx->GetS32(3) + (int)ctx->GetS32(2)));
        // 0x001E3934: lw $4, 0($2)
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0))));
        // 0x001E3938: lbu $5, 6($4)
        ctx->SetZ32(5, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4) + 6))));
        // 0x001E393C: lbu $2, 7($4)
        ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4) + 7))));
        // 0x001E3940: addu $2, $5, $2
        ctx->SetS32(2, (int)((int)ctx->GetS32(5) + (int)ctx->GetS32(2)));
        // 0x001E3944: addiu $3, $2, 3
        ctx->SetS32(3, (int)((int)ctx->GetS32(2) + 3));
        // 0x001E3948: andi $2, $3, 0x3fc
        ctx->SetU64(2, (ulong)((ctx->GetU64(3) & (ulong)(0x3fc))));
        // 0x001E394C: sll $2, $2, 1
        ctx->SetS32(2, (int)((int)ctx->GetU32(2) << 1));
        // 0x001E3950: addiu $2, $2, 20
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) + 20));
        // 0x001E3954: addu $2, $4, $2
        ctx->SetS32(2, (int)((int)ctx->GetS32(4) + (int)ctx->GetS32(2)));
        // 0x001E3958: jr $31 (return)
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    // Function: sub_001E3960 (0x001E3960-0x001E39B7)
    public static unsafe void sub_001E3960(CpuContext* ctx, byte* ram)
    {
        // Returns the number of bytes from the pointer at offset 0 of $4 to the address
        // sub_001E38E8 computes for the last record in the offset 8/12 array, or 0 when the array
        // is empty. It uses $3, $4, $5 and $6 as scratch, so $4 no longer holds the structure on
        // return. Example: start 0x1000 and end 0x1008 select the pointer at 0x1004; if that
        // record is at 0x2000 with bytes 5 and 2, the result is 0x2024 minus word 0.
        if (RuntimeDispatcher.CheckEntry(0x001E3960u, ctx, ram)) return;
        // 0x001E3960: lw $5, 8($4)
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8))));
        // 0x001E3964: lw $2, 12($4)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 12))));
        // 0x001E3968: subu $2, $2, $5
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) - (int)ctx->GetS32(5)));
        // 0x001E396C: sra $2, $2, 2
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) >> 2));
        // 0x001E3970: bne $2, $0, 0x001E3980
        bool __cond_0x001E3970 = !(((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0))));
        // 0x001E3974: addiu $3, $2, -1
        ctx->SetS32(3, (int)((int)ctx->GetS32(2) + -1));
        // With zero entries there is no last record to measure, so $2 is set to 0 and returned.
        if (!__cond_0x001E3970)
        {
            // 0x001E3978: addu $2, $0, $0
            ctx->SetU64(2, (ulong)(((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0)))));
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
            return;
        }
        // 0x001E397C: lw $6, 0($4)
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0))));
        // 0x001E3980: sll $3, $3, 2
        ctx->SetS32(3, (int)((int)ctx->GetU32(3) << 2));
        // 0x001E3984: addu $3, $5, $3
        ctx->SetS32(3, (int)((int)ctx->GetS32(5) + (int)ctx->GetS32(3)));
        // 0x001E3988: lw $2, 0($3)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0))));
        // 0x001E398C: lbu $5, 6($2)
        ctx->SetZ32(5, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2) + 6))));
        // 0x001E3990: lbu $3, 7($2)
        ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2) + 7))));
        // 0x001E3994: addu $3, $5, $3
        ctx->SetS32(3, (int)((int)ctx->GetS32(5) + (int)ctx->GetS32(3)));
        // 0x001E3998: addiu $4, $3, 3
        ctx->SetS32(4, (int)((int)ctx->GetS32(3) + 3));
        // 0x001E399C: andi $3, $4, 0x3fc
        ctx->SetU64(3, (ulong)((ctx->GetU64(4) & (ulong)(0x3fc))));
        // 0x001E39A0: sll $3, $3, 1
        ctx->SetS32(3, (int)((int)ctx->GetU32(3) << 1));
        // 0x001E39A4: addiu $3, $3, 20
        ctx->SetS32(3, (int)((int)ctx->GetS32(3) + 20));
        // 0x001E39A8: addu $2, $2, $3
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(3)));
        // 0x001E39AC: subu $2, $2, $6
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) - (int)ctx->GetS32(6)));
        // 0x001E39B0: jr $31 (return)
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    // Function: sub_001E39B8 (0x001E39B8-0x001E39C7)
    public static unsafe void sub_001E39B8(CpuContext* ctx, byte* ram)
    {
        // Returns the word at offset 4 minus the word at offset 0, as a signed 32-bit subtraction.
        // Unlike sub_001E3A88 it does not shift, so the result is in bytes rather than entries.
        if (RuntimeDispatcher.CheckEntry(0x001E39B8u, ctx, ram)) return;
        // 0x001E39B8: lw $3, 0($4)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0))));
        // 0x001E39BC: lw $2, 4($4)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4))));
        // 0x001E39C0: subu $2, $2, $3
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) - (int)ctx->GetS32(3)));
        // 0x001E39C4: jr $31 (return)
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    // Function: sub_001E39C8 (0x001E39C8-0x001E3A4F) [EE_JIT]
    public static unsafe void sub_001E39C8(CpuContext* ctx, byte* ram)
    {
        // Calls sub_00463750 with the start pointer in $4, the end pointer in $5 and 0 in $6, then
        // stores a new end pointer at offset 12 of the structure. The new end is the end read
        // after the call minus the start-to-end size read before it. Example: start 0x2000 and end
        // 0x2010 give a size of 16; if the call leaves the end at 0x2010, the stored end becomes
        // 0x2000 and sub_001E3A88 would then count 0. $16 through $18 are saved as 128-bit values
        // and $31 as 64-bit in a 64-byte frame, and all four are restored before returning.
        if (RuntimeDispatcher.CheckEntry(0x001E39C8u, ctx, ram)) return;
        // 0x001E39C8: addiu $29, -64
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + -64));
        // 0x001E39CC: addu $6, $0, $0
        ctx->SetU64(6, (ulong)(((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0)))));
        // 0x001E39D0: sq $16, 48($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
        // 0x001E39D4: sq $17, 32($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
        // 0x001E39D8: addiu $16, $4, 8
        ctx->SetS32(16, (int)((int)ctx->GetS32(4) + 8));
        // 0x001E39DC: sq $18, 16($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(18));
        // 0x001E39E0: sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), (ulong)(ctx->GetU64(31)));
        // 0x001E39E4: lw $18, 8($4)
        ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8))));
        // 0x001E39E8: lw $17, 4($16)
        ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4))));
        // 0x001E39EC: addu $4, $18, $0
        ctx->SetU64(4, (ulong)(((ulong)(ctx->GetU64(18)) + (ulong)(ctx->GetU64(0)))));
        // 0x001E39F0: jal sub_00463750
        ctx->SetU64(31, 0x001E39F0u + 8);
        // 0x001E39F4: addu $5, $17, $0
        ctx->SetU64(5, (ulong)(((ulong)(ctx->GetU64(17)) + (ulong)(ctx->GetU64(0)))));
        // After this call the code relies on $16 (= $4 + 8), $17 (the old end) and $18 (the
        // start). It reloads the end through $16 rather than reusing $17, so any change the callee
        // made at offset 12 is picked up.
        sub_00463750(ctx, ram);
        // 0x001E39F8: lw $4, 4($16)
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4))));
        // 0x001E39FC: addu $3, $2, $0
        ctx->SetU64(3, (ulong)(((ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0)))));
        // 0x001E3A00: sltu $2, $3, $4
        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
        // 0x001E3A04: beql $2, $0, 0x001E3A24
        bool __cond_0x001E3A04 = ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
        // With beql, the reload of the end pointer belongs to the taken path only. When the
        // returned value in $3 is already at or past the end, the loop is skipped.
        if (__cond_0x001E3A04)
        {
            // 0x001E3A08: lw $2, 4($16)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4))));
        }
        else
        {
            // 0x001E3A0C: addiu $3, $3, 4
            ctx->SetS32(3, (int)((int)ctx->GetS32(3) + 4));
        // Walks $3 in 4-byte steps while it stays below the end pointer in $4, using an unsigned
        // compare on the 64-bit register values.
        L_001E3A10:
            // 0x001E3A10: sltu $2, $3, $4
            ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
            // 0x001E3A14: bne $2, $0, 0x001E3A10
            bool __cond_0x001E3A14 = !(((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0))));
            // 0x001E3A18: addiu $3, $3, 4
            ctx->SetS32(3, (int)((int)ctx->GetS32(3) + 4));
            if (__cond_0x001E3A14)
            {
                // The delay-slot increment has already run before this jump, so every pass adds 4,
                // including the pass whose compare ends the loop.
                goto L_001E3A10;
            }
            // 0x001E3A1C: lw $2, 4($16)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4))));
        }
        // 0x001E3A24: subu $3, $17, $18
        ctx->SetS32(3, (int)((int)ctx->GetS32(17) - (int)ctx->GetS32(18)));
        // 0x001E3A28: lq $17, 32($29)
        ctx->SetVec(17, (System.Runtime.Intrinsics.Vector128<uint>)Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        // 0x001E3A2C: subu $2, $2, $3
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) - (int)ctx->GetS32(3)));
        // 0x001E3A30: lq $18, 16($29)
        ctx->SetVec(18, (System.Runtime.Intrinsics.Vector128<uint>)Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        // 0x001E3A34: sw $2, 4($16)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(2));
        // 0x001E3A38: lq $16, 48($29)
        ctx->SetVec(16, (System.Runtime.Intrinsics.Vector128<uint>)Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        // 0x001E3A3C: ld $31, 0($29)
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0))));
        // 0x001E3A40: addiu $29, $29, 64
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 64));
        // 0x001E3A44: jr $31 (return)
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    // Function: sub_001E3A50 (0x001E3A50-0x001E3A83) [EE_JIT]
    public static unsafe void sub_001E3A50(CpuContext* ctx, byte* ram)
    {
        // Performs a bounds-checked fetch from the array whose start and end pointers are at
        // offsets 8 and 12 of $4. It returns the 4-byte entry at index $5, or 0 when $5 is
        // negative or not below the entry count. Example: start 0x1000 and end 0x100C hold 3
        // entries, so index 2 reads 0x1008 and index 3 returns 0.
        if (RuntimeDispatcher.CheckEntry(0x001E3A50u, ctx, ram)) return;
        // Negative indexes are rejected here. The unsigned compare below would also reject one,
        // because a negative value reads as a very large unsigned number.
        bool __cond_0x001E3A50 = (ctx->GetS64(5) < 0L);
        if (!__cond_0x001E3A50)
        {
            // 0x001E3A54: lw $6, 8($4)
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8))));
            // 0x001E3A58: lw $2, 12($4)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 12))));
            // 0x001E3A5C: subu $2, $2, $6
            ctx->SetS32(2, (int)((int)ctx->GetS32(2) - (int)ctx->GetS32(6)));
            // 0x001E3A60: sra $2, $2, 2
            ctx->SetS32(2, (int)((int)ctx->GetS32(2) >> 2));
            // 0x001E3A64: sltu $2, $5, $2
            ctx->SetU64(2, (ulong)((ctx->GetU64(5) < ctx->GetU64(2)) ? 1 : 0));
            // 0x001E3A68: bne $2, $0, 0x001E3A74
            bool __cond_0x001E3A68 = !(((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0))));
            // 0x001E3A6C: sll $3, $5, 2
            ctx->SetS32(3, (int)((int)ctx->GetU32(5) << 2));
            // The shift in the delay slot has already turned the index into a byte offset in $3
            // before this jump.
            if (__cond_0x001E3A68)
            {
                goto L_001E3A74;
            }
        }
        // 0x001E3A70: addu $2, $0, $0
        ctx->SetU64(2, (ulong)(((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0)))));
        // A negative or out-of-range index returns 0, so the caller cannot tell it apart from an
        // entry that holds zero.
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    // $6 still holds the start pointer loaded above, so start + 4 * index addresses the entry.
    L_001E3A74:
        // 0x001E3A74: addu $3, $6, $3
        ctx->SetS32(3, (int)((int)ctx->GetS32(6) + (int)ctx->GetS32(3)));
        // 0x001E3A78: lw $2, 0($3)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0))));
        // 0x001E3A7C: jr $31 (return)
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    // Function: sub_001E3A88 (0x001E3A88-0x001E3A9F)
    public static unsafe void sub_001E3A88(CpuContext* ctx, byte* ram)
    {
        // Returns the entry count (end - start) >> 2 from the pointers at offsets 8 and 12 of $4;
        // for example, 12 bytes give 3. The shift is arithmetic, so an end below start gives a
        // negative count.
        if (RuntimeDispatcher.CheckEntry(0x001E3A88u, ctx, ram)) return;
        // 0x001E3A88: lw $3, 8($4)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8))));
        // 0x001E3A8C: lw $2, 12($4)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 12))));
        // 0x001E3A90: subu $2, $2, $3
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) - (int)ctx->GetS32(3)));
        // 0x001E3A94: sra $2, $2, 2
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) >> 2));
        // 0x001E3A98: jr $31 (return)
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    // Function: sub_001E3AA0 (0x001E3AA0-0x001E3ABF)
    public static unsafe void sub_001E3AA0(CpuContext* ctx, byte* ram)
    {
        // Reads the 16-bit field at $4. The all-ones value 0xFFFF returns -1, and any other value
        // returns its low 15 bits with the top flag bit removed. Example: 0x8005 returns 5, while
        // 0xFFFF returns -1 instead of 0x7FFF. $4 is overwritten with the zero-extended halfword
        // on both paths.
        if (RuntimeDispatcher.CheckEntry(0x001E3AA0u, ctx, ram)) return;
        // 0x001E3AA0: lh $3, 0($4)
        ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(4) + 0)))));
        // 0x001E3AA4: addiu $2, $0, -1
        ctx->SetS32(2, (int)(0 + -1));
        // 0x001E3AA8: bnel $3, $2, 0x001E3AB8
        bool __cond_0x001E3AA8 = ((ulong)(ctx->GetU64(3)) != (ulong)(ctx->GetU64(2)));
        // 0x001E3AAC: lhu $4, 0($4)
        ctx->SetZ32(4, (uint)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(4) + 0))));
        // This is the sentinel case: $2 still holds the -1 set above and is returned unchanged.
        if (!__cond_0x001E3AA8)
        {
            // 0x001E3AB0: jr $31 (return)
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
            return;
        }
        // 0x001E3AB4: andi $2, $4, 0x7fff
        ctx->SetU64(2, (ulong)((ctx->GetU64(4) & (ulong)(0x7fff))));
        // 0x001E3AB8: jr $31 (return)
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    // Function: sub_001E3AC0 (0x001E3AC0-0x001E3AEF)
    public static unsafe void sub_001E3AC0(CpuContext* ctx, byte* ram)
    {
        // Stores the value in $5 into the halfword at $4 while keeping the field's existing top
        // flag bit; a $5 with bit 15 set also sets the flag through the OR. If the low 16 bits of
        // $5 are 0xFFFF, the sentinel 0xFFFF is written outright. Example: a field of 0x8005 with
        // $5 = 7 becomes 0x8007, and a field of 0x0005 with $5 = 7 becomes 0x0007.
        if (RuntimeDispatcher.CheckEntry(0x001E3AC0u, ctx, ram)) return;
        // 0x001E3AC0: sll $5, $5, 16
        ctx->SetS32(5, (int)((int)ctx->GetU32(5) << 16));
        // 0x001E3AC4: addiu $2, $0, -1
        ctx->SetS32(2, (int)(0 + -1));
        // 0x001E3AC8: sra $5, $5, 16
        ctx->SetS32(5, (int)((int)ctx->GetS32(5) >> 16));
        // 0x001E3ACC: bne $5, $2, 0x001E3ADC
        bool __cond_0x001E3ACC = !(((ulong)(ctx->GetU64(5)) == (ulong)(ctx->GetU64(2))));
        // After the sll/sra pair only the low 16 bits of $5 are compared against -1, so 0x1FFFF
        // also counts as the sentinel.
        if (__cond_0x001E3ACC)
        {
            // 0x001E3AD0: lhu $2, 0($4)
            ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(4) + 0))));
        }
        else
        {
            // 0x001E3AEC: sh $5, 0($4)
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(4) + 0), (ushort)(ctx->GetU32(5)));
            // On the sentinel path the old field content is never read, so its flag bit is lost.
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
            return;
        }
        // 0x001E3ADC: andi $2, $2, 0x8000
        ctx->SetU64(2, (ulong)((ctx->GetU64(2) & (ulong)(0x8000))));
        // 0x001E3AE0: or $2, $5, $2
        ctx->SetU64(2, (ulong)((ctx->GetU64(5) | ctx->GetU64(2))));
        // 0x001E3AE4: sh $2, 0($4)
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(4) + 0), (ushort)(ctx->GetU32(2)));
        // 0x001E3AE8: jr $31 (return)
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    // Function: sub_001E3AF0 (0x001E3AF0-0x001E3B27)
    public static unsafe void sub_001E3AF0(CpuContext* ctx, byte* ram)
    {
        // Sets or clears the top flag bit of the halfword at $4: a nonzero $5 sets bit 15 and a
        // zero $5 clears it. A field holding the sentinel 0xFFFF is left untouched. $2 returns the
        // value written, or -1 for the sentinel. Example: 0x0005 with $5 = 1 becomes 0x8005, and
        // 0x8005 with $5 = 0 becomes 0x0005.
        if (RuntimeDispatcher.CheckEntry(0x001E3AF0u, ctx, ram)) return;
        // 0x001E3AF0: lh $2, 0($4)
        ctx->SetS32(2, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(4) + 0)))));
        // 0x001E3AF4: addiu $3, $0, -1
        ctx->SetS32(3, (int)(0 + -1));
        // The signed load makes 0xFFFF compare equal to the -1 in $3. The unsigned copy loaded
        // next into $6 is the value that gets masked and stored.
        bool __cond_0x001E3AF8 = ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(3)));
        // 0x001E3AFC: lhu $6, 0($4)
        ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(4) + 0))));
        if (!__cond_0x001E3AF8)
        {
            // $5 is tested as a full 64-bit value, so any nonzero bit counts as a request to set
            // the flag.
            bool __cond_0x001E3B00 = ((ulong)(ctx->GetU64(5)) == (ulong)(ctx->GetU64(0)));
            // 0x001E3B04: andi $2, $6, 0x7fff
            ctx->SetU64(2, (ulong)((ctx->GetU64(6) & (ulong)(0x7fff))));
            if (!__cond_0x001E3B00)
            {
                // The OR with 0x8000 replaces the masked value just placed in $2.
                ctx->SetU64(2, (ulong)((ctx->GetU64(6) | (ulong)(0x8000))));
                Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(4) + 0), (ushort)(ctx->GetU32(2)));
                RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
                return;
            }
            // When $5 is zero, this writes the value with bit 15 cleared.
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(4) + 0), (ushort)(ctx->GetU32(2)));
        }
        // On the sentinel path nothing is written and $2 holds -1.
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    // Function: sub_001E3C08 (0x001E3C08-0x001E3C3F) [EE_JIT]
    public static unsafe void sub_001E3C08(CpuContext* ctx, byte* ram)
    {
        // Returns the address of 36-byte record number $5 in the array whose pointer is stored at
        // offset 0 of $4, using the word just before that array as the record count. It returns 0
        // when $5 is negative, the pointer is null, or $5 is not below the count. Example: an
        // array at 0x3000 with a count of 3 and $5 = 2 gives 0x3000 + 72 = 0x3048.
        if (RuntimeDispatcher.CheckEntry(0x001E3C08u, ctx, ram)) return;
        bool __cond_0x001E3C08 = (ctx->GetS64(5) < 0L);
        if (!__cond_0x001E3C08)
        {
            // 0x001E3C0C: lw $4, 0($4)
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0))));
            // 0x001E3C10: beq $4, $0, 0x001E3C2C
            bool __cond_0x001E3C10 = ((ulong)(ctx->GetU64(4)) == (ulong)(ctx->GetU64(0)));
            // 0x001E3C14: addu $2, $0, $0
            ctx->SetU64(2, (ulong)(((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0)))));
            // A null array pointer skips the count load and leaves $2 = 0, so every index fails
            // the range check below. The offset 4294967292 makes the 32-bit add wrap to $4 - 4.
            if (!__cond_0x001E3C10)
            {
                // 0x001E3C18: lw $2, -4($4)
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4294967292))));
            }
            // Compares the index against the count, with both read as signed 64-bit values.
            ctx->SetU64(2, (ulong)((ctx->GetS64(5) < ctx->GetS64(2)) ? 1 : 0));
            bool __cond_0x001E3C34 = ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
            // The 36 is loaded before the branch decision but is used only by the multiply.
            ctx->SetS32(2, (int)(0 + 36));
            if (!__cond_0x001E3C34)
            {
                // The 64-bit product is split into LO and HI, and only the low 32 bits in LO feed
                // the address. Because of that, $5 * 36 has to fit in 32 bits for the address to
                // be right.
                long __mul_0x001E3C38 = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)__mul_0x001E3C38;
                ctx->HI = (ulong)(int)(__mul_0x001E3C38 >> 32);
                ctx->SetS32(3, (int)ctx->LO);
                ctx->SetS32(2, (int)((int)ctx->GetS32(3) + (int)ctx->GetS32(4)));
                RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
                return;
            }
        }
        // This fall-through handles a negative index or an index at or beyond the count.
        ctx->SetU64(2, (ulong)(((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0)))));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    // Function: sub_001E3C40 [EE_JIT]
    public static unsafe void sub_001E3C40(CpuContext* ctx, byte* ram)
    {
        // Returns a float in $f0 chosen by the word at offset 12 of $4 and the flag in $5. A value
        // from 0 to 4 picks an entry in one of two five-entry jump tables at fixed addresses 32
        // bytes apart: a nonzero $5 uses the first table and a zero $5 the second. Each target
        // either returns the float loaded from offset 8 unchanged, sets $f0 to all-zero bits, or
        // loads one of three words at fixed consecutive addresses. A value of 5 or more loads a
        // fixed constant built in $1.
        if (RuntimeDispatcher.CheckEntry(0x001E3C40u, ctx, ram)) return;
        // 0x001E3C40: lwc1 $f0, 8($4)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8)));
        // Both the zero test of $5 and the load of offset 12 happen before the branch, so $3 is
        // ready on either path.
        bool __cond_0x001E3C44 = ((ulong)(ctx->GetU64(5)) == (ulong)(ctx->GetU64(0)));
        // 0x001E3C48: lw $3, 12($4)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 12))));
        if (__cond_0x001E3C44)
        {
            goto L_SecondTable;
        }
        // The compare is unsigned, so a negative word at offset 12 takes the out-of-range path
        // instead of indexing before the table.
        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < (ulong)((long)5)) ? 1 : 0));
        bool __cond_FirstRange = ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
        // This is the upper half of the table address; the negative low part is added in the
        // 32-bit add below.
        ctx->SetS32(2, (int)((int)0x4c << 16));
        if (__cond_FirstRange)
        {
            goto L_OutOfRange;
        }
        // Entry i sits at table + 4 * i, so i = 3 reads the word 12 bytes into the table.
        ctx->SetS32(3, (int)((int)ctx->GetU32(3) << 2));
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) + -30752));
        ctx->SetS32(3, (int)((int)ctx->GetS32(3) + (int)ctx->GetS32(2)));
        // The loaded word is a code address, which is matched below against the five known
        // targets.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0))));
        // jr $4 (dispatch table n=5)
        switch ((uint)(ctx->GetU32(4)))
        {
            case 0x001E3C70u:
                goto L_001E3C70;
            case 0x001E3C78u:
                goto L_001E3C78;
            case 0x001E3C84u:
                goto L_001E3C84;
            case 0x001E3C90u:
                goto L_001E3C90;
            case 0x001E3C9Cu:
                goto L_001E3C9C;
            default:
                // A table entry that matches none of the known labels is handed to the runtime
                // dispatcher instead of continuing here.
                RuntimeDispatcher.JumpIndirect((uint)ctx->GetU32(4), ctx, ram);
                return;
        }
    // This target returns with $f0 still holding the word loaded from offset 8.
    L_001E3C70:
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    // This target is shared by both tables and gives $f0 the bits of $0, the all-zero pattern.
    L_001E3C78:
        // mtc1 $0, $f0
        ctx->SetFpuBits(0, (uint)(ctx->GetU32(0)));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    // The first table's three constants are adjacent words 4 bytes apart; the second table's
    // constants sit 12 bytes below them.
    L_001E3C84:
        ctx->SetS32(2, (int)((int)0x49 << 16));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 9280)));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    L_001E3C90:
        ctx->SetS32(2, (int)((int)0x49 << 16));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 9284)));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    L_001E3C9C:
        ctx->SetS32(2, (int)((int)0x49 << 16));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 9288)));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    // This path is used when the word at offset 12 is 5 or more, or negative. $f0 gets a fixed bit
    // pattern assembled from two 16-bit halves in $1, the same pattern the second table's
    // out-of-range path uses.
    L_OutOfRange:
        ctx->SetS32(1, (int)((int)0x3ca3 << 16));
        ctx->SetU64(1, (ulong)((ctx->GetU64(1) | (ulong)(0xd70a))));
        ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    // This path is reached when $5 is zero and mirrors the first table's logic, using a table 32
    // bytes further on and its own three constants.
    L_SecondTable:
        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < (ulong)((long)5)) ? 1 : 0));
        bool __cond_SecondRange = ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
        ctx->SetS32(2, (int)((int)0x4c << 16));
        if (!__cond_SecondRange)
        {
            ctx->SetS32(3, (int)((int)ctx->GetU32(3) << 2));
            ctx->SetS32(2, (int)((int)ctx->GetS32(2) + -30720));
            ctx->SetS32(3, (int)((int)ctx->GetS32(3) + (int)ctx->GetS32(2)));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0))));
            // jr $4 (dispatch table n=5)
            switch ((uint)(ctx->GetU32(4)))
            {
                case 0x001E3C78u:
                    goto L_001E3C78;
                case 0x001E3CE0u:
                    goto L_001E3CE0;
                case 0x001E3CE8u:
                    goto L_001E3CE8;
                case 0x001E3CF4u:
                    goto L_001E3CF4;
                case 0x001E3D00u:
                    goto L_001E3D00;
                default:
                    RuntimeDispatcher.JumpIndirect((uint)ctx->GetU32(4), ctx, ram);
                    return;
            }
        // Like the matching target of the first table, this returns $f0 as loaded from offset 8.
        L_001E3CE0:
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
            return;
        // Loads the first of the second table's three constants, 12 bytes below the first table's
        // set.
        L_001E3CE8:
            ctx->SetS32(2, (int)((int)0x49 << 16));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 9268)));
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
            return;
        L_001E3CF4:
            ctx->SetS32(2, (int)((int)0x49 << 16));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 9272)));
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
            return;
        L_001E3D00:
            ctx->SetS32(2, (int)((int)0x49 << 16));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 9276)));
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
            return;
        }
        // A value of 5 or more for the second table lands here and gets the same constant as the
        // first table's out-of-range path.
        ctx->SetS32(1, (int)((int)0x3ca3 << 16));
        ctx->SetU64(1, (ulong)((ctx->GetU64(1) | (ulong)(0xd70a))));
        ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
