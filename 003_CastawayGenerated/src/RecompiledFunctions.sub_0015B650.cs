/*
 * Runs one of several actions on the structure whose address arrives in register 4, chosen by the
 * index in register 5 through a 28-entry table of code addresses at 0x4B01D0. Each loaded address
 * is matched against the start addresses of the labelled blocks below, and a match jumps to that
 * block. An address not listed is handed to RuntimeDispatcher.JumpIndirect instead. Most blocks
 * test or set fields of the structure (offsets such as 0x190, 0x1EC, 0x20C and 0x220), call helper
 * routines with the structure as first argument, and then leave through the shared exit labels.
 * Registers 16, 17 and 31 are saved in an 80-byte stack frame on entry and restored at those exit
 * labels.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// ctx holds the emulated register file and ram the emulated memory; every register and memory
    /// access goes through them, and each callee below receives the same pair.
    /// </summary>
    public static unsafe void sub_0015B650(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true for this entry address, the method
        // returns before the stack pointer is changed, so there is nothing to undo.
        if (RuntimeDispatcher.CheckEntry(0x15B650, ctx, ram))
            return;
        // Reserves 80 bytes: the saves below use offsets 32, 48 and 64, and the block built at
        // _bJumpTarget20 uses offsets 0 to 23.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)-80));
        // Unsigned bounds check of the index: 0 to 27 give 1, while 28 or more gives 0 and skips
        // the table. A negative index compares as a huge unsigned value, so it also gives 0.
        ctx->SetU64(2, (ulong)((ctx->GetU64(5) < (ulong)((long)((int)28L))) ? 1 : 0));
        // Registers 16 and 17 are saved as full 128-bit values because the blocks below overwrite
        // them. Register 16 gets the structure address and later 0x4B16F0, and register 17 gets
        // the address of the field at 0x190.
        Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + (ulong)((long)((short)64))), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + (ulong)((long)((short)48))), ctx->GetVec(17));
        // Register 16 keeps the structure pointer across calls, and the blocks copy it back into
        // register 4 before each helper call.
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        // The test is taken before the return-address store, so the store happens on both paths.
        // An out-of-range index then skips straight to the restore at _bJumpTarget21.
        var cond15B668 = (ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)((ulong)ctx->GetU32(29) + (ulong)((long)((short)32))), (ctx->GetU64(31)));
        if (!cond15B668)
        {
        // Table address is 0x4B0000 + 0x1D0 = 0x4B01D0 with 4-byte entries, so index 3 reads the
        // word at 0x4B01DC.
        ctx->SetS32(2, (int)((int)0x4B0000));
        ctx->SetS32(3, (int)((uint)ctx->GetU32(5) << ((int)2 & 31)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + (int)((short)0x1D0)));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
        // The loaded word is a code address, not a case number; it is compared against the block
        // addresses below.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(3) + (ulong)((long)((short)0)))));
        var tmp_1C26C = (uint)ctx->GetU32(4);
        // An entry equal to 0x15B97C goes straight to the shared exit and does nothing.
        switch (tmp_1C26C)
        {
            case 0x15B688u:
                goto _bJumpTarget0;
            case 0x15B6D4u:
                goto _bJumpTarget1;
            case 0x15B724u:
                goto _bJumpTarget2;
            case 0x15B748u:
                goto _bJumpTarget3;
            case 0x15B768u:
                goto _bJumpTarget4;
            case 0x15B78Cu:
                goto _bJumpTarget6;
            case 0x15B7ACu:
                goto _bJumpTarget7;
            case 0x15B7D0u:
                goto _bJumpTarget9;
            case 0x15B834u:
                goto _bJumpTarget12;
            case 0x15B864u:
                goto _bJumpTarget13;
            case 0x15B89Cu:
                goto _bJumpTarget14;
            case 0x15B8B0u:
                goto _bJumpTarget15;
            case 0x15B8F0u:
                goto _bJumpTarget18;
            case 0x15B904u:
                goto _bJumpTarget19;
            case 0x15B97Cu:
                goto _bJumpTarget21;
        }
        // The method returns at once without restoring registers 16, 17 and 31, so control passes
        // to that address with the stack pointer still 80 below its entry value.
        RuntimeDispatcher.JumpIndirect(tmp_1C26C, ctx, ram);
        return;
        // Passes the word at 0x514F1C to sub_002BB290, and a nonzero result ends the call. On
        // zero, the field at 0x190 picks sub_0015C240 (nonzero) or sub_0015B990 (zero), and both
        // paths first set the field at 0x1EC to 1.
        _bJumpTarget0:
        ctx->SetS32(2, (int)((int)0x510000));
        // Register 31 is given the address following the call, matching how this method's own exit
        // hands its saved register 31 to RuntimeDispatcher.OnReturn.
        ctx->SetU64(31, (ulong)((long)((int)0x15B694)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + (ulong)((long)((short)0x4F1C)))));
        sub_002BB290(ctx, ram);
        var cond15B69C = (ctx->GetU64(2) == ctx->GetU64(0));
        if (!cond15B69C)
        {
        // Every path that jumps to _bJumpTarget22 restores register 16 itself first, because that
        // label skips the restore at _bJumpTarget21.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + (ulong)((long)((short)64)))));
        goto _bJumpTarget22;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + (ulong)((long)((short)0x190)))));
        // The zero test is taken before register 2 is overwritten with 1, and that 1 is what both
        // branches store into the field at 0x1EC.
        var cond15B6A4 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, (int)((int)0x1));
        if (!cond15B6A4)
        {
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)((long)((int)0x15B6B4)));
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + (ulong)((long)((short)0x1EC))), (uint)ctx->GetU32(2));
        sub_0015C240(ctx, ram);
        var tmp_1BED0 = (int)((int)0x1);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + (ulong)((long)((short)64)))));
        // tmp is always 1, so this is an unconditional jump; the same pattern recurs in the blocks
        // below.
        if (tmp_1BED0 != 0)
            goto _bJumpTarget22;
        }
        // On this path the field at 0x20C is cleared before sub_0015B990 runs, while block
        // 0x15B834 sets it to 1 before the same call.
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + (ulong)((long)((short)0x20C))), (uint)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + (ulong)((long)((short)0x1EC))), (uint)ctx->GetU32(2));
        ctx->SetU64(31, (ulong)((long)((int)0x15B6CC)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0015B990(ctx, ram);
        var tmp_1BFDC = (int)((int)0x1);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + (ulong)((long)((short)64)))));
        if (tmp_1BFDC != 0)
            goto _bJumpTarget22;
        // Compares the structure's word at 0x220 with the global word at 0x49FDB8 and stops when
        // they already match.
        _bJumpTarget1:
        ctx->SetS32(2, (int)((int)0x4A0000));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + (ulong)((long)((short)0x220)))));
        // 0xFDB8 is sign-extended as a 16-bit offset, so the address is 0x4A0000 - 0x248 =
        // 0x49FDB8.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + unchecked((ulong)((long)((short)0xFDB8))))));
        var cond15B6E0 = (ctx->GetU64(3) == ctx->GetU64(4));
        if (cond15B6E0)
        {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + (ulong)((long)((short)64)))));
        goto _bJumpTarget22;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + (ulong)((long)((short)0x190)))));
        var cond15B6EC = (ctx->GetU64(2) == ctx->GetU64(0));
        // The global value is copied into the field at 0x220 before the 0x190 test acts, so it is
        // updated even when the block then exits because that field is zero.
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + (ulong)((long)((short)0x220))), (uint)ctx->GetU32(4));
        if (cond15B6EC)
            goto _bJumpTarget21;
        // Both branches set the field at 0x1EC to 1. If the field at 0x20C is nonzero, the tail at
        // _bJumpTarget10 passes 0x2AAF0000 | 0xF358 = 0x2AAFF358 to sub_002E90C0 and then the
        // structure to sub_00179090. If it is zero, the structure goes to sub_00179148 instead.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + (ulong)((long)((short)0x20C)))));
        var cond15B6F8 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, (int)((int)0x1));
        if (!cond15B6F8)
        {
        ctx->SetS32(4, (int)((int)0x2AAF0000));
        ctx->SetU64(4, (ulong)(ctx->GetU64(4) | (ulong)((long)((int)0xF358))));
        var tmp_1C0E4 = (int)((int)0x1);
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + (ulong)((long)((short)0x1EC))), (uint)ctx->GetU32(2));
        if (tmp_1C0E4 != 0)
            goto _bJumpTarget10;
        }
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)((long)((int)0x15B71C)));
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + (ulong)((long)((short)0x1EC))), (uint)ctx->GetU32(2));
        sub_00179148(ctx, ram);
        var tmp_1C114 = (int)((int)0x1);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + (ulong)((long)((short)64)))));
        if (tmp_1C114 != 0)
            goto _bJumpTarget22;
        // Flips bit 0 of the global word at 0x49208C, so 0 becomes 1 and 3 becomes 2. It then
        // passes 0x427A1515 to sub_002E90C0 and leaves the structure untouched.
        _bJumpTarget2:
        ctx->SetS32(3, (int)((int)0x490000));
        ctx->SetS32(4, (int)((int)0x427A0000));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(3) + (ulong)((long)((short)0x208C)))));
        ctx->SetU64(4, (ulong)(ctx->GetU64(4) | (ulong)((long)((int)0x1515))));
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) ^ (ulong)((long)((int)0x1))));
        ctx->SetU64(31, (ulong)((long)((int)0x15B740)));
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(3) + (ulong)((long)((short)0x208C))), (uint)ctx->GetU32(2));
        sub_002E90C0(ctx, ram);
        var tmp_1C198 = (int)((int)0x1);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + (ulong)((long)((short)64)))));
        if (tmp_1C198 != 0)
            goto _bJumpTarget22;
        // Blocks 0x15B748, 0x15B768, 0x15B78C and 0x15B7AC each call sub_0017BE78 with the
        // structure and stop if it returns 0. Otherwise they set the field at 0x1EC to 1 and store
        // a float: 0x41A00000 is the IEEE-754 pattern for 20.0 and 0xC1A00000 for -20.0. The first
        // two blocks store at 0x38 and the last two at 0x34.
        _bJumpTarget3:
        ctx->SetU64(31, (ulong)((long)((int)0x15B750)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0017BE78(ctx, ram);
        var cond15B750 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, (int)((int)0x1));
        if (cond15B750)
            goto _bJumpTarget21;
        ctx->SetS32(1, (int)((int)0x41A00000));
        // The bits pass through float register 0 unchanged, so the word written later is exactly
        // 0x41A00000.
        ctx->SetFpuBits(0, ctx->GetU32(1));
        var tmp_1C258 = (int)((int)0x1);
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + (ulong)((long)((short)0x1EC))), (uint)ctx->GetU32(2));
        if (tmp_1C258 != 0)
            goto _bJumpTarget5;
        _bJumpTarget4:
        ctx->SetU64(31, (ulong)((long)((int)0x15B770)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0017BE78(ctx, ram);
        var cond15B770 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, (int)((int)0x1));
        if (cond15B770)
            goto _bJumpTarget21;
        ctx->SetS32(1, unchecked((int)0xC1A00000));
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + (ulong)((long)((short)0x1EC))), (uint)ctx->GetU32(2));
        // Shared store for blocks 0x15B748 and 0x15B768, writing float register 0's bits into the
        // field at 0x38.
        _bJumpTarget5:
        var tmp_1C2E4 = (int)((int)0x1);
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + (ulong)((long)((short)0x38))), (uint)ctx->GetFpuBits(0));
        if (tmp_1C2E4 != 0)
            goto _bJumpTarget21;
        _bJumpTarget6:
        ctx->SetU64(31, (ulong)((long)((int)0x15B794)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0017BE78(ctx, ram);
        var cond15B794 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, (int)((int)0x1));
        if (cond15B794)
            goto _bJumpTarget21;
        ctx->SetS32(1, unchecked((int)0xC1A00000));
        ctx->SetFpuBits(0, ctx->GetU32(1));
        var tmp_1C31C = (int)((int)0x1);
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + (ulong)((long)((short)0x1EC))), (uint)ctx->GetU32(2));
        if (tmp_1C31C != 0)
            goto _bJumpTarget8;
        _bJumpTarget7:
        ctx->SetU64(31, (ulong)((long)((int)0x15B7B4)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0017BE78(ctx, ram);
        var cond15B7B4 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, (int)((int)0x1));
        if (cond15B7B4)
            goto _bJumpTarget21;
        ctx->SetS32(1, (int)((int)0x41A00000));
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + (ulong)((long)((short)0x1EC))), (uint)ctx->GetU32(2));
        // Shared store for blocks 0x15B78C and 0x15B7AC, writing into the field at 0x34 instead.
        _bJumpTarget8:
        var tmp_1C38C = (int)((int)0x1);
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + (ulong)((long)((short)0x34))), (uint)ctx->GetFpuBits(0));
        if (tmp_1C38C != 0)
            goto _bJumpTarget21;
        // Same comparison and update of the field at 0x220 as block 0x15B6D4, but without the
        // 0x20C test. When the field at 0x190 is zero, it makes the table call at _bJumpTarget11
        // instead of stopping.
        _bJumpTarget9:
        ctx->SetS32(2, (int)((int)0x4A0000));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + (ulong)((long)((short)0x220)))));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + unchecked((ulong)((long)((short)0xFDB8))))));
        var cond15B7DC = (ctx->GetU64(3) == ctx->GetU64(4));
        if (cond15B7DC)
        {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + (ulong)((long)((short)64)))));
        goto _bJumpTarget22;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + (ulong)((long)((short)0x190)))));
        var cond15B7E8 = (ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + (ulong)((long)((short)0x220))), (uint)ctx->GetU32(4));
        if (cond15B7E8)
            goto _bJumpTarget11;
        ctx->SetS32(4, (int)((int)0x2AAF0000));
        ctx->SetU64(4, (ulong)(ctx->GetU64(4) | (ulong)((long)((int)0xF358))));
        // Shared tail: sub_002E90C0 receives the constant in register 4, then sub_00179090
        // receives the structure.
        _bJumpTarget10:
        ctx->SetU64(31, (ulong)((long)((int)0x15B800)));
        sub_002E90C0(ctx, ram);
        ctx->SetU64(31, (ulong)((long)((int)0x15B808)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00179090(ctx, ram);
        var tmp_1C3A8 = (int)((int)0x1);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + (ulong)((long)((short)64)))));
        if (tmp_1C3A8 != 0)
            goto _bJumpTarget22;
        // Calls through a table whose address is the structure's word at 0x68. The signed halfword
        // at table+0x60 is added to the structure address to form register 4, and the word at
        // table+0x64 is the code address called. Register 5 is set to 0x18 and float register 12
        // to the zero bits of register 0 beforehand.
        _bJumpTarget11:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + (ulong)((long)((short)0x68)))));
        ctx->SetS32(5, (int)((int)0x18));
        ctx->SetFpuBits(12, ctx->GetU32(0));
        // The halfword is read as signed, so a stored 0xFFF0 moves the pointer back by 16.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((ulong)ctx->GetU32(2) + (ulong)((long)((short)0x60)))));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + (ulong)((long)((short)0x64)))));
        uint target_15B828 = (uint)ctx->GetU32(3);
        ctx->SetU64(31, (ulong)((long)((int)0x15B82C)));
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(target_15B828, ctx, ram);
        var tmp_1C3C0 = (int)((int)0x1);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + (ulong)((long)((short)64)))));
        if (tmp_1C3C0 != 0)
            goto _bJumpTarget22;
        // Only when both the field at 0x208 and the field at 0x190 are zero does it set the field
        // at 0x20C to 1 and call sub_0015B990; otherwise it does nothing.
        _bJumpTarget12:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + (ulong)((long)((short)0x208)))));
        var cond15B838 = (ctx->GetU64(2) == ctx->GetU64(0));
        if (!cond15B838)
        {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + (ulong)((long)((short)64)))));
        goto _bJumpTarget22;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + (ulong)((long)((short)0x190)))));
        var cond15B844 = (ctx->GetU64(2) == ctx->GetU64(0));
        if (!cond15B844)
        {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + (ulong)((long)((short)64)))));
        goto _bJumpTarget22;
        }
        ctx->SetS32(2, (int)((int)0x1));
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)((long)((int)0x15B85C)));
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + (ulong)((long)((short)0x20C))), (uint)ctx->GetU32(2));
        sub_0015B990(ctx, ram);
        var tmp_1BFFC = (int)((int)0x1);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + (ulong)((long)((short)64)))));
        if (tmp_1BFFC != 0)
            goto _bJumpTarget22;
        // Calls sub_0017BDA8 with the structure and 0x19, and a nonzero result goes to
        // sub_0015C3D8 at _bJumpTarget15. On zero with the field at 0x190 set, it passes
        // 0x735AADB9 to sub_002E90C0 and then calls sub_0015DAB0 with that field's address and 1.
        _bJumpTarget13:
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)((long)((int)0x15B870)));
        ctx->SetS32(5, (int)((int)0x19));
        sub_0017BDA8(ctx, ram);
        var cond15B870 = (ctx->GetU64(2) == ctx->GetU64(0));
        if (!cond15B870)
            goto _bJumpTarget15;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + (ulong)((long)((short)0x190)))));
        var cond15B87C = (ctx->GetU64(2) == ctx->GetU64(0));
        // Register 17 carries the field's address across the call to sub_002E90C0, which is why
        // register 17 is saved on entry.
        ctx->SetS32(17, (int)(ctx->GetS32(16) + (int)((short)0x190)));
        if (cond15B87C)
            goto _bJumpTarget21;
        ctx->SetS32(4, (int)((int)0x735A0000));
        ctx->SetU64(31, (ulong)((long)((int)0x15B890)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(4) | (ulong)((long)((int)0xADB9))));
        sub_002E90C0(ctx, ram);
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        var tmp_1BFD0 = (int)((int)0x1);
        ctx->SetS32(5, (int)((int)0x1));
        if (tmp_1BFD0 != 0)
            goto _bJumpTarget17;
        // Mirrors block 0x15B864 with 0x18 instead of 0x19, and sub_0015DAB0 gets 0 instead of 1.
        // A zero result carries the loaded 0x190 field into _bJumpTarget16 in register 2.
        _bJumpTarget14:
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)((long)((int)0x15B8A8)));
        ctx->SetS32(5, (int)((int)0x18));
        sub_0017BDA8(ctx, ram);
        var cond15B8A8 = (ctx->GetU64(2) == ctx->GetU64(0));
        if (cond15B8A8)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + (ulong)((long)((short)0x190)))));
        goto _bJumpTarget16;
        }
        _bJumpTarget15:
        ctx->SetU64(31, (ulong)((long)((int)0x15B8B8)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0015C3D8(ctx, ram);
        var tmp_1C328 = (int)((int)0x1);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + (ulong)((long)((short)64)))));
        if (tmp_1C328 != 0)
            goto _bJumpTarget22;
        _bJumpTarget16:
        var cond15B8C0 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(17, (int)(ctx->GetS32(16) + (int)((short)0x190)));
        if (cond15B8C0)
            goto _bJumpTarget21;
        ctx->SetS32(4, (int)((int)0x735A0000));
        ctx->SetU64(31, (ulong)((long)((int)0x15B8D4)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(4) | (ulong)((long)((int)0xADB9))));
        sub_002E90C0(ctx, ram);
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        // On both the 1 and the 0 path, the fields at 0x1E0 and 0x1DC are cleared after
        // sub_0015DAB0.
        _bJumpTarget17:
        ctx->SetU64(31, (ulong)((long)((int)0x15B8E4)));
        sub_0015DAB0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + (ulong)((long)((short)0x1E0))), (uint)ctx->GetU32(0));
        var tmp_1C378 = (int)((int)0x1);
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + (ulong)((long)((short)0x1DC))), (uint)ctx->GetU32(0));
        if (tmp_1C378 != 0)
            goto _bJumpTarget21;
        // Loads the field at 0x20C, the constant 0x4B1158 and 7 into registers 4, 2 and 3, then
        // joins the tail at _bJumpTarget20.
        _bJumpTarget18:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + (ulong)((long)((short)0x20C)))));
        ctx->SetS32(2, (int)((int)0x4B0000));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + (int)((short)0x1158)));
        var tmp_1BC80 = (int)((int)0x1);
        ctx->SetS32(3, (int)((int)0x7));
        if (tmp_1BC80 != 0)
            goto _bJumpTarget20;
        // If the field at 0x190 is nonzero, it only passes 0x6E2778B7 to sub_002E90C0. If the
        // field is zero, it calls sub_0047C480 with 0x50AC10, 0 and 0x18, then runs the
        // _bJumpTarget20 tail with 8 in place of 7.
        _bJumpTarget19:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + (ulong)((long)((short)0x190)))));
        var cond15B908 = (ctx->GetU64(2) == ctx->GetU64(0));
        if (cond15B908)
        {
        ctx->SetS32(4, (int)((int)0x510000));
        }
        else
        {
        ctx->SetS32(4, (int)((int)0x6E270000));
        ctx->SetU64(31, (ulong)((long)((int)0x15B91C)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(4) | (ulong)((long)((int)0x78B7))));
        sub_002E90C0(ctx, ram);
        var tmp_1C314 = (int)((int)0x1);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + (ulong)((long)((short)64)))));
        if (tmp_1C314 != 0)
            goto _bJumpTarget22;
        }
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        // 0xAC10 is sign-extended to -0x53F0, so 0x510000 - 0x53F0 = 0x50AC10.
        ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)unchecked((short)0xAC10)));
        ctx->SetU64(31, (ulong)((long)((int)0x15B934)));
        ctx->SetS32(6, (int)((int)0x18));
        sub_0047C480(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + (ulong)((long)((short)0x20C)))));
        ctx->SetS32(2, (int)((int)0x4B0000));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + (int)((short)0x1158)));
        ctx->SetS32(3, (int)((int)0x8));
        // Builds a six-word block at the stack pointer. Word 0 is 7 or 8, word 1 is the word at
        // offset 8 of the sub-structure at 0x1F0, word 2 is 0x4B1158, word 3 is the field at
        // 0x20C, and words 4 and 5 are zero. The block's address goes in register 4, and the call
        // target is the word at offset 0xC of the same sub-structure.
        _bJumpTarget20:
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(29) + (ulong)((long)((short)12))), (uint)ctx->GetU32(4));
        // Register 5 is computed before register 16 is overwritten below, so it still points into
        // the structure.
        ctx->SetS32(5, (int)(ctx->GetS32(16) + (int)((short)0x1F0)));
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(29) + (ulong)((long)((short)8))), (uint)ctx->GetU32(2));
        // From here register 16 holds 0x4B16F0 rather than the structure, and the restore at
        // _bJumpTarget21 brings back the caller's value.
        ctx->SetS32(16, (int)((int)0x4B0000));
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(29) + (ulong)((long)((short)0))), (uint)ctx->GetU32(3));
        ctx->SetS32(16, (int)(ctx->GetS32(16) + (int)((short)0x16F0)));
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(29) + (ulong)((long)((short)16))), (uint)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(29) + (ulong)((long)((short)20))), (uint)ctx->GetU32(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(5) + (ulong)((long)((short)0x8)))));
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(29) + (ulong)((long)((short)4))), (uint)ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(5) + (ulong)((long)((short)0xC)))));
        uint target_15B974 = (uint)ctx->GetU32(3);
        ctx->SetU64(31, (ulong)((long)((int)0x15B978)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        RuntimeDispatcher.CallIndirect(target_15B974, ctx, ram);
        // Register 16 is still 0x4B16F0 here, and this stores it into word 2 of the block after
        // the call.
        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(29) + (ulong)((long)((short)0x8))), (uint)ctx->GetU32(16));
        }
        // Common exit for paths that did not restore register 16 themselves.
        _bJumpTarget21:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + (ulong)((long)((short)64)))));
        _bJumpTarget22:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + (ulong)((long)((short)48)))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ulong)ctx->GetU32(29) + (ulong)((long)((short)32)))));
        // Releases the 80-byte frame and hands the restored return address to
        // RuntimeDispatcher.OnReturn.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)((int)80)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
