using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes the object pointer in r4, which r21 holds for the whole routine, and returns 0 or
        /// 1 in r2. It sets up a 224-byte (0xE0) frame, saving r16 to r21 as full 128-bit quadwords
        /// at sp+0x80..0xD0 and r31 at sp+0x70. All of them are restored at L_0015C99C.
        /// </summary>
        public static unsafe void sub_0015C3D8(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher claims this entry, return before the stack pointer or any
            // register is changed.
            if (RuntimeDispatcher.CheckEntry(0x15C3D8, ctx, ram)) return;
            // 0x15C3D8: addiu $r29, $r29, -0xE0
            ctx->SetS32(29, ctx->GetS32(29) + -224);
            // 0x15C3DC: sq $r21, 0x80($r29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(21));
            // 0x15C3E0: sq $r16, 0xD0($r29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(16));
            // 0x15C3E4: addu $r21, $r4, $r0
            ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
            // 0x15C3E8: sq $r17, 0xC0($r29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(17));
            // 0x15C3EC: sq $r18, 0xB0($r29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(18));
            // 0x15C3F0: sq $r19, 0xA0($r29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(19));
            // 0x15C3F4: sq $r20, 0x90($r29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(20));
            // 0x15C3F8: sd $r31, 0x70($r29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU64(31));
            // 0x15C3FC: lw $r2, 0x190($r21)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 400));
            // 0x15C400: bne $r2, $r0, L_0015C99C
            bool _c0 = ctx->GetU64(2) != ctx->GetU64(0);
            // 0x15C404: addu $r2, $r0, $r0
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            // The branch condition is saved in _c0 before the delay-slot instruction runs, because
            // that instruction overwrites r2, the register being tested. Every branch below keeps
            // this order: evaluate the condition, run the delay slot, then jump.
            if (_c0)
            {
                // A nonzero word at r21+0x190 skips all work. The delay slot has already zeroed
                // r2, so the routine returns 0.
                goto L_0015C99C;
            }
            // 0x15C408: lui $r2, 0x51
            ctx->SetS32(2, 5308416);
            // 0x15C40C: lw $r3, -0x53F0($r2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294945808));
            // 0x15C410: addu $r18, $r2, $r0
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            // 0x15C414: beq $r3, $r0, L_0015C934
            bool _c1 = ctx->GetU64(3) == ctx->GetU64(0);
            // 0x15C418: addiu $r16, $r2, -0x53F0
            ctx->SetS32(16, ctx->GetS32(2) + -21488);
            // r18 keeps 0x510000 so the record address can be rebuilt after calls. In 32 bits,
            // 0x510000 + 0xFFFFAC10 wraps to 0x50AC10, the shared record that r16 points at. If
            // the record's first word is zero, the routine returns 0.
            if (_c1)
            {
                goto L_0015C934;
            }
            // 0x15C41C: addiu $r4, $r29, 0x10
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            // 0x15C420: sh $r0, 0x0($r29)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)(ctx->GetU32(0)));
            // 0x15C424: addu $r20, $r4, $r0
            ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
            // 0x15C428: sh $r0, 0x2($r29)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)(ctx->GetU32(0)));
            // 0x15C42C: sw $r0, 0x4($r29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
            // 0x15C430: jal 0x179608
            ctx->SetU64(31, 1426488);
            // 0x15C434: sw $r0, 0x8($r29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
            // r20 = sp+0x10 is a local buffer passed as the first argument to the helper calls
            // below. The stack words at sp+0x0..0x8 are cleared before this call. The store to
            // sp+0x8 is the delay slot, so it also runs before the call.
            sub_00179608(ctx, ram);
            // 0x15C438: addiu $r8, $r18, -0x53F0
            ctx->SetS32(8, ctx->GetS32(18) + -21488);
            // 0x15C43C: ldl $r2, 0x7($r8)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(8) + 7);
            // 0x15C440: ldr $r2, 0x0($r8)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(8));
            // 0x15C444: ldl $r3, 0xF($r8)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(8) + 15);
            // 0x15C448: ldr $r3, 0x8($r8)
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(8) + 8);
            // 0x15C44C: ldl $r7, 0x17($r8)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(8) + 23);
            // 0x15C450: ldr $r7, 0x10($r8)
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(8) + 16);
            // 0x15C454: sdl $r2, 0x37($r29)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 55);
            // 0x15C458: sdr $r2, 0x30($r29)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 48);
            // 0x15C45C: sdl $r3, 0x3F($r29)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 63);
            // 0x15C460: sdr $r3, 0x38($r29)
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 56);
            // 0x15C464: sdl $r7, 0x47($r29)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 71);
            // 0x15C468: sdr $r7, 0x40($r29)
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 64);
            // 0x15C46C: addu $r4, $r16, $r0
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // 0x15C470: addu $r5, $r0, $r0
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // 0x15C474: jal 0x47C480
            ctx->SetU64(31, 1426556);
            // 0x15C478: addiu $r6, $r0, 0x18
            ctx->SetS32(6, 24);
            // The record's first 24 bytes were copied to sp+0x30..0x47 just before this call,
            // which receives the record, 0 and 24. From here on the code reads that stack copy,
            // not the record, and sp+0x30+k mirrors record+k. For example, sp+0x38 holds the
            // halfword from record+0x8 and sp+0x3C the 8 bytes from record+0xC. Each ldl/ldr and
            // sdl/sdr pair moves a whole doubleword regardless of alignment.
            sub_0047C480(ctx, ram);
            // 0x15C47C: lw $r3, 0x30($r29)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
            // 0x15C480: addiu $r3, $r3, -0x64
            ctx->SetS32(3, ctx->GetS32(3) + -100);
            // 0x15C484: sltiu $r2, $r3, 0x7
            ctx->SetU64(2, (ulong)((ctx->GetU64(3) < 7uL) ? 1 : 0));
            // 0x15C488: beq $r2, $r0, L_0015C928
            bool _c2 = ctx->GetU64(2) == ctx->GetU64(0);
            // 0x15C48C: lui $r2, 0x4B
            ctx->SetS32(2, 4915200);
            // The saved first word minus 100 is compared unsigned against 7, so only codes 100 to
            // 106 reach the jump table. A code below 100 goes negative and, read as an unsigned
            // 64-bit value, is far above 7. For example, 99 gives -1 = 0xFFFFFFFFFFFFFFFF and
            // takes the out-of-range path.
            if (_c2)
            {
                // Out-of-range codes skip the table and leave through L_0015C928, which returns 0.
                goto L_0015C928;
            }
            // 0x15C490: sll $r3, $r3, 2
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
            // 0x15C494: addiu $r2, $r2, 0x250
            ctx->SetS32(2, ctx->GetS32(2) + 592);
            // 0x15C498: addu $r3, $r3, $r2
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            // 0x15C49C: lw $r4, 0x0($r3)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            // 0x15C4A0: jr $r4
            switch (ctx->GetU32(4))
            {
                // Each table word is a code address, and the case values are the label addresses
                // in decimal (1426600 = 0x15C4A8). The table starts at 0x4B0000 + 0x250 = 0x4B0250
                // with four bytes per entry, so code 103 reads the word at 0x4B025C.
                case 1426600: goto L_0015C4A8;
                case 1426756: goto L_0015C544;
                case 1426888: goto L_0015C5C8;
                case 1427024: goto L_0015C650;
                case 1427228: goto L_0015C71C;
                case 1427412: goto L_0015C7D4;
                case 1427584: goto L_0015C880;
            }
            // A table word that matches none of the seven labels goes to the dispatcher. This
            // method then returns at once, without running the epilogue at L_0015C99C.
            RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
            return;

        // The cases at 0x15C4A8, 0x15C5C8, 0x15C71C and 0x15C880 share one opening step. Each
        // calls sub_00255750 with the word at 0x50A684 (0x510000 - 0x597C) and the signed halfword
        // from sp+0x38, and keeps the result in r17.
        L_0015C4A8:
            // 0x15C4A8: lui $r2, 0x51
            ctx->SetS32(2, 5308416);
            // 0x15C4AC: lh $r5, 0x38($r29)
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 56));
            // 0x15C4B0: jal 0x255750
            ctx->SetU64(31, 1426616);
            // 0x15C4B4: lw $r4, -0x597C($r2)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388));
            // r17 may be zero and must survive the following calls; each later use of it is
            // guarded by a zero test.
            sub_00255750(ctx, ram);
            // 0x15C4B8: addu $r17, $r2, $r0
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            // 0x15C4BC: addu $r4, $r21, $r0
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            // 0x15C4C0: jal 0x1791F8
            ctx->SetU64(31, 1426632);
            // 0x15C4C4: addu $r5, $r17, $r0
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001791F8(ctx, ram);
            // 0x15C4C8: beq $r2, $r0, L_0015C93C
            bool _c3 = ctx->GetU64(2) == ctx->GetU64(0);
            // 0x15C4CC: lui $r4, 0x2AAF
            ctx->SetS32(4, 716111872);
            // If sub_001791F8, called with the object and r17, returns zero, the record update is
            // skipped and control goes straight to the notify block. The delay slot has already
            // loaded 0x2AAF into r4's upper half for that block.
            if (_c3)
            {
                goto L_0015C93C;
            }
            // 0x15C4D0: beq $r17, $r0, L_0015C50C
            bool _c4 = ctx->GetU64(17) == ctx->GetU64(0);
            // 0x15C4D4: addiu $r2, $r0, 0x64
            ctx->SetS32(2, 100);
            // If r17 is zero the record is left alone, but sub_0015D1F0 still runs. On
            // fall-through, r2 = 100 is the code written to record word 0.
            if (_c4)
            {
                goto L_0015C50C;
            }
            // 0x15C4D8: addiu $r16, $r18, -0x53F0
            ctx->SetS32(16, ctx->GetS32(18) + -21488);
            // 0x15C4DC: sw $r2, -0x53F0($r18)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294945808, ctx->GetU32(2));
            // 0x15C4E0: addiu $r4, $r17, 0x84
            ctx->SetS32(4, ctx->GetS32(17) + 132);
            // 0x15C4E4: addiu $r5, $r0, 0x1
            ctx->SetS32(5, 1);
            // 0x15C4E8: lhu $r2, 0xC0($r17)
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 192));
            // 0x15C4EC: jal 0x215868
            ctx->SetU64(31, 1426676);
            // 0x15C4F0: sh $r2, 0x8($r16)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 8, (ushort)(ctx->GetU32(2)));
            // The store to record+0x8 is in this call's delay slot, so the halfword from r17+0xC0
            // is written before sub_00215868 runs. The call receives r17+0x84 and 1. Its r2 result
            // is used as the address of the halfword copied to record+0xA.
            sub_00215868(ctx, ram);
            // 0x15C4F4: lhu $r3, 0x0($r2)
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            // 0x15C4F8: sh $r3, 0xA($r16)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 10, (ushort)(ctx->GetU32(3)));
            // 0x15C4FC: ldl $r9, 0xCB($r17)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(17) + 203);
            // 0x15C500: ldr $r9, 0xC4($r17)
            Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(17) + 196);
            // 0x15C504: sdl $r9, 0x13($r16)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(16) + 19);
            // 0x15C508: sdr $r9, 0xC($r16)
            Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(16) + 12);
        // Reached both after the record update and when r17 is zero.
        L_0015C50C:
            // 0x15C50C: lh $r5, 0x38($r29)
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 56));
            // 0x15C510: jal 0x15D1F0
            ctx->SetU64(31, 1426712);
            // 0x15C514: addu $r4, $r20, $r0
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_0015D1F0(ctx, ram);
            // 0x15C518: lh $r5, 0x3A($r29)
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 58));
            // 0x15C51C: addiu $r2, $r0, 0x1
            ctx->SetS32(2, 1);
            // 0x15C520: sw $r2, 0x1EC($r21)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 492, ctx->GetU32(2));
            // 0x15C524: jal 0x179B08
            ctx->SetU64(31, 1426732);
            // 0x15C528: addu $r4, $r20, $r0
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            // The object's word at +0x1EC is set to 1 before this call, and the same store comes
            // before every call to sub_00179B08.
            sub_00179B08(ctx, ram);
            // 0x15C52C: addu $r4, $r20, $r0
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            // 0x15C530: addiu $r5, $r29, 0x3C
            ctx->SetS32(5, ctx->GetS32(29) + 60);
            // 0x15C534: jal 0x15D5E8
            ctx->SetU64(31, 1426748);
            // 0x15C538: addu $r6, $r29, $r0
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            // sub_0015D5E8 receives the local buffer, sp+0x3C (the saved 8 bytes of record+0xC)
            // and the stack pointer itself.
            sub_0015D5E8(ctx, ram);
            // 0x15C53C: b L_0015C5B8
            int _t0 = 1;
            // 0x15C540: addu $r4, $r20, $r0
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            // The delay slot sets r4 = r20 before the jump, which L_0015C5B8 expects.
            if (_t0 != 0) { goto L_0015C5B8; }

        // The cases at 0x15C544, 0x15C650 and 0x15C7D4 rebuild the record from the stack copy
        // instead of from r17. Each writes its own code, copies sp+0x3A to record+0xA, clears
        // record+0x8 and copies back the 8 bytes from sp+0x3C. This case writes 102.
        L_0015C544:
            // 0x15C544: lhu $r3, 0x3A($r29)
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 58));
            // 0x15C548: addiu $r2, $r0, 0x66
            ctx->SetS32(2, 102);
            // 0x15C54C: lw $r5, 0x34($r29)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
            // 0x15C550: addiu $r19, $r18, -0x53F0
            ctx->SetS32(19, ctx->GetS32(18) + -21488);
            // 0x15C554: sw $r2, -0x53F0($r18)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294945808, ctx->GetU32(2));
            // 0x15C558: addiu $r16, $r29, 0x3C
            ctx->SetS32(16, ctx->GetS32(29) + 60);
            // 0x15C55C: sh $r3, 0xA($r19)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(19) + 10, (ushort)(ctx->GetU32(3)));
            // 0x15C560: addu $r6, $r0, $r0
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // 0x15C564: sh $r0, 0x8($r19)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(19) + 8, (ushort)(ctx->GetU32(0)));
            // 0x15C568: ldl $r7, 0x43($r29)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 67);
            // 0x15C56C: ldr $r7, 0x3C($r29)
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 60);
            // 0x15C570: sdl $r7, 0x13($r19)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(19) + 19);
            // 0x15C574: sdr $r7, 0xC($r19)
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(19) + 12);
            // 0x15C578: jal 0x179648
            ctx->SetU64(31, 1426816);
            // 0x15C57C: addu $r4, $r20, $r0
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_00179648(ctx, ram);
            // 0x15C580: lh $r5, 0x3A($r29)
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 58));
            // 0x15C584: addiu $r2, $r0, 0x1
            ctx->SetS32(2, 1);
            // 0x15C588: sw $r2, 0x1EC($r21)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 492, ctx->GetU32(2));
            // 0x15C58C: jal 0x179B08
            ctx->SetU64(31, 1426836);
            // 0x15C590: addu $r4, $r20, $r0
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_00179B08(ctx, ram);
            // 0x15C594: addu $r5, $r16, $r0
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // 0x15C598: addu $r4, $r20, $r0
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            // 0x15C59C: jal 0x15D5E8
            ctx->SetU64(31, 1426852);
            // 0x15C5A0: addu $r6, $r29, $r0
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0015D5E8(ctx, ram);
            // 0x15C5A4: lw $r17, 0x10($r29)
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            // 0x15C5A8: beq $r17, $r0, L_0015C5B8
            bool _c5 = ctx->GetU64(17) == ctx->GetU64(0);
            // 0x15C5AC: addu $r4, $r20, $r0
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            if (_c5)
            {
                // If the first word of the local buffer at sp+0x10 is zero, record+0x8 stays
                // cleared. Otherwise record+0x8 takes the halfword found at that word's value plus
                // 0xC0.
                goto L_0015C5B8;
            }
            // 0x15C5B0: lhu $r2, 0xC0($r17)
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 192));
            // 0x15C5B4: sh $r2, 0x8($r19)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(19) + 8, (ushort)(ctx->GetU32(2)));
        // Every path that reaches this label has already set r4 = r20.
        L_0015C5B8:
            // 0x15C5B8: jal 0x15D720
            ctx->SetU64(31, 1426880);
            // 0x15C5BC: addu $r5, $r0, $r0
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // sub_0015D720 receives the local buffer and 0.
            sub_0015D720(ctx, ram);
            // 0x15C5C0: b L_0015C93C
            int _t1 = 1;
            // 0x15C5C4: lui $r4, 0x2AAF
            ctx->SetS32(4, 716111872);
            // The delay slot supplies the upper half of r4 for L_0015C93C.
            if (_t1 != 0) { goto L_0015C93C; }

        // This case writes 101. If r17 is zero it jumps to L_0015C90C, skipping the record update,
        // sub_00215868 and the r17+0xEC lookup. sub_0015D1F0 and sub_0015D7D0 still run.
        L_0015C5C8:
            // 0x15C5C8: lui $r2, 0x51
            ctx->SetS32(2, 5308416);
            // 0x15C5CC: lh $r5, 0x38($r29)
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 56));
            // 0x15C5D0: jal 0x255750
            ctx->SetU64(31, 1426904);
            // 0x15C5D4: lw $r4, -0x597C($r2)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388));
            sub_00255750(ctx, ram);
            // 0x15C5D8: addu $r17, $r2, $r0
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            // 0x15C5DC: addu $r4, $r21, $r0
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            // 0x15C5E0: jal 0x1791F8
            ctx->SetU64(31, 1426920);
            // 0x15C5E4: addu $r5, $r17, $r0
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001791F8(ctx, ram);
            // 0x15C5E8: beq $r2, $r0, L_0015C93C
            bool _c6 = ctx->GetU64(2) == ctx->GetU64(0);
            // 0x15C5EC: lui $r4, 0x2AAF
            ctx->SetS32(4, 716111872);
            if (_c6)
            {
                goto L_0015C93C;
            }
            // 0x15C5F0: beq $r17, $r0, L_0015C90C
            bool _c7 = ctx->GetU64(17) == ctx->GetU64(0);
            // 0x15C5F4: addiu $r2, $r0, 0x65
            ctx->SetS32(2, 101);
            if (_c7)
            {
                goto L_0015C90C;
            }
            // 0x15C5F8: sw $r2, -0x53F0($r18)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294945808, ctx->GetU32(2));
            // 0x15C5FC: lw $r4, 0xEC($r17)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236));
            // 0x15C600: beq $r4, $r0, L_0015C618
            bool _c8 = ctx->GetU64(4) == ctx->GetU64(0);
            // 0x15C604: addiu $r16, $r18, -0x53F0
            ctx->SetS32(16, ctx->GetS32(18) + -21488);
            // If the word at r17+0xEC is zero, record+0x4 gets 0. Otherwise sub_001D9E90 is called
            // with that word in r4, and its r2 result goes to record+0x4.
            if (_c8)
            {
                goto L_0015C618;
            }
            // 0x15C608: jal 0x1D9E90
            ctx->SetU64(31, 1426960);
            sub_001D9E90(ctx, ram);
            // 0x15C610: b L_0015C620
            int _t2 = 1;
            // 0x15C614: addiu $r4, $r17, 0x84
            ctx->SetS32(4, ctx->GetS32(17) + 132);
            if (_t2 != 0) { goto L_0015C620; }
        L_0015C618:
            // 0x15C618: addu $r2, $r0, $r0
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            // 0x15C61C: addiu $r4, $r17, 0x84
            ctx->SetS32(4, ctx->GetS32(17) + 132);
        // r2 holds the value for record+0x4, which is stored in the delay slot before sub_00215868
        // is called with r17+0x84 and 1.
        L_0015C620:
            // 0x15C620: addiu $r5, $r0, 0x1
            ctx->SetS32(5, 1);
            // 0x15C624: jal 0x215868
            ctx->SetU64(31, 1426988);
            // 0x15C628: sw $r2, 0x4($r16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
            sub_00215868(ctx, ram);
            // 0x15C62C: lhu $r3, 0x0($r2)
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            // 0x15C630: addiu $r2, $r18, -0x53F0
            ctx->SetS32(2, ctx->GetS32(18) + -21488);
            // 0x15C634: sh $r3, 0xA($r2)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 10, (ushort)(ctx->GetU32(3)));
            // 0x15C638: ldl $r3, 0xCB($r17)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 203);
            // 0x15C63C: ldr $r3, 0xC4($r17)
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(17) + 196);
            // 0x15C640: sdl $r3, 0x13($r2)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 19);
            // 0x15C644: sdr $r3, 0xC($r2)
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 12);
            // 0x15C648: b L_0015C910
            int _t3 = 1;
            // 0x15C64C: lh $r5, 0x38($r29)
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 56));
            // The delay slot loads r5 with the signed halfword from sp+0x38, which L_0015C910
            // passes to sub_0015D1F0. Falling through into L_0015C90C loads the same value.
            if (_t3 != 0) { goto L_0015C910; }

        // This case writes 104. Unlike 0x15C544, it also copies the word at sp+0x44 to
        // record+0x14, in the delay slot of the sub_00179648 call.
        L_0015C650:
            // 0x15C650: lhu $r3, 0x3A($r29)
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 58));
            // 0x15C654: addiu $r2, $r0, 0x68
            ctx->SetS32(2, 104);
            // 0x15C658: lw $r7, 0x44($r29)
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));
            // 0x15C65C: addiu $r19, $r18, -0x53F0
            ctx->SetS32(19, ctx->GetS32(18) + -21488);
            // 0x15C660: sw $r2, -0x53F0($r18)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294945808, ctx->GetU32(2));
            // 0x15C664: addiu $r16, $r29, 0x3C
            ctx->SetS32(16, ctx->GetS32(29) + 60);
            // 0x15C668: sh $r3, 0xA($r19)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(19) + 10, (ushort)(ctx->GetU32(3)));
            // 0x15C66C: addu $r6, $r0, $r0
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // 0x15C670: sh $r0, 0x8($r19)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(19) + 8, (ushort)(ctx->GetU32(0)));
            // 0x15C674: addu $r4, $r20, $r0
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            // 0x15C678: lw $r5, 0x34($r29)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
            // 0x15C67C: ldl $r8, 0x43($r29)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 67);
            // 0x15C680: ldr $r8, 0x3C($r29)
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 60);
            // 0x15C684: sdl $r8, 0x13($r19)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(19) + 19);
            // 0x15C688: sdr $r8, 0xC($r19)
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(19) + 12);
            // 0x15C68C: jal 0x179648
            ctx->SetU64(31, 1427092);
            // 0x15C690: sw $r7, 0x14($r19)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 20, ctx->GetU32(7));
            sub_00179648(ctx, ram);
            // 0x15C694: lh $r5, 0x3A($r29)
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 58));
            // 0x15C698: addiu $r2, $r0, 0x1
            ctx->SetS32(2, 1);
            // 0x15C69C: sw $r2, 0x1EC($r21)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 492, ctx->GetU32(2));
            // 0x15C6A0: jal 0x179B08
            ctx->SetU64(31, 1427112);
            // 0x15C6A4: addu $r4, $r20, $r0
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_00179B08(ctx, ram);
            // 0x15C6A8: addu $r5, $r16, $r0
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // 0x15C6AC: addu $r4, $r20, $r0
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            // 0x15C6B0: jal 0x15D5E8
            ctx->SetU64(31, 1427128);
            // 0x15C6B4: addu $r6, $r29, $r0
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0015D5E8(ctx, ram);
            // 0x15C6B8: lw $r17, 0x10($r29)
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            // 0x15C6BC: beql $r17, $r0, L_0015C6EC
            if (ctx->GetU64(17) == ctx->GetU64(0))
            {
                // 0x15C6C0: addu $r4, $r20, $r0
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                // This is a branch-likely: its delay-slot move of r20 into r4 runs only when the
                // branch is taken, so it sits inside this block. On fall-through, r4 gets r17
                // instead.
                goto L_0015C6EC;
            }
            // 0x15C6C4: lhu $r2, 0xC0($r17)
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 192));
            // 0x15C6C8: addu $r4, $r17, $r0
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // 0x15C6CC: addiu $r5, $r0, 0x1
            ctx->SetS32(5, 1);
            // 0x15C6D0: jal 0x253C98
            ctx->SetU64(31, 1427160);
            // 0x15C6D4: sh $r2, 0x8($r19)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(19) + 8, (ushort)(ctx->GetU32(2)));
            // Called with r17 and 1. The halfword from r17+0xC0 is stored to record+0x8 in the
            // delay slot, before the call.
            sub_00253C98(ctx, ram);
            // 0x15C6D8: lh $r6, 0x44($r29)
            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 68));
            // 0x15C6DC: addiu $r4, $r17, 0x84
            ctx->SetS32(4, ctx->GetS32(17) + 132);
            // 0x15C6E0: jal 0x215D90
            ctx->SetU64(31, 1427176);
            // 0x15C6E4: addiu $r5, $r0, 0x29
            ctx->SetS32(5, 41);
            // Called with r17+0x84, 0x29 and the signed halfword from sp+0x44.
            sub_00215D90(ctx, ram);
            // 0x15C6E8: addu $r4, $r20, $r0
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        L_0015C6EC:
            // 0x15C6EC: jal 0x15D720
            ctx->SetU64(31, 1427188);
            // 0x15C6F0: addu $r5, $r0, $r0
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0015D720(ctx, ram);
            // 0x15C6F4: jal 0x34B3F8
            ctx->SetU64(31, 1427196);
            // r2 from sub_0034B3F8 minus the word at sp+0x44 is passed to sub_0034B430. The case
            // at 0x15C71C adds that word instead.
            sub_0034B3F8(ctx, ram);
            // 0x15C6FC: lw $r4, 0x44($r29)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));
            // 0x15C700: jal 0x34B430
            ctx->SetU64(31, 1427208);
            // 0x15C704: subu $r4, $r2, $r4
            ctx->SetS32(4, ctx->GetS32(2) - ctx->GetS32(4));
            sub_0034B430(ctx, ram);
            // 0x15C708: lui $r4, 0x80E1
            ctx->SetS32(4, -2132738048);
            // 0x15C70C: jal 0x2E90C0
            ctx->SetU64(31, 1427220);
            // 0x15C710: ori $r4, $r4, 0xA9CD
            ctx->SetU64(4, ctx->GetU64(4) | 43469);
            // r4 is built from lui 0x80E1 and ori 0xA9CD. Because lui sign-extends, the 64-bit
            // register ends up holding 0xFFFFFFFF80E1A9CD.
            sub_002E90C0(ctx, ram);
            // 0x15C714: b L_0015C93C
            int _t4 = 1;
            // 0x15C718: lui $r4, 0x2AAF
            ctx->SetS32(4, 716111872);
            if (_t4 != 0) { goto L_0015C93C; }

        // This case writes 103. It uses the same r17+0xEC lookup as 0x15C5C8, and it also sets
        // record+0x14 from sp+0x44 and record+0xA from sp+0x3A.
        L_0015C71C:
            // 0x15C71C: lui $r2, 0x51
            ctx->SetS32(2, 5308416);
            // 0x15C720: lh $r5, 0x38($r29)
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 56));
            // 0x15C724: jal 0x255750
            ctx->SetU64(31, 1427244);
            // 0x15C728: lw $r4, -0x597C($r2)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388));
            sub_00255750(ctx, ram);
            // 0x15C72C: addu $r17, $r2, $r0
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            // 0x15C730: addu $r4, $r21, $r0
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            // 0x15C734: jal 0x1791F8
            ctx->SetU64(31, 1427260);
            // 0x15C738: addu $r5, $r17, $r0
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001791F8(ctx, ram);
            // 0x15C73C: beq $r2, $r0, L_0015C93C
            bool _c9 = ctx->GetU64(2) == ctx->GetU64(0);
            // 0x15C740: lui $r4, 0x2AAF
            ctx->SetS32(4, 716111872);
            if (_c9)
            {
                goto L_0015C93C;
            }
            // 0x15C744: beq $r17, $r0, L_0015C798
            bool _c10 = ctx->GetU64(17) == ctx->GetU64(0);
            // 0x15C748: addiu $r2, $r0, 0x67
            ctx->SetS32(2, 103);
            if (_c10)
            {
                goto L_0015C798;
            }
            // 0x15C74C: lw $r4, 0xEC($r17)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236));
            // 0x15C750: sw $r2, -0x53F0($r18)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294945808, ctx->GetU32(2));
            // 0x15C754: beq $r4, $r0, L_0015C76C
            bool _c11 = ctx->GetU64(4) == ctx->GetU64(0);
            // 0x15C758: addiu $r16, $r18, -0x53F0
            ctx->SetS32(16, ctx->GetS32(18) + -21488);
            if (_c11)
            {
                goto L_0015C76C;
            }
            // 0x15C75C: jal 0x1D9E90
            ctx->SetU64(31, 1427300);
            sub_001D9E90(ctx, ram);
            // 0x15C764: b L_0015C770
            int _t5 = 1;
            // 0x15C768: addu $r4, $r2, $r0
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            if (_t5 != 0) { goto L_0015C770; }
        L_0015C76C:
            // 0x15C76C: addu $r4, $r0, $r0
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        // r4 is either 0 or the sub_001D9E90 result here. It is stored to record+0x4 before r4 is
        // reused for the word at sp+0x44.
        L_0015C770:
            // 0x15C770: lhu $r2, 0x3A($r29)
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 58));
            // 0x15C774: addiu $r3, $r18, -0x53F0
            ctx->SetS32(3, ctx->GetS32(18) + -21488);
            // 0x15C778: sw $r4, 0x4($r16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(4));
            // 0x15C77C: sh $r2, 0xA($r3)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 10, (ushort)(ctx->GetU32(2)));
            // 0x15C780: lw $r4, 0x44($r29)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));
            // 0x15C784: ldl $r5, 0x43($r29)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 67);
            // 0x15C788: ldr $r5, 0x3C($r29)
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 60);
            // 0x15C78C: sdl $r5, 0x13($r3)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 19);
            // 0x15C790: sdr $r5, 0xC($r3)
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(3) + 12);
            // 0x15C794: sw $r4, 0x14($r3)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 20, ctx->GetU32(4));
        // Also reached when r17 is zero, which skips every record store in this case, including
        // the code 103.
        L_0015C798:
            // 0x15C798: lh $r5, 0x38($r29)
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 56));
            // 0x15C79C: jal 0x15D1F0
            ctx->SetU64(31, 1427364);
            // 0x15C7A0: addu $r4, $r20, $r0
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_0015D1F0(ctx, ram);
            // 0x15C7A4: jal 0x15D7D0
            ctx->SetU64(31, 1427372);
            // 0x15C7A8: addu $r4, $r20, $r0
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_0015D7D0(ctx, ram);
            // 0x15C7AC: jal 0x34B3F8
            ctx->SetU64(31, 1427380);
            sub_0034B3F8(ctx, ram);
            // 0x15C7B4: lw $r4, 0x44($r29)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));
            // 0x15C7B8: jal 0x34B430
            ctx->SetU64(31, 1427392);
            // 0x15C7BC: addu $r4, $r2, $r4
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
            sub_0034B430(ctx, ram);
            // 0x15C7C0: lui $r4, 0x590D
            ctx->SetS32(4, 1494024192);
            // 0x15C7C4: jal 0x2E90C0
            ctx->SetU64(31, 1427404);
            // 0x15C7C8: ori $r4, $r4, 0x3A50
            ctx->SetU64(4, ctx->GetU64(4) | 14928);
            // Here r4 = 0x590D0000 | 0x3A50 = 0x590D3A50. The upper half is positive, so no sign
            // bits are set.
            sub_002E90C0(ctx, ram);
            // 0x15C7CC: b L_0015C93C
            int _t6 = 1;
            // 0x15C7D0: lui $r4, 0x2AAF
            ctx->SetS32(4, 716111872);
            if (_t6 != 0) { goto L_0015C93C; }

        // This case writes 105 and rebuilds the record the same way as 0x15C544.
        L_0015C7D4:
            // 0x15C7D4: lhu $r3, 0x3A($r29)
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 58));
            // 0x15C7D8: addiu $r2, $r0, 0x69
            ctx->SetS32(2, 105);
            // 0x15C7DC: lw $r5, 0x34($r29)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
            // 0x15C7E0: addiu $r19, $r18, -0x53F0
            ctx->SetS32(19, ctx->GetS32(18) + -21488);
            // 0x15C7E4: sw $r2, -0x53F0($r18)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294945808, ctx->GetU32(2));
            // 0x15C7E8: addiu $r16, $r29, 0x3C
            ctx->SetS32(16, ctx->GetS32(29) + 60);
            // 0x15C7EC: sh $r3, 0xA($r19)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(19) + 10, (ushort)(ctx->GetU32(3)));
            // 0x15C7F0: addu $r6, $r0, $r0
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // 0x15C7F4: sh $r0, 0x8($r19)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(19) + 8, (ushort)(ctx->GetU32(0)));
            // 0x15C7F8: ldl $r9, 0x43($r29)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 67);
            // 0x15C7FC: ldr $r9, 0x3C($r29)
            Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 60);
            // 0x15C800: sdl $r9, 0x13($r19)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(19) + 19);
            // 0x15C804: sdr $r9, 0xC($r19)
            Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(19) + 12);
            // 0x15C808: jal 0x179648
            ctx->SetU64(31, 1427472);
            // 0x15C80C: addu $r4, $r20, $r0
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_00179648(ctx, ram);
            // 0x15C810: lh $r5, 0x3A($r29)
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 58));
            // 0x15C814: addiu $r2, $r0, 0x1
            ctx->SetS32(2, 1);
            // 0x15C818: sw $r2, 0x1EC($r21)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 492, ctx->GetU32(2));
            // 0x15C81C: jal 0x179B08
            ctx->SetU64(31, 1427492);
            // 0x15C820: addu $r4, $r20, $r0
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_00179B08(ctx, ram);
            // 0x15C824: addu $r5, $r16, $r0
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // 0x15C828: addu $r4, $r20, $r0
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            // 0x15C82C: jal 0x15D5E8
            ctx->SetU64(31, 1427508);
            // 0x15C830: addu $r6, $r29, $r0
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0015D5E8(ctx, ram);
            // 0x15C834: lw $r17, 0x10($r29)
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            // 0x15C838: beq $r17, $r0, L_0015C850
            bool _c12 = ctx->GetU64(17) == ctx->GetU64(0);
            // 0x15C83C: addu $r4, $r17, $r0
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (_c12)
            {
                goto L_0015C850;
            }
            // 0x15C840: lhu $r2, 0xC0($r17)
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 192));
            // 0x15C844: addiu $r5, $r0, 0x1
            ctx->SetS32(5, 1);
            // 0x15C848: jal 0x253C98
            ctx->SetU64(31, 1427536);
            // 0x15C84C: sh $r2, 0x8($r19)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(19) + 8, (ushort)(ctx->GetU32(2)));
            // Skipped when the word at sp+0x10 is zero. The record+0x8 store in the delay slot
            // happens only when this call does.
            sub_00253C98(ctx, ram);
        L_0015C850:
            // 0x15C850: addu $r4, $r20, $r0
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            // 0x15C854: jal 0x15D720
            ctx->SetU64(31, 1427548);
            // 0x15C858: addu $r5, $r0, $r0
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0015D720(ctx, ram);
            // 0x15C85C: jal 0x2E8E60
            ctx->SetU64(31, 1427556);
            // A zero result skips sub_0024E400. Otherwise sub_0024E400 receives this result and
            // the word at sp+0x34, the saved record+0x4.
            sub_002E8E60(ctx, ram);
            // 0x15C864: beq $r2, $r0, L_0015C93C
            bool _c13 = ctx->GetU64(2) == ctx->GetU64(0);
            // 0x15C868: lui $r4, 0x2AAF
            ctx->SetS32(4, 716111872);
            if (_c13)
            {
                goto L_0015C93C;
            }
            // 0x15C86C: lw $r5, 0x34($r29)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
            // 0x15C870: jal 0x24E400
            ctx->SetU64(31, 1427576);
            // 0x15C874: addu $r4, $r2, $r0
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0024E400(ctx, ram);
            // 0x15C878: b L_0015C93C
            int _t7 = 1;
            // 0x15C87C: lui $r4, 0x2AAF
            ctx->SetS32(4, 716111872);
            if (_t7 != 0) { goto L_0015C93C; }

        // This case writes 106. Unlike the other r17 cases, a zero r17 still reaches sub_002E8E60
        // and then sub_001F9908 with r5 = r17.
        L_0015C880:
            // 0x15C880: lui $r2, 0x51
            ctx->SetS32(2, 5308416);
            // 0x15C884: lh $r5, 0x38($r29)
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 56));
            // 0x15C888: jal 0x255750
            ctx->SetU64(31, 1427600);
            // 0x15C88C: lw $r4, -0x597C($r2)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388));
            sub_00255750(ctx, ram);
            // 0x15C890: addu $r17, $r2, $r0
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            // 0x15C894: addu $r4, $r21, $r0
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            // 0x15C898: jal 0x1791F8
            ctx->SetU64(31, 1427616);
            // 0x15C89C: addu $r5, $r17, $r0
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001791F8(ctx, ram);
            // 0x15C8A0: beq $r2, $r0, L_0015C93C
            bool _c14 = ctx->GetU64(2) == ctx->GetU64(0);
            // 0x15C8A4: lui $r4, 0x2AAF
            ctx->SetS32(4, 716111872);
            if (_c14)
            {
                goto L_0015C93C;
            }
            // 0x15C8A8: beq $r17, $r0, L_0015C8F4
            bool _c15 = ctx->GetU64(17) == ctx->GetU64(0);
            // 0x15C8AC: addiu $r2, $r0, 0x6A
            ctx->SetS32(2, 106);
            if (_c15)
            {
                goto L_0015C8F4;
            }
            // 0x15C8B0: lw $r4, 0xEC($r17)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236));
            // 0x15C8B4: sw $r2, -0x53F0($r18)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294945808, ctx->GetU32(2));
            // 0x15C8B8: beq $r4, $r0, L_0015C8D0
            bool _c16 = ctx->GetU64(4) == ctx->GetU64(0);
            // 0x15C8BC: addiu $r16, $r18, -0x53F0
            ctx->SetS32(16, ctx->GetS32(18) + -21488);
            if (_c16)
            {
                goto L_0015C8D0;
            }
            // 0x15C8C0: jal 0x1D9E90
            ctx->SetU64(31, 1427656);
            sub_001D9E90(ctx, ram);
            // 0x15C8C8: b L_0015C8D4
            int _t8 = 1;
            // 0x15C8CC: addu $r4, $r2, $r0
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            if (_t8 != 0) { goto L_0015C8D4; }
        L_0015C8D0:
            // 0x15C8D0: addu $r4, $r0, $r0
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        L_0015C8D4:
            // 0x15C8D4: lhu $r3, 0x3A($r29)
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 58));
            // 0x15C8D8: addiu $r2, $r18, -0x53F0
            ctx->SetS32(2, ctx->GetS32(18) + -21488);
            // 0x15C8DC: sw $r4, 0x4($r16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(4));
            // 0x15C8E0: sh $r3, 0xA($r2)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 10, (ushort)(ctx->GetU32(3)));
            // 0x15C8E4: ldl $r8, 0x43($r29)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 67);
            // 0x15C8E8: ldr $r8, 0x3C($r29)
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 60);
            // 0x15C8EC: sdl $r8, 0x13($r2)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 19);
            // 0x15C8F0: sdr $r8, 0xC($r2)
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(2) + 12);
        // Reached when r17 is zero as well as after the record update.
        L_0015C8F4:
            // 0x15C8F4: jal 0x2E8E60
            ctx->SetU64(31, 1427708);
            sub_002E8E60(ctx, ram);
            // 0x15C8FC: beq $r2, $r0, L_0015C90C
            bool _c17 = ctx->GetU64(2) == ctx->GetU64(0);
            // 0x15C900: addu $r4, $r2, $r0
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            if (_c17)
            {
                goto L_0015C90C;
            }
            // 0x15C904: jal 0x1F9908
            ctx->SetU64(31, 1427724);
            // 0x15C908: addu $r5, $r17, $r0
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // Called with the sub_002E8E60 result and r17.
            sub_001F9908(ctx, ram);
        L_0015C90C:
            // 0x15C90C: lh $r5, 0x38($r29)
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 56));
        // Shared by 0x15C5C8 and 0x15C880: sub_0015D1F0 gets the local buffer and r5, then
        // sub_0015D7D0 gets the local buffer.
        L_0015C910:
            // 0x15C910: jal 0x15D1F0
            ctx->SetU64(31, 1427736);
            // 0x15C914: addu $r4, $r20, $r0
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_0015D1F0(ctx, ram);
            // 0x15C918: jal 0x15D7D0
            ctx->SetU64(31, 1427744);
            // 0x15C91C: addu $r4, $r20, $r0
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_0015D7D0(ctx, ram);
            // 0x15C920: b L_0015C93C
            int _t9 = 1;
            // 0x15C924: lui $r4, 0x2AAF
            ctx->SetS32(4, 716111872);
            if (_t9 != 0) { goto L_0015C93C; }
        // Reached only for codes outside 100 to 106. sub_00179620 gets the local buffer and 2,
        // then the routine returns 0 without running the notify block.
        L_0015C928:
            // 0x15C928: addu $r4, $r20, $r0
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            // 0x15C92C: jal 0x179620
            ctx->SetU64(31, 1427764);
            // 0x15C930: addiu $r5, $r0, 0x2
            ctx->SetS32(5, 2);
            sub_00179620(ctx, ram);
        // Also the target when record word 0 is zero at entry, in which case sub_00179608 and the
        // stack copy never ran.
        L_0015C934:
            // 0x15C934: b L_0015C99C
            int _t10 = 1;
            // 0x15C938: addu $r2, $r0, $r0
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (_t10 != 0) { goto L_0015C99C; }
        // Every jump to this label loads 0x2AAF into the upper half of r4 in its delay slot, and
        // this ori completes it to 0x2AAFF358. Any new path into this label must set that upper
        // half first.
        L_0015C93C:
            // 0x15C93C: jal 0x2E90C0
            ctx->SetU64(31, 1427780);
            // 0x15C940: ori $r4, $r4, 0xF358
            ctx->SetU64(4, ctx->GetU64(4) | 62296);
            // A 24-byte block at sp+0x50 is built for the indirect call. It holds 10 at +0x50, the
            // word at r21+0x1F8 at +0x54, 0x4B1158 at +0x58, the word at r21+0x20C at +0x5C, and
            // zeros at +0x60 and +0x64.
            sub_002E90C0(ctx, ram);
            // 0x15C944: lw $r4, 0x20C($r21)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 524));
            // 0x15C948: lui $r2, 0x4B
            ctx->SetS32(2, 4915200);
            // 0x15C94C: addiu $r2, $r2, 0x1158
            ctx->SetS32(2, ctx->GetS32(2) + 4440);
            // 0x15C950: addiu $r3, $r0, 0xA
            ctx->SetS32(3, 10);
            // 0x15C954: sw $r4, 0x5C($r29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 92, ctx->GetU32(4));
            // 0x15C958: addiu $r5, $r21, 0x1F0
            ctx->SetS32(5, ctx->GetS32(21) + 496);
            // 0x15C95C: sw $r2, 0x58($r29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88, ctx->GetU32(2));
            // 0x15C960: lui $r16, 0x4B
            ctx->SetS32(16, 4915200);
            // 0x15C964: sw $r3, 0x50($r29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU32(3));
            // 0x15C968: addiu $r4, $r29, 0x50
            ctx->SetS32(4, ctx->GetS32(29) + 80);
            // 0x15C96C: sw $r0, 0x60($r29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(0));
            // 0x15C970: sw $r0, 0x64($r29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100, ctx->GetU32(0));
            // 0x15C974: lw $r2, 0x8($r5)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
            // 0x15C978: sw $r2, 0x54($r29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84, ctx->GetU32(2));
            // 0x15C97C: lw $r3, 0xC($r5)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
            // 0x15C980: jalr $r3
            ctx->SetU64(31, 1427848);
            // 0x15C984: addiu $r16, $r16, 0x16F0
            ctx->SetS32(16, ctx->GetS32(16) + 5872);
            // The target is the word at r21+0x1FC, called with r4 = sp+0x50 and r5 = r21+0x1F0.
            // r16 is loaded with 0x4B16F0 in the delay slot, before the call, and after the call
            // it overwrites the word at sp+0x58.
            RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
            // 0x15C988: sw $r16, 0x58($r29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88, ctx->GetU32(16));
            // 0x15C98C: addu $r4, $r20, $r0
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            // 0x15C990: jal 0x179620
            ctx->SetU64(31, 1427864);
            // 0x15C994: addiu $r5, $r0, 0x2
            ctx->SetS32(5, 2);
            // As on the out-of-range path, sub_00179620 gets the local buffer and 2, but this path
            // then returns 1.
            sub_00179620(ctx, ram);
            // 0x15C998: addiu $r2, $r0, 0x1
            ctx->SetS32(2, 1);
        // r2 holds the result: 1 after the notify block, 0 on every early exit. Registers are
        // reloaded from the same slots the prologue used, and sp is restored last because every
        // load depends on it.
        L_0015C99C:
            // 0x15C99C: lq $r16, 0xD0($r29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
            // 0x15C9A0: lq $r17, 0xC0($r29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
            // 0x15C9A4: lq $r18, 0xB0($r29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
            // 0x15C9A8: lq $r19, 0xA0($r29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
            // 0x15C9AC: lq $r20, 0x90($r29)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
            // 0x15C9B0: lq $r21, 0x80($r29)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
            // 0x15C9B4: ld $r31, 0x70($r29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112));
            // 0x15C9B8: jr $r31
            // 0x15C9BC: addiu $r29, $r29, 0xE0
            ctx->SetS32(29, ctx->GetS32(29) + 224);
            // The final addiu is the delay slot of jr r31, so sp is restored before control passes
            // to the restored return address.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
