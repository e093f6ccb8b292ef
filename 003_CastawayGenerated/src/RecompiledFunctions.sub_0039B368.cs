using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Static holder for recompiled guest routines. sub_0039B368 keeps all of its state in the ctx[0]
/// registers and in guest memory at ram, never in C# locals that outlive a step. Anything passed to
/// or returned from a callee therefore has to travel through those registers or that memory.
/// </summary>
public static partial class RecompiledFunctions
{
    // Function at 0x0039b368.
    public static unsafe void sub_0039B368(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true, the method returns before the frame is built, so none of the
        // saves or slot blocks below run. Otherwise the next steps open a 32-byte stack frame. r31
        // goes at sp+0 (64 bits) and all 128 bits of r16 go at sp+16, leaving sp+8..15 untouched.
        // r16 must be saved because every slot block overwrites it with the table base. The
        // epilogue restores both values from the same offsets, so the frame size and layout must
        // stay in step with it.
        if (RuntimeDispatcher.CheckEntry(0x0039B368U, ctx, ram)) return;
        // 0039b368: addiu $r29, $r29, -32
        ctx[0].SetS32(29, (int)(ctx[0].GetS32(29) + -32));
        // 0039b36c: sq $r16, 16($r29)
        Ps2Memory.Write128(ctx, ram, unchecked(ctx[0].GetU32(29) + 16U), ctx[0].GetVec(16));
        // 0039b370: lui $r16, 74
        ctx[0].SetS32(16, 4849664);
        // 0039b374: sd $r31, 0($r29)
        Ps2Memory.Write64(ctx, ram, ctx[0].GetU32(29), ctx[0].GetU64(31));
        // 0039b378: lw $r8, -28744($r16)
        ctx[0].SetS32(8, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(16) + 4294961816U)));
        // 0039b37c: beq $r8, $r0, 0x0039b3ac
        bool isNull0 = ctx[0].GetU64(8) == ctx[0].GetU64(0);
        // 0039b380: lui $r5, 79
        ctx[0].SetS32(5, 5177344);
        // Slot 1 of 18; its handler gets identifier 116 in r7. The table is 18 consecutive 32-bit
        // words whose uint offsets step by 4, from 4294961816U to 4294961884U: 68 bytes from first
        // to last, 72 bytes in all. The unchecked add wraps modulo 2^32, so these large constants
        // land below the base in r16, not above it. A zero word means empty: the block is skipped
        // and nothing is stored. r8 is compared as 64 bits after sign extension, so any nonzero
        // word counts as filled, including one with the top bit set. The lui into r5 just above
        // sits in the branch delay slot, so it runs on both paths. isNull0 is taken before it,
        // which matches the guest, where the delay slot cannot change the branch outcome. Slots
        // are visited once each, in table order. A slot that a handler fills again after its own
        // block has run stays filled when this routine returns.
        if (!isNull0)
        {
            // 0039b384: lw $r3, 8($r8)
            ctx[0].SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(8) + 8U)));
            // 0039b388: lui $r6, 79
            ctx[0].SetS32(6, 5177344);
            // 0039b38c: addiu $r5, $r5, -28744
            ctx[0].SetS32(5, (int)(ctx[0].GetS32(5) + -28744));
            // 0039b390: lh $r4, 16($r3)
            ctx[0].SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx[0].GetU32(3) + 16U)));
            // 0039b394: addiu $r6, $r6, -28696
            ctx[0].SetS32(6, (int)(ctx[0].GetS32(6) + -28696));
            // 0039b398: lw $r2, 20($r3)
            ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(3) + 20U)));
            // 0039b39c: addiu $r7, $r0, 116
            ctx[0].SetS32(7, unchecked((int)0 + 116));
            // 0039b3a0: jal $r2; return addr = 0x0039B3A8
            ulong returnAddress0 = 0x0039B3A8UL;
            // 0x0039B3A8 is the jal address 0x0039B3A0 plus 8, which skips the delay slot. It must
            // be in r31 before the dispatch, because the handler returns through it.
            ctx[0].SetU64(31, returnAddress0);
            // 0039b3a4: addu $r4, $r8, $r4
            ctx[0].SetS32(4, unchecked(ctx[0].GetS32(8) + ctx[0].GetS32(4)));
            {
                // The target comes from r2, the word at descriptor+20, where the descriptor is the
                // word at object+8. Each object therefore chooses its own handler. By this point
                // the delay-slot addu has already run, as on the guest, so r4 is final. r4 is the
                // object address plus the signed halfword at descriptor+16. For example, a
                // halfword of 0xFFF8 reads as -8, so an object at 0x00500000 gives r4 =
                // 0x004FFFF8. r5 = 5148600 (5177344 - 28744) and r6 = 5148648 (5177344 - 28696)
                // are identical for every slot and 48 bytes apart.
                uint _target = ctx[0].GetU32(2);
                // The slot is still set while the handler runs and is cleared only after it
                // returns. The clear addresses the slot through r16, so it relies on the handler
                // leaving r16 as it found it. Nothing is read from r2 after the call, so the slot
                // is cleared whatever the handler returns.
                RuntimeDispatcher.CallIndirect(_target, ctx, ram);
            }
            // 0039b3a8: sw $r0, -28744($r16)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx[0].GetU32(16) + 4294961816U), ctx[0].GetU32(0));
        }
        // 0039b3ac: lui $r16, 74
        ctx[0].SetS32(16, 4849664);
        // 0039b3b0: lw $r8, -28740($r16)
        ctx[0].SetS32(8, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(16) + 4294961820U)));
        // 0039b3b4: beq $r8, $r0, 0x0039b3e4
        bool isNull1 = ctx[0].GetU64(8) == ctx[0].GetU64(0);
        // 0039b3b8: lui $r5, 79
        ctx[0].SetS32(5, 5177344);
        // Slot 2, offset 4294961820U, identifier 117. The steps are the same as slot 1. r16 is
        // loaded again just above, so this slot's address does not depend on the previous handler
        // having preserved r16.
        if (!isNull1)
        {
            // 0039b3bc: lw $r3, 8($r8)
            ctx[0].SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(8) + 8U)));
            // 0039b3c0: lui $r6, 79
            ctx[0].SetS32(6, 5177344);
            // 0039b3c4: addiu $r5, $r5, -28744
            ctx[0].SetS32(5, (int)(ctx[0].GetS32(5) + -28744));
            // 0039b3c8: lh $r4, 16($r3)
            ctx[0].SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx[0].GetU32(3) + 16U)));
            // 0039b3cc: addiu $r6, $r6, -28696
            ctx[0].SetS32(6, (int)(ctx[0].GetS32(6) + -28696));
            // 0039b3d0: lw $r2, 20($r3)
            ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(3) + 20U)));
            // 0039b3d4: addiu $r7, $r0, 117
            ctx[0].SetS32(7, unchecked((int)0 + 117));
            // 0039b3d8: jal $r2; return addr = 0x0039B3E0
            ulong returnAddress2 = 0x0039B3E0UL;
            ctx[0].SetU64(31, returnAddress2);
            // 0039b3dc: addu $r4, $r8, $r4
            ctx[0].SetS32(4, unchecked(ctx[0].GetS32(8) + ctx[0].GetS32(4)));
            {
                uint _target = ctx[0].GetU32(2);
                RuntimeDispatcher.CallIndirect(_target, ctx, ram);
            }
            // 0039b3e0: sw $r0, -28740($r16)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx[0].GetU32(16) + 4294961820U), ctx[0].GetU32(0));
        }
        // 0039b3e4: lui $r16, 74
        ctx[0].SetS32(16, 4849664);
        // 0039b3e8: lw $r8, -28736($r16)
        ctx[0].SetS32(8, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(16) + 4294961824U)));
        // 0039b3ec: beq $r8, $r0, 0x0039b41c
        bool isNull2 = ctx[0].GetU64(8) == ctx[0].GetU64(0);
        // 0039b3f0: lui $r5, 79
        ctx[0].SetS32(5, 5177344);
        // Slot 3, offset 4294961824U, identifier 118. The load, call and clear sequence matches
        // slot 1.
        if (!isNull2)
        {
            // 0039b3f4: lw $r3, 8($r8)
            ctx[0].SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(8) + 8U)));
            // 0039b3f8: lui $r6, 79
            ctx[0].SetS32(6, 5177344);
            // 0039b3fc: addiu $r5, $r5, -28744
            ctx[0].SetS32(5, (int)(ctx[0].GetS32(5) + -28744));
            // 0039b400: lh $r4, 16($r3)
            ctx[0].SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx[0].GetU32(3) + 16U)));
            // 0039b404: addiu $r6, $r6, -28696
            ctx[0].SetS32(6, (int)(ctx[0].GetS32(6) + -28696));
            // 0039b408: lw $r2, 20($r3)
            ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(3) + 20U)));
            // 0039b40c: addiu $r7, $r0, 118
            ctx[0].SetS32(7, unchecked((int)0 + 118));
            // 0039b410: jal $r2; return addr = 0x0039B418
            ulong returnAddress4 = 0x0039B418UL;
            ctx[0].SetU64(31, returnAddress4);
            // 0039b414: addu $r4, $r8, $r4
            ctx[0].SetS32(4, unchecked(ctx[0].GetS32(8) + ctx[0].GetS32(4)));
            {
                uint _target = ctx[0].GetU32(2);
                RuntimeDispatcher.CallIndirect(_target, ctx, ram);
            }
            // 0039b418: sw $r0, -28736($r16)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx[0].GetU32(16) + 4294961824U), ctx[0].GetU32(0));
        }
        // 0039b41c: lui $r16, 74
        ctx[0].SetS32(16, 4849664);
        // 0039b420: lw $r8, -28732($r16)
        ctx[0].SetS32(8, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(16) + 4294961828U)));
        // 0039b424: beq $r8, $r0, 0x0039b454
        bool isNull3 = ctx[0].GetU64(8) == ctx[0].GetU64(0);
        // 0039b428: lui $r5, 79
        ctx[0].SetS32(5, 5177344);
        // Slot 4, offset 4294961828U, identifier 119. The load, call and clear sequence matches
        // slot 1.
        if (!isNull3)
        {
            // 0039b42c: lw $r3, 8($r8)
            ctx[0].SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(8) + 8U)));
            // 0039b430: lui $r6, 79
            ctx[0].SetS32(6, 5177344);
            // 0039b434: addiu $r5, $r5, -28744
            ctx[0].SetS32(5, (int)(ctx[0].GetS32(5) + -28744));
            // 0039b438: lh $r4, 16($r3)
            ctx[0].SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx[0].GetU32(3) + 16U)));
            // 0039b43c: addiu $r6, $r6, -28696
            ctx[0].SetS32(6, (int)(ctx[0].GetS32(6) + -28696));
            // 0039b440: lw $r2, 20($r3)
            ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(3) + 20U)));
            // 0039b444: addiu $r7, $r0, 119
            ctx[0].SetS32(7, unchecked((int)0 + 119));
            // 0039b448: jal $r2; return addr = 0x0039B450
            ulong returnAddress6 = 0x0039B450UL;
            ctx[0].SetU64(31, returnAddress6);
            // 0039b44c: addu $r4, $r8, $r4
            ctx[0].SetS32(4, unchecked(ctx[0].GetS32(8) + ctx[0].GetS32(4)));
            {
                uint _target = ctx[0].GetU32(2);
                RuntimeDispatcher.CallIndirect(_target, ctx, ram);
            }
            // 0039b450: sw $r0, -28732($r16)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx[0].GetU32(16) + 4294961828U), ctx[0].GetU32(0));
        }
        // 0039b454: lui $r16, 74
        ctx[0].SetS32(16, 4849664);
        // 0039b458: lw $r8, -28728($r16)
        ctx[0].SetS32(8, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(16) + 4294961832U)));
        // 0039b45c: beq $r8, $r0, 0x0039b48c
        bool isNull4 = ctx[0].GetU64(8) == ctx[0].GetU64(0);
        // 0039b460: lui $r5, 79
        ctx[0].SetS32(5, 5177344);
        // Slot 5, offset 4294961832U, identifier 120. The load, call and clear sequence matches
        // slot 1.
        if (!isNull4)
        {
            // 0039b464: lw $r3, 8($r8)
            ctx[0].SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(8) + 8U)));
            // 0039b468: lui $r6, 79
            ctx[0].SetS32(6, 5177344);
            // 0039b46c: addiu $r5, $r5, -28744
            ctx[0].SetS32(5, (int)(ctx[0].GetS32(5) + -28744));
            // 0039b470: lh $r4, 16($r3)
            ctx[0].SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx[0].GetU32(3) + 16U)));
            // 0039b474: addiu $r6, $r6, -28696
            ctx[0].SetS32(6, (int)(ctx[0].GetS32(6) + -28696));
            // 0039b478: lw $r2, 20($r3)
            ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(3) + 20U)));
            // 0039b47c: addiu $r7, $r0, 120
            ctx[0].SetS32(7, unchecked((int)0 + 120));
            // 0039b480: jal $r2; return addr = 0x0039B488
            ulong returnAddress8 = 0x0039B488UL;
            ctx[0].SetU64(31, returnAddress8);
            // 0039b484: addu $r4, $r8, $r4
            ctx[0].SetS32(4, unchecked(ctx[0].GetS32(8) + ctx[0].GetS32(4)));
            {
                uint _target = ctx[0].GetU32(2);
                RuntimeDispatcher.CallIndirect(_target, ctx, ram);
            }
            // 0039b488: sw $r0, -28728($r16)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx[0].GetU32(16) + 4294961832U), ctx[0].GetU32(0));
        }
        // 0039b48c: lui $r16, 74
        ctx[0].SetS32(16, 4849664);
        // 0039b490: lw $r8, -28724($r16)
        ctx[0].SetS32(8, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(16) + 4294961836U)));
        // 0039b494: beq $r8, $r0, 0x0039b4c4
        bool isNull5 = ctx[0].GetU64(8) == ctx[0].GetU64(0);
        // 0039b498: lui $r5, 79
        ctx[0].SetS32(5, 5177344);
        // Slot 6, offset 4294961836U, identifier 121. For slots 1 to 6 the identifier is slot
        // number + 115.
        if (!isNull5)
        {
            // 0039b49c: lw $r3, 8($r8)
            ctx[0].SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(8) + 8U)));
            // 0039b4a0: lui $r6, 79
            ctx[0].SetS32(6, 5177344);
            // 0039b4a4: addiu $r5, $r5, -28744
            ctx[0].SetS32(5, (int)(ctx[0].GetS32(5) + -28744));
            // 0039b4a8: lh $r4, 16($r3)
            ctx[0].SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx[0].GetU32(3) + 16U)));
            // 0039b4ac: addiu $r6, $r6, -28696
            ctx[0].SetS32(6, (int)(ctx[0].GetS32(6) + -28696));
            // 0039b4b0: lw $r2, 20($r3)
            ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(3) + 20U)));
            // 0039b4b4: addiu $r7, $r0, 121
            ctx[0].SetS32(7, unchecked((int)0 + 121));
            // 0039b4b8: jal $r2; return addr = 0x0039B4C0
            ulong returnAddress10 = 0x0039B4C0UL;
            ctx[0].SetU64(31, returnAddress10);
            // 0039b4bc: addu $r4, $r8, $r4
            ctx[0].SetS32(4, unchecked(ctx[0].GetS32(8) + ctx[0].GetS32(4)));
            {
                uint _target = ctx[0].GetU32(2);
                RuntimeDispatcher.CallIndirect(_target, ctx, ram);
            }
            // 0039b4c0: sw $r0, -28724($r16)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx[0].GetU32(16) + 4294961836U), ctx[0].GetU32(0));
        }
        // 0039b4c4: lui $r16, 74
        ctx[0].SetS32(16, 4849664);
        // 0039b4c8: lw $r8, -28720($r16)
        ctx[0].SetS32(8, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(16) + 4294961840U)));
        // 0039b4cc: beq $r8, $r0, 0x0039b4fc
        bool isNull6 = ctx[0].GetU64(8) == ctx[0].GetU64(0);
        // 0039b4d0: lui $r5, 79
        ctx[0].SetS32(5, 5177344);
        // Slot 7, offset 4294961840U, identifier 123. The identifier skips 122 here, so from this
        // slot onward it is slot number + 116. Code that maps identifiers back to slots has to
        // allow for the break.
        if (!isNull6)
        {
            // 0039b4d4: lw $r3, 8($r8)
            ctx[0].SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(8) + 8U)));
            // 0039b4d8: lui $r6, 79
            ctx[0].SetS32(6, 5177344);
            // 0039b4dc: addiu $r5, $r5, -28744
            ctx[0].SetS32(5, (int)(ctx[0].GetS32(5) + -28744));
            // 0039b4e0: lh $r4, 16($r3)
            ctx[0].SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx[0].GetU32(3) + 16U)));
            // 0039b4e4: addiu $r6, $r6, -28696
            ctx[0].SetS32(6, (int)(ctx[0].GetS32(6) + -28696));
            // 0039b4e8: lw $r2, 20($r3)
            ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(3) + 20U)));
            // 0039b4ec: addiu $r7, $r0, 123
            ctx[0].SetS32(7, unchecked((int)0 + 123));
            // 0039b4f0: jal $r2; return addr = 0x0039B4F8
            ulong returnAddress12 = 0x0039B4F8UL;
            ctx[0].SetU64(31, returnAddress12);
            // 0039b4f4: addu $r4, $r8, $r4
            ctx[0].SetS32(4, unchecked(ctx[0].GetS32(8) + ctx[0].GetS32(4)));
            {
                uint _target = ctx[0].GetU32(2);
                RuntimeDispatcher.CallIndirect(_target, ctx, ram);
            }
            // 0039b4f8: sw $r0, -28720($r16)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx[0].GetU32(16) + 4294961840U), ctx[0].GetU32(0));
        }
        // 0039b4fc: lui $r16, 74
        ctx[0].SetS32(16, 4849664);
        // 0039b500: lw $r8, -28716($r16)
        ctx[0].SetS32(8, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(16) + 4294961844U)));
        // 0039b504: beq $r8, $r0, 0x0039b534
        bool isNull7 = ctx[0].GetU64(8) == ctx[0].GetU64(0);
        // 0039b508: lui $r5, 79
        ctx[0].SetS32(5, 5177344);
        // Slot 8, offset 4294961844U, identifier 124. The load, call and clear sequence matches
        // slot 1.
        if (!isNull7)
        {
            // 0039b50c: lw $r3, 8($r8)
            ctx[0].SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(8) + 8U)));
            // 0039b510: lui $r6, 79
            ctx[0].SetS32(6, 5177344);
            // 0039b514: addiu $r5, $r5, -28744
            ctx[0].SetS32(5, (int)(ctx[0].GetS32(5) + -28744));
            // 0039b518: lh $r4, 16($r3)
            ctx[0].SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx[0].GetU32(3) + 16U)));
            // 0039b51c: addiu $r6, $r6, -28696
            ctx[0].SetS32(6, (int)(ctx[0].GetS32(6) + -28696));
            // 0039b520: lw $r2, 20($r3)
            ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(3) + 20U)));
            // 0039b524: addiu $r7, $r0, 124
            ctx[0].SetS32(7, unchecked((int)0 + 124));
            // 0039b528: jal $r2; return addr = 0x0039B530
            ulong returnAddress14 = 0x0039B530UL;
            ctx[0].SetU64(31, returnAddress14);
            // 0039b52c: addu $r4, $r8, $r4
            ctx[0].SetS32(4, unchecked(ctx[0].GetS32(8) + ctx[0].GetS32(4)));
            {
                uint _target = ctx[0].GetU32(2);
                RuntimeDispatcher.CallIndirect(_target, ctx, ram);
            }
            // 0039b530: sw $r0, -28716($r16)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx[0].GetU32(16) + 4294961844U), ctx[0].GetU32(0));
        }
        // 0039b534: lui $r16, 74
        ctx[0].SetS32(16, 4849664);
        // 0039b538: lw $r8, -28712($r16)
        ctx[0].SetS32(8, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(16) + 4294961848U)));
        // 0039b53c: beq $r8, $r0, 0x0039b56c
        bool isNull8 = ctx[0].GetU64(8) == ctx[0].GetU64(0);
        // 0039b540: lui $r5, 79
        ctx[0].SetS32(5, 5177344);
        // Slot 9, offset 4294961848U, identifier 125. The load, call and clear sequence matches
        // slot 1.
        if (!isNull8)
        {
            // 0039b544: lw $r3, 8($r8)
            ctx[0].SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(8) + 8U)));
            // 0039b548: lui $r6, 79
            ctx[0].SetS32(6, 5177344);
            // 0039b54c: addiu $r5, $r5, -28744
            ctx[0].SetS32(5, (int)(ctx[0].GetS32(5) + -28744));
            // 0039b550: lh $r4, 16($r3)
            ctx[0].SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx[0].GetU32(3) + 16U)));
            // 0039b554: addiu $r6, $r6, -28696
            ctx[0].SetS32(6, (int)(ctx[0].GetS32(6) + -28696));
            // 0039b558: lw $r2, 20($r3)
            ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(3) + 20U)));
            // 0039b55c: addiu $r7, $r0, 125
            ctx[0].SetS32(7, unchecked((int)0 + 125));
            // 0039b560: jal $r2; return addr = 0x0039B568
            ulong returnAddress16 = 0x0039B568UL;
            ctx[0].SetU64(31, returnAddress16);
            // 0039b564: addu $r4, $r8, $r4
            ctx[0].SetS32(4, unchecked(ctx[0].GetS32(8) + ctx[0].GetS32(4)));
            {
                uint _target = ctx[0].GetU32(2);
                RuntimeDispatcher.CallIndirect(_target, ctx, ram);
            }
            // 0039b568: sw $r0, -28712($r16)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx[0].GetU32(16) + 4294961848U), ctx[0].GetU32(0));
        }
        // 0039b56c: lui $r16, 74
        ctx[0].SetS32(16, 4849664);
        // 0039b570: lw $r8, -28708($r16)
        ctx[0].SetS32(8, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(16) + 4294961852U)));
        // 0039b574: beq $r8, $r0, 0x0039b5a4
        bool isNull9 = ctx[0].GetU64(8) == ctx[0].GetU64(0);
        // 0039b578: lui $r5, 79
        ctx[0].SetS32(5, 5177344);
        // Slot 10, offset 4294961852U, identifier 126. The load, call and clear sequence matches
        // slot 1.
        if (!isNull9)
        {
            // 0039b57c: lw $r3, 8($r8)
            ctx[0].SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(8) + 8U)));
            // 0039b580: lui $r6, 79
            ctx[0].SetS32(6, 5177344);
            // 0039b584: addiu $r5, $r5, -28744
            ctx[0].SetS32(5, (int)(ctx[0].GetS32(5) + -28744));
            // 0039b588: lh $r4, 16($r3)
            ctx[0].SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx[0].GetU32(3) + 16U)));
            // 0039b58c: addiu $r6, $r6, -28696
            ctx[0].SetS32(6, (int)(ctx[0].GetS32(6) + -28696));
            // 0039b590: lw $r2, 20($r3)
            ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(3) + 20U)));
            // 0039b594: addiu $r7, $r0, 126
            ctx[0].SetS32(7, unchecked((int)0 + 126));
            // 0039b598: jal $r2; return addr = 0x0039B5A0
            ulong returnAddress18 = 0x0039B5A0UL;
            ctx[0].SetU64(31, returnAddress18);
            // 0039b59c: addu $r4, $r8, $r4
            ctx[0].SetS32(4, unchecked(ctx[0].GetS32(8) + ctx[0].GetS32(4)));
            {
                uint _target = ctx[0].GetU32(2);
                RuntimeDispatcher.CallIndirect(_target, ctx, ram);
            }
            // 0039b5a0: sw $r0, -28708($r16)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx[0].GetU32(16) + 4294961852U), ctx[0].GetU32(0));
        }
        // 0039b5a4: lui $r16, 74
        ctx[0].SetS32(16, 4849664);
        // 0039b5a8: lw $r8, -28704($r16)
        ctx[0].SetS32(8, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(16) + 4294961856U)));
        // 0039b5ac: beq $r8, $r0, 0x0039b5dc
        bool isNull10 = ctx[0].GetU64(8) == ctx[0].GetU64(0);
        // 0039b5b0: lui $r5, 79
        ctx[0].SetS32(5, 5177344);
        // Slot 11, offset 4294961856U, identifier 127. The load, call and clear sequence matches
        // slot 1.
        if (!isNull10)
        {
            // 0039b5b4: lw $r3, 8($r8)
            ctx[0].SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(8) + 8U)));
            // 0039b5b8: lui $r6, 79
            ctx[0].SetS32(6, 5177344);
            // 0039b5bc: addiu $r5, $r5, -28744
            ctx[0].SetS32(5, (int)(ctx[0].GetS32(5) + -28744));
            // 0039b5c0: lh $r4, 16($r3)
            ctx[0].SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx[0].GetU32(3) + 16U)));
            // 0039b5c4: addiu $r6, $r6, -28696
            ctx[0].SetS32(6, (int)(ctx[0].GetS32(6) + -28696));
            // 0039b5c8: lw $r2, 20($r3)
            ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(3) + 20U)));
            // 0039b5cc: addiu $r7, $r0, 127
            ctx[0].SetS32(7, unchecked((int)0 + 127));
            // 0039b5d0: jal $r2; return addr = 0x0039B5D8
            ulong returnAddress20 = 0x0039B5D8UL;
            ctx[0].SetU64(31, returnAddress20);
            // 0039b5d4: addu $r4, $r8, $r4
            ctx[0].SetS32(4, unchecked(ctx[0].GetS32(8) + ctx[0].GetS32(4)));
            {
                uint _target = ctx[0].GetU32(2);
                RuntimeDispatcher.CallIndirect(_target, ctx, ram);
            }
            // 0039b5d8: sw $r0, -28704($r16)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx[0].GetU32(16) + 4294961856U), ctx[0].GetU32(0));
        }
        // 0039b5dc: lui $r16, 74
        ctx[0].SetS32(16, 4849664);
        // 0039b5e0: lw $r8, -28700($r16)
        ctx[0].SetS32(8, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(16) + 4294961860U)));
        // 0039b5e4: beq $r8, $r0, 0x0039b614
        bool isNull11 = ctx[0].GetU64(8) == ctx[0].GetU64(0);
        // 0039b5e8: lui $r5, 79
        ctx[0].SetS32(5, 5177344);
        // Slot 12, offset 4294961860U, identifier 128. From here on the identifier no longer fits
        // in a signed byte, but the addiu immediate is 16 bits, so the value still arrives
        // unchanged.
        if (!isNull11)
        {
            // 0039b5ec: lw $r3, 8($r8)
            ctx[0].SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(8) + 8U)));
            // 0039b5f0: lui $r6, 79
            ctx[0].SetS32(6, 5177344);
            // 0039b5f4: addiu $r5, $r5, -28744
            ctx[0].SetS32(5, (int)(ctx[0].GetS32(5) + -28744));
            // 0039b5f8: lh $r4, 16($r3)
            ctx[0].SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx[0].GetU32(3) + 16U)));
            // 0039b5fc: addiu $r6, $r6, -28696
            ctx[0].SetS32(6, (int)(ctx[0].GetS32(6) + -28696));
            // 0039b600: lw $r2, 20($r3)
            ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(3) + 20U)));
            // 0039b604: addiu $r7, $r0, 128
            ctx[0].SetS32(7, unchecked((int)0 + 128));
            // 0039b608: jal $r2; return addr = 0x0039B610
            ulong returnAddress22 = 0x0039B610UL;
            ctx[0].SetU64(31, returnAddress22);
            // 0039b60c: addu $r4, $r8, $r4
            ctx[0].SetS32(4, unchecked(ctx[0].GetS32(8) + ctx[0].GetS32(4)));
            {
                uint _target = ctx[0].GetU32(2);
                RuntimeDispatcher.CallIndirect(_target, ctx, ram);
            }
            // 0039b610: sw $r0, -28700($r16)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx[0].GetU32(16) + 4294961860U), ctx[0].GetU32(0));
        }
        // 0039b614: lui $r16, 74
        ctx[0].SetS32(16, 4849664);
        // 0039b618: lw $r8, -28696($r16)
        ctx[0].SetS32(8, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(16) + 4294961864U)));
        // 0039b61c: beq $r8, $r0, 0x0039b64c
        bool isNull12 = ctx[0].GetU64(8) == ctx[0].GetU64(0);
        // 0039b620: lui $r5, 79
        ctx[0].SetS32(5, 5177344);
        // Slot 13, offset 4294961864U, identifier 129. The load, call and clear sequence matches
        // slot 1.
        if (!isNull12)
        {
            // 0039b624: lw $r3, 8($r8)
            ctx[0].SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(8) + 8U)));
            // 0039b628: lui $r6, 79
            ctx[0].SetS32(6, 5177344);
            // 0039b62c: addiu $r5, $r5, -28744
            ctx[0].SetS32(5, (int)(ctx[0].GetS32(5) + -28744));
            // 0039b630: lh $r4, 16($r3)
            ctx[0].SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx[0].GetU32(3) + 16U)));
            // 0039b634: addiu $r6, $r6, -28696
            ctx[0].SetS32(6, (int)(ctx[0].GetS32(6) + -28696));
            // 0039b638: lw $r2, 20($r3)
            ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(3) + 20U)));
            // 0039b63c: addiu $r7, $r0, 129
            ctx[0].SetS32(7, unchecked((int)0 + 129));
            // 0039b640: jal $r2; return addr = 0x0039B648
            ulong returnAddress24 = 0x0039B648UL;
            ctx[0].SetU64(31, returnAddress24);
            // 0039b644: addu $r4, $r8, $r4
            ctx[0].SetS32(4, unchecked(ctx[0].GetS32(8) + ctx[0].GetS32(4)));
            {
                uint _target = ctx[0].GetU32(2);
                RuntimeDispatcher.CallIndirect(_target, ctx, ram);
            }
            // 0039b648: sw $r0, -28696($r16)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx[0].GetU32(16) + 4294961864U), ctx[0].GetU32(0));
        }
        // 0039b64c: lui $r16, 74
        ctx[0].SetS32(16, 4849664);
        // 0039b650: lw $r8, -28692($r16)
        ctx[0].SetS32(8, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(16) + 4294961868U)));
        // 0039b654: beq $r8, $r0, 0x0039b684
        bool isNull13 = ctx[0].GetU64(8) == ctx[0].GetU64(0);
        // 0039b658: lui $r5, 79
        ctx[0].SetS32(5, 5177344);
        // Slot 14, offset 4294961868U, identifier 130. The load, call and clear sequence matches
        // slot 1.
        if (!isNull13)
        {
            // 0039b65c: lw $r3, 8($r8)
            ctx[0].SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(8) + 8U)));
            // 0039b660: lui $r6, 79
            ctx[0].SetS32(6, 5177344);
            // 0039b664: addiu $r5, $r5, -28744
            ctx[0].SetS32(5, (int)(ctx[0].GetS32(5) + -28744));
            // 0039b668: lh $r4, 16($r3)
            ctx[0].SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx[0].GetU32(3) + 16U)));
            // 0039b66c: addiu $r6, $r6, -28696
            ctx[0].SetS32(6, (int)(ctx[0].GetS32(6) + -28696));
            // 0039b670: lw $r2, 20($r3)
            ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(3) + 20U)));
            // 0039b674: addiu $r7, $r0, 130
            ctx[0].SetS32(7, unchecked((int)0 + 130));
            // 0039b678: jal $r2; return addr = 0x0039B680
            ulong returnAddress26 = 0x0039B680UL;
            ctx[0].SetU64(31, returnAddress26);
            // 0039b67c: addu $r4, $r8, $r4
            ctx[0].SetS32(4, unchecked(ctx[0].GetS32(8) + ctx[0].GetS32(4)));
            {
                uint _target = ctx[0].GetU32(2);
                RuntimeDispatcher.CallIndirect(_target, ctx, ram);
            }
            // 0039b680: sw $r0, -28692($r16)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx[0].GetU32(16) + 4294961868U), ctx[0].GetU32(0));
        }
        // 0039b684: lui $r16, 74
        ctx[0].SetS32(16, 4849664);
        // 0039b688: lw $r8, -28688($r16)
        ctx[0].SetS32(8, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(16) + 4294961872U)));
        // 0039b68c: beq $r8, $r0, 0x0039b6bc
        bool isNull14 = ctx[0].GetU64(8) == ctx[0].GetU64(0);
        // 0039b690: lui $r5, 79
        ctx[0].SetS32(5, 5177344);
        // Slot 15, offset 4294961872U, identifier 131. The load, call and clear sequence matches
        // slot 1.
        if (!isNull14)
        {
            // 0039b694: lw $r3, 8($r8)
            ctx[0].SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(8) + 8U)));
            // 0039b698: lui $r6, 79
            ctx[0].SetS32(6, 5177344);
            // 0039b69c: addiu $r5, $r5, -28744
            ctx[0].SetS32(5, (int)(ctx[0].GetS32(5) + -28744));
            // 0039b6a0: lh $r4, 16($r3)
            ctx[0].SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx[0].GetU32(3) + 16U)));
            // 0039b6a4: addiu $r6, $r6, -28696
            ctx[0].SetS32(6, (int)(ctx[0].GetS32(6) + -28696));
            // 0039b6a8: lw $r2, 20($r3)
            ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(3) + 20U)));
            // 0039b6ac: addiu $r7, $r0, 131
            ctx[0].SetS32(7, unchecked((int)0 + 131));
            // 0039b6b0: jal $r2; return addr = 0x0039B6B8
            ulong returnAddress28 = 0x0039B6B8UL;
            ctx[0].SetU64(31, returnAddress28);
            // 0039b6b4: addu $r4, $r8, $r4
            ctx[0].SetS32(4, unchecked(ctx[0].GetS32(8) + ctx[0].GetS32(4)));
            {
                uint _target = ctx[0].GetU32(2);
                RuntimeDispatcher.CallIndirect(_target, ctx, ram);
            }
            // 0039b6b8: sw $r0, -28688($r16)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx[0].GetU32(16) + 4294961872U), ctx[0].GetU32(0));
        }
        // 0039b6bc: lui $r16, 74
        ctx[0].SetS32(16, 4849664);
        // 0039b6c0: lw $r8, -28684($r16)
        ctx[0].SetS32(8, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(16) + 4294961876U)));
        // 0039b6c4: beq $r8, $r0, 0x0039b6f4
        bool isNull15 = ctx[0].GetU64(8) == ctx[0].GetU64(0);
        // 0039b6c8: lui $r5, 79
        ctx[0].SetS32(5, 5177344);
        // Slot 16, offset 4294961876U, identifier 132. The load, call and clear sequence matches
        // slot 1.
        if (!isNull15)
        {
            // 0039b6cc: lw $r3, 8($r8)
            ctx[0].SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(8) + 8U)));
            // 0039b6d0: lui $r6, 79
            ctx[0].SetS32(6, 5177344);
            // 0039b6d4: addiu $r5, $r5, -28744
            ctx[0].SetS32(5, (int)(ctx[0].GetS32(5) + -28744));
            // 0039b6d8: lh $r4, 16($r3)
            ctx[0].SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx[0].GetU32(3) + 16U)));
            // 0039b6dc: addiu $r6, $r6, -28696
            ctx[0].SetS32(6, (int)(ctx[0].GetS32(6) + -28696));
            // 0039b6e0: lw $r2, 20($r3)
            ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(3) + 20U)));
            // 0039b6e4: addiu $r7, $r0, 132
            ctx[0].SetS32(7, unchecked((int)0 + 132));
            // 0039b6e8: jal $r2; return addr = 0x0039B6F0
            ulong returnAddress30 = 0x0039B6F0UL;
            ctx[0].SetU64(31, returnAddress30);
            // 0039b6ec: addu $r4, $r8, $r4
            ctx[0].SetS32(4, unchecked(ctx[0].GetS32(8) + ctx[0].GetS32(4)));
            {
                uint _target = ctx[0].GetU32(2);
                RuntimeDispatcher.CallIndirect(_target, ctx, ram);
            }
            // 0039b6f0: sw $r0, -28684($r16)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx[0].GetU32(16) + 4294961876U), ctx[0].GetU32(0));
        }
        // 0039b6f4: lui $r16, 74
        ctx[0].SetS32(16, 4849664);
        // 0039b6f8: lw $r8, -28680($r16)
        ctx[0].SetS32(8, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(16) + 4294961880U)));
        // 0039b6fc: beq $r8, $r0, 0x0039b72c
        bool isNull16 = ctx[0].GetU64(8) == ctx[0].GetU64(0);
        // 0039b700: lui $r5, 79
        ctx[0].SetS32(5, 5177344);
        // Slot 17, offset 4294961880U, identifier 133. The load, call and clear sequence matches
        // slot 1.
        if (!isNull16)
        {
            // 0039b704: lw $r3, 8($r8)
            ctx[0].SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(8) + 8U)));
            // 0039b708: lui $r6, 79
            ctx[0].SetS32(6, 5177344);
            // 0039b70c: addiu $r5, $r5, -28744
            ctx[0].SetS32(5, (int)(ctx[0].GetS32(5) + -28744));
            // 0039b710: lh $r4, 16($r3)
            ctx[0].SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx[0].GetU32(3) + 16U)));
            // 0039b714: addiu $r6, $r6, -28696
            ctx[0].SetS32(6, (int)(ctx[0].GetS32(6) + -28696));
            // 0039b718: lw $r2, 20($r3)
            ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(3) + 20U)));
            // 0039b71c: addiu $r7, $r0, 133
            ctx[0].SetS32(7, unchecked((int)0 + 133));
            // 0039b720: jal $r2; return addr = 0x0039B728
            ulong returnAddress32 = 0x0039B728UL;
            ctx[0].SetU64(31, returnAddress32);
            // 0039b724: addu $r4, $r8, $r4
            ctx[0].SetS32(4, unchecked(ctx[0].GetS32(8) + ctx[0].GetS32(4)));
            {
                uint _target = ctx[0].GetU32(2);
                RuntimeDispatcher.CallIndirect(_target, ctx, ram);
            }
            // 0039b728: sw $r0, -28680($r16)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx[0].GetU32(16) + 4294961880U), ctx[0].GetU32(0));
        }
        // 0039b72c: lui $r16, 74
        ctx[0].SetS32(16, 4849664);
        // 0039b730: lw $r8, -28676($r16)
        ctx[0].SetS32(8, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(16) + 4294961884U)));
        // 0039b734: beq $r8, $r0, 0x0039b764
        bool isNull17 = ctx[0].GetU64(8) == ctx[0].GetU64(0);
        // 0039b738: lui $r5, 79
        ctx[0].SetS32(5, 5177344);
        // Slot 18, the last, offset 4294961884U, identifier 134. After this block the routine goes
        // straight to the epilogue, so a new slot added to the table would need its own block
        // before the restore.
        if (!isNull17)
        {
            // 0039b73c: lw $r3, 8($r8)
            ctx[0].SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(8) + 8U)));
            // 0039b740: lui $r6, 79
            ctx[0].SetS32(6, 5177344);
            // 0039b744: addiu $r5, $r5, -28744
            ctx[0].SetS32(5, (int)(ctx[0].GetS32(5) + -28744));
            // 0039b748: lh $r4, 16($r3)
            ctx[0].SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx[0].GetU32(3) + 16U)));
            // 0039b74c: addiu $r6, $r6, -28696
            ctx[0].SetS32(6, (int)(ctx[0].GetS32(6) + -28696));
            // 0039b750: lw $r2, 20($r3)
            ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx[0].GetU32(3) + 20U)));
            // 0039b754: addiu $r7, $r0, 134
            ctx[0].SetS32(7, unchecked((int)0 + 134));
            // 0039b758: jal $r2; return addr = 0x0039B760
            ulong returnAddress34 = 0x0039B760UL;
            // As in every block, r31 is overwritten here. The value saved in the frame is what
            // lets the routine return to its own caller afterwards.
            ctx[0].SetU64(31, returnAddress34);
            // 0039b75c: addu $r4, $r8, $r4
            ctx[0].SetS32(4, unchecked(ctx[0].GetS32(8) + ctx[0].GetS32(4)));
            {
                uint _target = ctx[0].GetU32(2);
                // This is the final handler call. Any change it makes to earlier slots is not seen
                // by this routine.
                RuntimeDispatcher.CallIndirect(_target, ctx, ram);
            }
            // 0039b760: sw $r0, -28676($r16)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx[0].GetU32(16) + 4294961884U), ctx[0].GetU32(0));
        }
        // 0039b764: lq $r16, 16($r29)
        ctx[0].SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx[0].GetU32(29) + 16U)));
        // 0039b768: ld $r31, 0($r29)
        ctx[0].SetU64(31, Ps2Memory.Read64(ctx, ram, ctx[0].GetU32(29)));
        // 0039b76c: jr $r31
        // 0039b770: addiu $r29, $r29, 32
        ctx[0].SetS32(29, (int)(ctx[0].GetS32(29) + 32));
        // r16 and r31 are read back from the frame before sp is raised, because both loads address
        // through sp. The sp += 32 is the delay slot of jr, so it completes before control passes
        // to OnReturn with the restored r31. The caller gets r16, r31 and sp as they were on
        // entry. r2 to r8 hold whatever the last block or handler left. If every slot was empty,
        // that means r8 = 0 and r5 = 5177344, the value from the last delay-slot lui.
        RuntimeDispatcher.OnReturn(ctx, ctx[0].GetU32(31));
    }
}
