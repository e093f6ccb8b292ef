namespace Castaway.Generated;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Handles one object (register 5) against a grid record (register 4). It finds the object's
    /// cell and leaves at once if that cell is outside the grid. Otherwise it either hands off to
    /// sub_001A2888 or scans a square of cells and appends the matching ones to a list of 8-byte
    /// (x, y) pairs. Registers 16 to 23, 30 and 31 are saved in the 256-byte frame and restored at
    /// L19/L20.
    /// </summary>
    public static unsafe void sub_001A2CA8(CpuContext* ctx, byte* ram)
    {
        // Register arguments: 4(in), 5(in)
        if (RuntimeDispatcher.CheckEntry(0x001A2CA8, ctx, ram)) { return; }

        // 0x001A2CA8: SP
        ctx->SetS32(29, ctx->GetS32(29) + -256);
        // 0x001A2CAC: LUI
        ctx->SetS32(2, 5308416);
        // 0x001A2CB0: SQ
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144u), ctx->GetVec(22));
        // 0x001A2CB4: LW
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944416u)));
        // 0x001A2CB8: OR
        ctx->SetU64(22, ctx->GetU64(4) | ctx->GetU64(0));
        // 0x001A2CBC: SQ
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 192u), ctx->GetVec(19));
        // 0x001A2CC0: OR
        ctx->SetU64(4, ctx->GetU64(29) | ctx->GetU64(0));
        // 0x001A2CC4: OR
        ctx->SetU64(19, ctx->GetU64(5) | ctx->GetU64(0));
        // 0x001A2CC8: SQ
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 240u), ctx->GetVec(16));
        // 0x001A2CCC: SQ
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 224u), ctx->GetVec(17));
        // 0x001A2CD0: SQ
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 208u), ctx->GetVec(18));
        // 0x001A2CD4: SQ
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176u), ctx->GetVec(20));
        // 0x001A2CD8: SQ
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160u), ctx->GetVec(21));
        // 0x001A2CDC: SQ
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128u), ctx->GetVec(23));
        // 0x001A2CE0: SQ
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112u), ctx->GetVec(30));
        // 0x001A2CE4: SD
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetU64(31));
        // 0x001A2CE8: JAL
        ctx->SetU64(31, 1715440); // return to 0x001A2CF0
        // 0x001A2CF0: SW
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 72u), ctx->GetU32(2));
        // Register 4 was set to the stack pointer above, so this call works on the frame itself.
        // Every path that reaches L0 or L19 pairs it with sub_00248BE0(sp, 2). Only the
        // indirect-jump exits skip that call.
        sub_00248AC0(ctx, ram);
        // 0x001A2CF4: LW
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(19)));
        // 0x001A2CF8: LUI
        ctx->SetS32(3, 4915200);
        // 0x001A2CFC: ADDIU
        ctx->SetS32(7, ctx->GetS32(3) + 19936);
        // 0x001A2D00: LDL
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(7) + 7u));
        // 0x001A2D04: LDR
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(7) + 0u));
        // 0x001A2D08: LDL
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(7) + 15u));
        // 0x001A2D0C: LDR
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(7) + 8u));
        // 0x001A2D10: LDL
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(7) + 23u));
        // 0x001A2D14: LDR
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(7) + 16u));
        // 0x001A2D18: SDL
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 23u));
        // 0x001A2D1C: SDR
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 16u));
        // 0x001A2D20: SDL
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + 31u));
        // 0x001A2D24: SDR
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(29) + 24u));
        // 0x001A2D28: SDL
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(29) + 39u));
        // 0x001A2D2C: SDR
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(29) + 32u));
        // 0x001A2D30: LDL
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(7) + 31u));
        // 0x001A2D34: LDR
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(7) + 24u));
        // 0x001A2D38: SDL
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 47u));
        // 0x001A2D3C: SDR
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 40u));
        // 0x001A2D40: LH
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 24u)));
        // 0x001A2D44: LW
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 28u)));
        // 0x001A2D48: OR
        uint reg26000 = ctx->GetU32(2);
        // 0x001A2D4C: JAL
        ctx->SetU64(31, 1715532); // return to 0x001A2D4C
        // 0x001A2D50: ADDU
        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
        // This follows the object's first word to its function table. The signed 16-bit word at
        // +24 is added to the object to form the first argument, and the word at +28 is the
        // target. The argument is computed on the line above, so it must stay ahead of the call.
        RuntimeDispatcher.CallIndirect(reg26000, ctx, ram);
        // 0x001A2D58: OR
        ctx->SetU64(5, ctx->GetU64(2) | ctx->GetU64(0));
        // 0x001A2D5C: LW
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5)));
        // 0x001A2D60: LW
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4u)));
        // 0x001A2D64: ADDU
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x001A2D68: SLTU
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
        // 0x001A2D6C: BEQ
        bool bcond26000 = ctx->GetU64(2) == ctx->GetU64(0);
        // 0x001A2D70: ADDU
        ctx->SetS32(7, ctx->GetS32(6) - ctx->GetS32(3));
        // The returned record holds a begin word at +0 and an end word at +4. Register 7 keeps end
        // minus begin taken before the loop, so the store after the loop writes the original begin
        // into end. This empties the list. For example, begin 0x1000 and end 0x1018 give 0x18, and
        // end becomes 0x1000 again.
        if (!bcond26000)
        {
            // 0x001A2D74: ADDIU
            ctx->SetS32(3, ctx->GetS32(3) + 8);
            // Loop back-edge
            bool bcond26001;
            // This loop only advances register 3 in 8-byte steps until it is no longer below end.
            // It writes nothing to memory.
            do
            {
                // 0x001A2D78: SLTU
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
                // 0x001A2D7C: BEQ
                bcond26001 = ctx->GetU64(2) == ctx->GetU64(0);
                // 0x001A2D80: ADDIU
                ctx->SetS32(3, ctx->GetS32(3) + 8);
            } while (!bcond26001);
        }
        // 0x001A2D84: SUBU
        ctx->SetS32(2, ctx->GetS32(6) - ctx->GetS32(7));
        // 0x001A2D88: SW
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 4u), ctx->GetU32(2));
        // 0x001A2D8C: LW
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(19)));
        // 0x001A2D90: LH
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 8u)));
        // 0x001A2D94: LW
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12u)));
        // 0x001A2D98: OR
        uint reg26001 = ctx->GetU32(2);
        // 0x001A2D9C: JAL
        ctx->SetU64(31, 1715620); // return to 0x001A2DA4
        // 0x001A2DA0: ADDU
        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
        // The result in register 18 is kept for the whole method. Its words at +196 and +200 give
        // the position, and the address +132 is passed to sub_00215868.
        RuntimeDispatcher.CallIndirect(reg26001, ctx, ram);
        // 0x001A2DA8: OR
        ctx->SetU64(18, ctx->GetU64(2) | ctx->GetU64(0));
        // 0x001A2DAC: ADDIU
        ctx->SetS32(6, -1);
        // 0x001A2DB0: LW
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 196u)));
        // 0x001A2DB4: LW
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 200u)));
        // 0x001A2DB8: SLTU
        ctx->SetU64(7, ctx->GetS64(6) < ctx->GetS64(3) ? 1UL : 0UL);
        // 0x001A2DBC: ADDIU
        ctx->SetS32(5, ctx->GetS32(3) + 15);
        // 0x001A2DC0: SLTU
        ctx->SetU64(6, ctx->GetS64(6) < ctx->GetS64(4) ? 1UL : 0UL);
        // 0x001A2DC4: ADDIU
        ctx->SetS32(2, ctx->GetS32(4) + 15);
        // 0x001A2DC8: cln
        if (ctx->GetU64(7) != 0) ctx->SetU64(5, ctx->GetU64(3));
        // 0x001A2DCC: clt
        if (ctx->GetU64(6) != 0) ctx->SetU64(2, ctx->GetU64(4));
        // 0x001A2DD0: SRA
        ctx->SetS32(16, (int)ctx->GetS32(5) >> 4);
        // 0x001A2DD4: BLTZ
        bool bcond26002 = ctx->GetS64(16) < 0L;
        // 0x001A2DD8: SRA
        ctx->SetS32(17, (int)ctx->GetS32(2) >> 4);
        // Each coordinate is divided by 16 with truncation toward zero, because 15 is added only
        // when the value is negative. So 40 gives 2 and -20 gives -1, but anything from -15 to -1
        // gives 0 and passes the bounds check.
        if (!bcond26002)
        {
            // 0x001A2DDC: LW
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 0u)));
            // 0x001A2DE0: SLT
            ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1UL : 0UL);
            // 0x001A2DE4: BEQ
            bool bcond26003 = ctx->GetU64(2) == ctx->GetU64(0);
            // A cell column at or past the grid's first word is out of range and goes to the early
            // exit.
            if (bcond26003)
            {
                // 0x001A2DE8: OR
                ctx->SetU64(4, ctx->GetU64(29) | ctx->GetU64(0));
                goto L0;
            }
            // 0x001A2DEC: BLTZ
            bool bcond26004 = ctx->GetS64(17) < 0L;
            if (bcond26004)
            {
                // 0x001A2DF0: OR
                ctx->SetU64(4, ctx->GetU64(29) | ctx->GetU64(0));
                goto L0;
            }
            // 0x001A2DF4: LW
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 4u)));
            // 0x001A2DF8: SLT
            ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(2) ? 1UL : 0UL);
            // 0x001A2DFC: BNE
            bool bcond26005 = ctx->GetU64(2) == ctx->GetU64(0);
            // The cell row must be below the grid's second word. If it is, register 3 is loaded
            // with the object's table pointer, which L1 needs.
            if (!bcond26005)
            {
                // 0x001A2E00: LW
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(19)));
                goto L1;
            }
        }
        // 0x001A2E04: OR
        ctx->SetU64(4, ctx->GetU64(29) | ctx->GetU64(0));
        // This is the early exit. Register 4 holds the stack pointer on every path that reaches
        // here.
        L0:;
        // 0x001A2E08: JAL
        ctx->SetU64(31, 1715724); // return to 0x001A2E0C
        // 0x001A2E0C: ADDIU
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        // 0x001A2E10: BEQ
        bool bcond26006 = true;
        // 0x001A2E14: LQ
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 240u)));
        // Register 16 is restored in the slot after the call. The jump therefore lands past the
        // L19 path's own restore of register 16 and must not be moved ahead of that load.
        if (bcond26006) goto L20;
        L1:;
        // 0x001A2E18: ADDIU
        ctx->SetS32(21, 5);
        // 0x001A2E1C: OR
        ctx->SetU64(23, ctx->GetU64(0) | ctx->GetU64(0));
        // 0x001A2E20: OR
        ctx->SetU64(20, ctx->GetU64(0) | ctx->GetU64(0));
        // 0x001A2E24: LH
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16u)));
        // 0x001A2E28: LW
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20u)));
        // 0x001A2E2C: OR
        uint reg26002 = ctx->GetU32(2);
        // 0x001A2E30: JAL
        ctx->SetU64(31, 1715760); // return to 0x001A2E30
        // 0x001A2E34: ADDU
        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
        // A zero result and a result of exactly 1 both lead on to sub_00215868. Any other value
        // leaves without acting.
        RuntimeDispatcher.CallIndirect(reg26002, ctx, ram);
        // 0x001A2E3C: BEQ
        bool bcond26007 = ctx->GetU64(2) == ctx->GetU64(0);
        if (bcond26007)
        {
            // 0x001A2E40: ADDIU
            ctx->SetS32(4, ctx->GetS32(18) + 132);
        }
        else
        {
            // 0x001A2E44: LW
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(19)));
            // 0x001A2E48: LH
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16u)));
            // 0x001A2E4C: LW
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20u)));
            // 0x001A2E50: OR
            uint reg26003 = ctx->GetU32(2);
            // 0x001A2E54: JAL
            ctx->SetU64(31, 1715788); // return to 0x001A2E4C
            // 0x001A2E58: ADDU
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(reg26003, ctx, ram);
            // 0x001A2E60: ADDIU
            ctx->SetS32(3, 1);
            // 0x001A2E64: BNE
            bool bcond26008 = ctx->GetU64(2) != ctx->GetU64(3);
            // 0x001A2E68: SLTIU
            ctx->SetU64(2, ctx->GetU64(21) < 5UL ? 1UL : 0UL);
            // The compare above ran while register 21 was still 5, so register 2 is 0 here. L2
            // then goes straight to the exit.
            if (bcond26008) goto L2;
            // 0x001A2E6C: ADDIU
            ctx->SetS32(4, ctx->GetS32(18) + 132);
        }
        // 0x001A2E70: JAL
        ctx->SetU64(31, 1715812); // return to 0x001A2E64
        // 0x001A2E74: ADDIU
        ctx->SetS32(5, 1);
        // The low three bits of the returned halfword pick one of the eight words copied to
        // sp+16..47 at the start. For example, bits 3 read sp+28. That word goes into register 20.
        sub_00215868(ctx, ram);
        // 0x001A2E78: LHU
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 0u)));
        // 0x001A2E7C: LB
        ctx->SetS32(23, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(19) + 25u)));
        // 0x001A2E80: ANDI
        ctx->SetU64(2, ctx->GetU64(2) & 7UL);
        // 0x001A2E84: LBU
        ctx->SetZ32(21, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(19) + 24u)));
        // 0x001A2E88: SLL
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        // 0x001A2E8C: DADDU
        ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(2));
        // 0x001A2E90: LW
        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 16u)));
        // 0x001A2E94: SLTIU
        ctx->SetU64(2, ctx->GetU64(21) < 5UL ? 1UL : 0UL);
        // The byte at object+24 selects the mode. Only values 0 to 4 use the jump table; any
        // larger value skips to the exit.
        L2:;
        // 0x001A2E98: BEQ
        bool bcond26009 = ctx->GetU64(2) == ctx->GetU64(0);
        // 0x001A2E9C: LUI
        ctx->SetS32(2, 4915200);
        if (!bcond26009)
        {
            // 0x001A2EA0: SLL
            ctx->SetS32(3, (int)ctx->GetU32(21) << 2);
            // 0x001A2EA4: DADDIU
            ctx->SetS32(2, ctx->GetS32(2) + 19968);
            // 0x001A2EA8: DADDU
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            // 0x001A2EAC: LW
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
            // The table entry is read from a five-word table at index times 4, for example index 2
            // at offset 8.
            var dummy0 = ctx->GetU32(4);
            switch (dummy0)
            {
                case 1715876: goto L3;
                case 1715916: goto L4;
                case 1715956: goto L5;
                case 1715996: goto L6;
                case 1716036: goto L7;
            }
            // A target that matches none of the five labels is handed to the dispatcher. This
            // method then returns without calling sub_00248BE0 or restoring registers.
            RuntimeDispatcher.JumpIndirect(dummy0, ctx, ram);
            return;
            // Modes L3, L4 and L5 differ only in the second argument (1, 2 or 3). Each passes the
            // grid, the signed byte at object+25, the word picked from the copied table, the cell
            // column and row, and the object.
            L3:;
            // 0x001A2EB0: OR
            ctx->SetU64(4, ctx->GetU64(22) | ctx->GetU64(0));
            // 0x001A2EB4: OR
            ctx->SetU64(6, ctx->GetU64(23) | ctx->GetU64(0));
            // 0x001A2EB8: OR
            ctx->SetU64(7, ctx->GetU64(20) | ctx->GetU64(0));
            // 0x001A2EBC: OR
            ctx->SetU64(8, ctx->GetU64(16) | ctx->GetU64(0));
            // 0x001A2EC0: OR
            ctx->SetU64(9, ctx->GetU64(17) | ctx->GetU64(0));
            // 0x001A2EC4: OR
            ctx->SetU64(10, ctx->GetU64(19) | ctx->GetU64(0));
            // 0x001A2EC8: JAL
            ctx->SetU64(31, 1715908); // return to 0x001A2EC4
            // 0x001A2ECC: ADDIU
            ctx->SetS32(5, 1);
            // Register 4 is reset to the stack pointer before the jump, so L19 can close the
            // frame.
            sub_001A2888(ctx, ram);
            // 0x001A2ED0: BEQ
            bool bcond26010 = true;
            // 0x001A2ED4: OR
            ctx->SetU64(4, ctx->GetU64(29) | ctx->GetU64(0));
            if (bcond26010) goto L19;
            L4:;
            // 0x001A2ED8: OR
            ctx->SetU64(4, ctx->GetU64(22) | ctx->GetU64(0));
            // 0x001A2EDC: OR
            ctx->SetU64(6, ctx->GetU64(23) | ctx->GetU64(0));
            // 0x001A2EE0: OR
            ctx->SetU64(7, ctx->GetU64(20) | ctx->GetU64(0));
            // 0x001A2EE4: OR
            ctx->SetU64(8, ctx->GetU64(16) | ctx->GetU64(0));
            // 0x001A2EE8: OR
            ctx->SetU64(9, ctx->GetU64(17) | ctx->GetU64(0));
            // 0x001A2EEC: OR
            ctx->SetU64(10, ctx->GetU64(19) | ctx->GetU64(0));
            // 0x001A2EF0: JAL
            ctx->SetU64(31, 1715948); // return to 0x001A2EEC
            // 0x001A2EF4: ADDIU
            ctx->SetS32(5, 2);
            sub_001A2888(ctx, ram);
            // 0x001A2EF8: BEQ
            bool bcond26011 = true;
            // 0x001A2EFC: OR
            ctx->SetU64(4, ctx->GetU64(29) | ctx->GetU64(0));
            if (bcond26011) goto L19;
            L5:;
            // 0x001A2F00: OR
            ctx->SetU64(4, ctx->GetU64(22) | ctx->GetU64(0));
            // 0x001A2F04: OR
            ctx->SetU64(6, ctx->GetU64(23) | ctx->GetU64(0));
            // 0x001A2F08: OR
            ctx->SetU64(7, ctx->GetU64(20) | ctx->GetU64(0));
            // 0x001A2F0C: OR
            ctx->SetU64(8, ctx->GetU64(16) | ctx->GetU64(0));
            // 0x001A2F10: OR
            ctx->SetU64(9, ctx->GetU64(17) | ctx->GetU64(0));
            // 0x001A2F14: OR
            ctx->SetU64(10, ctx->GetU64(19) | ctx->GetU64(0));
            // 0x001A2F18: JAL
            ctx->SetU64(31, 1715988); // return to 0x001A2F14
            // 0x001A2F1C: ADDIU
            ctx->SetS32(5, 3);
            sub_001A2888(ctx, ram);
            // 0x001A2F20: BEQ
            bool bcond26012 = true;
            // 0x001A2F24: OR
            ctx->SetU64(4, ctx->GetU64(29) | ctx->GetU64(0));
            if (bcond26012) goto L19;
            // This mode passes 6 as the second argument, and it passes zero instead of the table
            // word.
            L6:;
            // 0x001A2F28: OR
            ctx->SetU64(4, ctx->GetU64(22) | ctx->GetU64(0));
            // 0x001A2F2C: OR
            ctx->SetU64(6, ctx->GetU64(23) | ctx->GetU64(0));
            // 0x001A2F30: OR
            ctx->SetU64(8, ctx->GetU64(16) | ctx->GetU64(0));
            // 0x001A2F34: OR
            ctx->SetU64(9, ctx->GetU64(17) | ctx->GetU64(0));
            // 0x001A2F38: OR
            ctx->SetU64(10, ctx->GetU64(19) | ctx->GetU64(0));
            // 0x001A2F3C: ADDIU
            ctx->SetS32(5, 6);
            // 0x001A2F40: JAL
            ctx->SetU64(31, 1716028); // return to 0x001A2F3C
            // 0x001A2F44: DADDU
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001A2888(ctx, ram);
            // 0x001A2F48: BEQ
            bool bcond26013 = true;
            // 0x001A2F4C: OR
            ctx->SetU64(4, ctx->GetU64(29) | ctx->GetU64(0));
            if (bcond26013) goto L19;
            // Scan mode. The pointer at register 18 plus 132 is kept at sp+72+4 (sp+76) so it can
            // be passed again inside the loop.
            L7:;
            // 0x001A2F50: ADDIU
            ctx->SetS32(4, ctx->GetS32(18) + 132);
            // 0x001A2F54: ADDIU
            ctx->SetS32(5, 1);
            // 0x001A2F58: JAL
            ctx->SetU64(31, 1716052); // return to 0x001A2F54
            // 0x001A2F5C: SW
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 76u), ctx->GetU32(4));
            // The words at sp+64 and sp+68 are zeroed next and then adjusted by the jump target.
            // The labels fall through into one another on purpose.
            sub_00215868(ctx, ram);
            // 0x001A2F60: LHU
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 0u)));
            // 0x001A2F64: DADDIU
            ctx->SetS32(6, ctx->GetS32(29) + 64);
            // 0x001A2F68: DADDIU
            ctx->SetS32(5, ctx->GetS32(29) + 68);
            // 0x001A2F6C: SW
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetU32(0));
            // 0x001A2F70: ANDI
            ctx->SetU64(3, ctx->GetU64(3) & 7UL);
            // 0x001A2F74: SLTIU
            ctx->SetU64(2, ctx->GetU64(3) < 8UL ? 1UL : 0UL);
            // 0x001A2F78: BEQ
            bool bcond26014 = ctx->GetU64(2) == ctx->GetU64(0);
            // 0x001A2F7C: SW
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 68u), ctx->GetU32(0));
            var dummy1 = 0u;
            // This test always passes, because the value was masked with 7.
            if (!bcond26014)
            {
                // 0x001A2F80: LUI
                ctx->SetS32(2, 4915200);
                // 0x001A2F84: SLL
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                // 0x001A2F88: DADDIU
                ctx->SetS32(2, ctx->GetS32(2) + 20000);
                // 0x001A2F8C: DADDU
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                // 0x001A2F90: LW
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
                dummy1 = ctx->GetU32(4);
                // The net change for each entry label, as (sp+64, sp+68), is as follows. L8 gives
                // (+1,-1), L9 (0,-1), L10 (+1,+1), L11 (+1,0), L12 (-1,+1), L13 (0,+1), L14
                // (-1,-1), and L15 (-1,0). Each step is 0 or ±1 and never both zero. Reordering
                // the labels changes these pairs.
                switch (dummy1)
                {
                    case 1716112: goto L8;
                    case 1716124: goto L9;
                    case 1716140: goto L10;
                    case 1716152: goto L11;
                    case 1716164: goto L12;
                    case 1716176: goto L13;
                    case 1716192: goto L14;
                    case 1716204: goto L15;
                }
                RuntimeDispatcher.JumpIndirect(dummy1, ctx, ram);
                return;
                L8:;
                // 0x001A2F94: LW
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0u)));
                // 0x001A2F98: ADDIU
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                // 0x001A2F9C: SW
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 0u), ctx->GetU32(2));
                L9:;
                // 0x001A2FA0: LW
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0u)));
                // 0x001A2FA4: ADDIU
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                // 0x001A2FA8: BEQ
                bool bcond26015 = true;
                // 0x001A2FAC: SW
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 0u), ctx->GetU32(2));
                if (bcond26015) goto L17;
                L10:;
                // 0x001A2FB0: LW
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0u)));
                // 0x001A2FB4: ADDIU
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                // 0x001A2FB8: SW
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 0u), ctx->GetU32(2));
                L11:;
                // 0x001A2FBC: LW
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0u)));
                // 0x001A2FC0: BEQ
                bool bcond26016 = true;
                // 0x001A2FC4: ADDIU
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                if (bcond26016) goto L16;
                L12:;
                // 0x001A2FC8: LW
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0u)));
                // 0x001A2FCC: ADDIU
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                // 0x001A2FD0: SW
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 0u), ctx->GetU32(2));
                L13:;
                // 0x001A2FD4: LW
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0u)));
                // 0x001A2FD8: BEQ
                bool bcond26017 = true;
                // 0x001A2FDC: ADDIU
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 0u), ctx->GetU32(2));
                if (bcond26017) goto L17;
                L14:;
                // 0x001A2FE0: LW
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0u)));
                // 0x001A2FE4: ADDIU
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                // 0x001A2FE8: SW
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 0u), ctx->GetU32(2));
                L15:;
                // 0x001A2FEC: LW
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0u)));
                // 0x001A2FF0: ADDIU
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                L16:;
                // 0x001A2FF4: SW
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 0u), ctx->GetU32(2));
            }
            // The step size is (byte at object+25, plus 1) divided by 2, truncating toward zero.
            // For example, 4 gives 2 and -4 gives -1. The scan centre is the cell plus the step
            // times this size. The x range is centre ±size and the y range likewise.
            L17:;
            // 0x001A2FF8: ADDIU
            ctx->SetS32(2, ctx->GetS32(23) + 1);
            // 0x001A2FFC: LW
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 68u)));
            // 0x001A3000: SRL
            ctx->SetS32(4, (int)(ctx->GetU32(2) >> 31));
            // 0x001A3004: LW
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
            // 0x001A3008: ADDU
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            // 0x001A300C: SRA
            ctx->SetS32(20, (int)ctx->GetS32(2) >> 1);
            // 0x001A3010: MULT
            {
                // Only the low 32 bits of the product are used. LO and HI are set only for code
                // that reads them later.
                long res0 = (long)ctx->GetS32(5) * (long)ctx->GetS32(20);
                ctx->LO = (ulong)(int)res0;
                ctx->HI = (ulong)(int)(res0 >> 32);
                ctx->SetS32(2, (int)res0);
            }
            // 0x001A3014: ADDU
            ctx->SetS32(30, ctx->GetS32(2) + ctx->GetS32(17));
            // 0x001A3018: MULT
            {
                long res0 = (long)ctx->GetS32(3) * (long)ctx->GetS32(20);
                ctx->LO = (ulong)(int)res0;
                ctx->HI = (ulong)(int)(res0 >> 32);
                ctx->SetS32(2, (int)res0);
            }
            // 0x001A301C: ADDU
            ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(16));
            // 0x001A3020: ADDU
            ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(20));
            // 0x001A3024: SUBU
            ctx->SetS32(18, ctx->GetS32(3) - ctx->GetS32(20));
            // 0x001A3028: SLT
            ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(18) ? 1UL : 0UL);
            // 0x001A302C: BNE
            bool bcond26018 = ctx->GetU64(2) != ctx->GetU64(0);
            // A negative size makes the x range empty, so nothing is scanned. This happens when
            // the byte is -3 or below. Bytes from -2 to 0 give size 0, which scans a single cell.
            if (bcond26018)
            {
                // 0x001A3030: OR
                ctx->SetU64(4, ctx->GetU64(29) | ctx->GetU64(0));
                goto L19;
            }
            // 0x001A3034: SW
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetU32(4));
            // 0x001A3038: ADDU
            ctx->SetS32(21, ctx->GetS32(30) + ctx->GetS32(20));
            // 0x001A303C: SUBU
            ctx->SetS32(17, ctx->GetS32(30) - ctx->GetS32(20));
            // Loop back-edge
            bool bcond26025;
            // The outer loop walks x from centre-size up to the bound saved at sp+80. Register 23
            // holds x+1 for the next pass, and the y lower bound is reset at the bottom of each
            // pass.
            do
            {
                // 0x001A3040: SLT
                ctx->SetU64(2, ctx->GetS64(21) < ctx->GetS64(17) ? 1UL : 0UL);
                // 0x001A3044: BNE
                bool bcond26019 = ctx->GetU64(2) != ctx->GetU64(0);
                // 0x001A3048: ADDIU
                ctx->SetS32(23, ctx->GetS32(18) + 1);
                if (!bcond26019)
                {
                    // Loop back-edge
                    do
                    {
                        // 0x001A304C: SLT
                        bool bcond26020 = ctx->GetS64(18) < 0L;
                        // Cells outside the grid in either axis are skipped by advancing y only.
                        // The grid limits are re-read on every cell.
                        if (bcond26020)
                        {
                            // 0x001A3054: ADDIU
                            ctx->SetS32(17, ctx->GetS32(17) + 1);
                        }
                        else
                        {
                            // 0x001A3058: LW
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 0u)));
                            // 0x001A305C: SLT
                            ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(2) ? 1UL : 0UL);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                // 0x001A3060: ADDIU
                                ctx->SetS32(17, ctx->GetS32(17) + 1);
                            }
                            else if (ctx->GetS64(17) < 0L)
                            {
                                // 0x001A3068: ADDIU
                                ctx->SetS32(17, ctx->GetS32(17) + 1);
                            }
                            else
                            {
                                // 0x001A306C: LW
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 4u)));
                                // 0x001A3070: SLT
                                ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(2) ? 1UL : 0UL);
                                // 0x001A3074: BEQ
                                bool bcond26022 = ctx->GetU64(2) == ctx->GetU64(0);
                                // 0x001A3078: OR
                                ctx->SetU64(4, ctx->GetU64(29) | ctx->GetU64(0));
                                if (!bcond26022)
                                {
                                    // 0x001A307C: OR
                                    ctx->SetU64(6, ctx->GetU64(17) | ctx->GetU64(0));
                                    // 0x001A3080: JAL
                                    ctx->SetU64(31, 1716364); // return to 0x001A308C
                                    // 0x001A3084: OR
                                    ctx->SetU64(5, ctx->GetU64(18) | ctx->GetU64(0));
                                    // The stack pointer, x and y are passed. Register 4 is set
                                    // before the branch, so it holds the stack pointer here.
                                    sub_00248E08(ctx, ram);
                                    // 0x001A3088: LW
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 76u)));
                                    // 0x001A308C: JAL
                                    ctx->SetU64(31, 1716376); // return to 0x001A3098
                                    // 0x001A3090: ADDIU
                                    ctx->SetS32(5, 29);
                                    // The halfword read after this call is taken in the slot
                                    // before sub_001E4540, so register 16 holds it when the
                                    // comparison is made. Register 16 no longer holds the cell
                                    // column at this point; the centre already uses it.
                                    sub_00215868(ctx, ram);
                                    // 0x001A3094: LW
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 72u)));
                                    // 0x001A3098: DADDU
                                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                                    // 0x001A309C: JAL
                                    ctx->SetU64(31, 1716392); // return to 0x001A30A8
                                    // 0x001A30A0: LHU
                                    ctx->SetZ32(16, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 0u)));
                                    sub_001E4540(ctx, ram);
                                    // 0x001A30A4: BNE
                                    bool bcond26023 = ctx->GetU64(16) != ctx->GetU64(2);
                                    // A cell is queued only when the result equals that halfword.
                                    if (bcond26023)
                                    {
                                        // 0x001A30A8: ADDIU
                                        ctx->SetS32(17, ctx->GetS32(17) + 1);
                                        goto L18;
                                    }
                                    // 0x001A30AC: LW
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(19)));
                                    // 0x001A30B0: LH
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 24u)));
                                    // 0x001A30B4: LW
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28u)));
                                    // 0x001A30B8: OR
                                    uint reg26004 = ctx->GetU32(2);
                                    // 0x001A30BC: JAL
                                    ctx->SetU64(31, 1716420); // return to 0x001A30C4
                                    // 0x001A30C0: ADDU
                                    ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                                    // This is the same slot and offset that gave the list emptied
                                    // at the start. Its words at +4 and +8 are end and limit. The
                                    // pair (x, y) is built at sp+48 and sp+52.
                                    RuntimeDispatcher.CallIndirect(reg26004, ctx, ram);
                                    // 0x001A30C8: SW
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetU32(18));
                                    // 0x001A30CC: OR
                                    ctx->SetU64(4, ctx->GetU64(2) | ctx->GetU64(0));
                                    // 0x001A30D0: SW
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 52u), ctx->GetU32(17));
                                    // 0x001A30D4: LW
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4u)));
                                    // 0x001A30D8: LW
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8u)));
                                    // 0x001A30DC: SLTU
                                    ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL);
                                    // 0x001A30E0: BEQ
                                    bool bcond26024 = ctx->GetU64(2) == ctx->GetU64(0);
                                    // 0x001A30E4: ADDIU
                                    ctx->SetS32(2, ctx->GetS32(5) + 8);
                                    // When end is below the limit, end grows by 8 and the 8-byte
                                    // pair is copied into the old end slot. Unaligned load and
                                    // store are used because the pair's alignment is not assumed.
                                    if (!bcond26024)
                                    {
                                        // 0x001A30E8: SW
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 4u), ctx->GetU32(2));
                                        // 0x001A30EC: LDL
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 55u));
                                        // 0x001A30F0: LDR
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29) + 48u));
                                        // 0x001A30F4: SDL
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(5) + 7u));
                                        // 0x001A30F8: SDR
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(5) + 0u));
                                        // 0x001A30FC: ADDIU
                                        ctx->SetS32(17, ctx->GetS32(17) + 1);
                                        goto L18;
                                    }
                                    // 0x001A3100: JAL
                                    ctx->SetU64(31, 1716488); // return to 0x001A3108
                                    // 0x001A3104: DADDIU
                                    ctx->SetS32(6, ctx->GetS32(29) + 48);
                                    // When the list is full, this call gets the list, the old end
                                    // and a pointer to the pair at sp+48.
                                    sub_001CF6F8(ctx, ram);
                                }
                                // 0x001A3108: ADDIU
                                ctx->SetS32(17, ctx->GetS32(17) + 1);
                            }
                        }
                        // Every inner path increments y before this check. The loop runs while y
                        // is at most centre+size.
                        L18:;
                        // 0x001A310C: SLT
                        ctx->SetU64(2, ctx->GetS64(21) < ctx->GetS64(17) ? 1UL : 0UL);
                    } while (ctx->GetU64(2) == ctx->GetU64(0));
                }
                // 0x001A3110: LW
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));
                // 0x001A3114: OR
                ctx->SetU64(18, ctx->GetU64(23) | ctx->GetU64(0));
                // 0x001A3118: SLT
                ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(18) ? 1UL : 0UL);
                // 0x001A3120: BEQ
                bcond26025 = ctx->GetU64(2) == ctx->GetU64(0);
                // 0x001A311C: ADDU
                ctx->SetS32(17, ctx->GetS32(30) - ctx->GetS32(20));
            } while (bcond26025);
        }
        // 0x001A3124: OR
        ctx->SetU64(4, ctx->GetU64(29) | ctx->GetU64(0));
        // This is the normal exit. Register 4 is the stack pointer on every path here, and the
        // frame is closed with second argument 2.
        L19:;
        // 0x001A3128: JAL
        ctx->SetU64(31, 1716536); // return to 0x001A3138
        // 0x001A312C: ADDIU
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        // 0x001A3130: LQ
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 240u)));
        // This restore is shared by both exits. Register 16 was already restored by the path that
        // jumped here.
        L20:;
        // 0x001A3134: LQ
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 224u)));
        // 0x001A3138: LQ
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 208u)));
        // 0x001A313C: LQ
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 192u)));
        // 0x001A3140: LQ
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176u)));
        // 0x001A3144: LQ
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160u)));
        // 0x001A3148: LQ
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144u)));
        // 0x001A314C: LQ
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128u)));
        // 0x001A3150: LQ
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112u)));
        // 0x001A3154: LD
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 96u)));
        // 0x001A3158: JR
        // 0x001A3160: SP
        ctx->SetS32(29, ctx->GetS32(29) + 256);
        // Register 31 was reloaded from sp+96 above, so the dispatcher receives the caller's
        // return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
