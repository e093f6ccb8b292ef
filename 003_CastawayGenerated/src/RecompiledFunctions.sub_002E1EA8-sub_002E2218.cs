/*
 * Emulates a group of PS2 routines over a CpuContext register file and the ram byte array, one
 * static method per routine, reading arguments from register 4 upward and leaving through
 * RuntimeDispatcher.OnReturn with the address in register 31 unless CheckEntry cuts the call
 * short. The first five methods share one pattern: they read a descriptor record at register 4,
 * take a code address either straight from the record or from an 8-byte table entry, adjust an
 * object address by stored offsets and pass control on through RuntimeDispatcher.CallIndirect. Two
 * methods step an integer state word at offset 308 of the structure in register 4 and set flag
 * words beside it, and a third reads back the word at 284. The last method initialises fields from
 * offset 136 onward of a structure by calling four helpers in a fixed order. Methods that call out
 * save register 31, plus any of registers 16 to 19 they use, on a frame carved from the stack
 * pointer (register 29) and restore them before returning.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Reads a record at register 4: signed halfword 0 is an offset added to the object address,
    /// signed halfword 2 picks a table slot, offset 4 holds either a table offset (halfword) or a
    /// code address (word), and word 8 is the object address. A negative slot calls the word at
    /// offset 4. Otherwise the code address and a second offset come from a table entry. Register 5
    /// reaches the callee unchanged, while registers 6 to 8 are used as scratch.
    /// </summary>
    public static unsafe void sub_002E1EA8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped and nothing here touches registers or
        // memory.
        if (RuntimeDispatcher.CheckEntry(0x002E_1EA8, ctx, ram)) return;
        // Opens a 32-byte frame: bytes 0 to 7 receive the copied table entry and bytes 16 to 23
        // hold the saved return address; the matching add before OnReturn releases it.
        ctx->SetS32(29, (int)ctx->GetS32(29) + -32);
        // Register 6 keeps the record address because register 4 is rewritten with the callee's
        // first argument before the call.
        ctx->SetU64(6, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // The slot is sign-extended, so stored values 0x8000 to 0xFFFF count as negative and take
        // the direct-address path.
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u));
        var _before_30 = ctx->GetS64(7);
        // Register 8 is loaded on both paths, so the object address is ready whichever way the
        // slot test goes.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        // Table path. Example: slot 3 gives 3 << 3 = 24, so with table base T the eight bytes at
        // T+16 to T+23 are copied; in general slot n uses bytes 8(n-1) to 8n-1 past T.
        if (_before_30 >= 0L)
        {
            // This halfword is a signed offset from the object address to the word holding the
            // table base T.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
            ctx->SetS32(3, (int)unchecked((int)(((uint)ctx->GetU32(7) << 3) & 0xFFFFFFFFu)));
            ctx->SetS32(2, (int)(ctx->GetS32(8) + (int)ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + (int)ctx->GetS32(4)));
            // The left/right load pair fetches the eight bytes ending at T + 8n - 1 without
            // needing 8-byte alignment, and the store pair writes them to the frame so their parts
            // can be read back as a halfword and a word.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            const int _delay_32_1 = 1;
            // Word 4 of the copied entry becomes the call target; the always-true test then jumps
            // past the direct-address load, so only one load of register 3 takes effect.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            if (_delay_32_1 != 0) goto L_2E1F20;
        }
        // Direct path: a negative slot takes the code address straight from word 4 of the record.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
    L_2E1F20:
        var _before_46 = ctx->GetS64(7);
        // Loaded on both paths: the record's own offset always contributes to the adjusted object
        // address.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        // Register 7 is not written between the two tests, so both choose the same branch and the
        // table path or the direct path runs as a whole.
        if (_before_46 >= 0L)
        {
            // The table path adds the entry's signed first halfword, now at the frame base, to the
            // record offset. Example: record offset 4 and entry offset -8 give -4.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            const int _delay_48_1 = 1;
            ctx->SetS32(2, (int)(ctx->GetS32(2) + (int)ctx->GetS32(4)));
            if (_delay_48_1 != 0) goto L_2E1F34;
        }
        // Direct path uses the record offset alone.
        ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
    L_2E1F34:
        var _dTarget49 = ctx->GetU32(3);
        ctx->SetU64(31, 3022608ul);
        // First argument for the callee: object address plus combined offset; object 0x1000 with
        // offset -4 gives 0x0FFC.
        ctx->SetS32(4, (int)(ctx->GetS32(8) + (int)ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(_dTarget49, ctx, ram);
        // Register 31 is reloaded from the frame because the callee may have overwritten it; then
        // the frame is released.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same resolution and call as sub_002E1EA8, but the record address lives in register 5, the
    /// slot in register 6 and the object address in register 7.
    /// </summary>
    public static unsafe void sub_002E1F20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E_1F20, ctx, ram)) return;
        ctx->SetS32(29, (int)ctx->GetS32(29) + -32);
        // Register 5 holds the record from here on, so any value passed in register 5 does not
        // reach the callee.
        ctx->SetU64(5, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u));
        var _before_54 = ctx->GetS64(6);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        if (_before_54 >= 0L)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(3, (int)unchecked((int)(((uint)ctx->GetU32(6) << 3) & 0xFFFFFFFFu)));
            ctx->SetS32(2, (int)(ctx->GetS32(7) + (int)ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + (int)ctx->GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            const int _delay_56_1 = 1;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            if (_delay_56_1 != 0) goto L_2E1F74;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
    L_2E1F74:
        var _before_72 = ctx->GetS64(6);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        // Register 6 is unchanged since the first test, so this branch agrees with it.
        if (_before_72 >= 0L)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            const int _delay_74_1 = 1;
            ctx->SetS32(2, (int)(ctx->GetS32(2) + (int)ctx->GetS32(4)));
            if (_delay_74_1 != 0) goto L_2E1F88;
        }
        ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
    L_2E1F88:
        var _dTarget75 = ctx->GetU32(3);
        ctx->SetU64(31, 3022728ul);
        ctx->SetS32(4, (int)(ctx->GetS32(7) + (int)ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(_dTarget75, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Performs exactly the steps of sub_002E1EA8; only the resume address placed in register 31
    /// before the indirect call differs.
    /// </summary>
    public static unsafe void sub_002E1F98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E_1F98, ctx, ram)) return;
        ctx->SetS32(29, (int)ctx->GetS32(29) + -32);
        ctx->SetU64(6, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u));
        var _before_78 = ctx->GetS64(7);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        if (_before_78 >= 0L)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
            ctx->SetS32(3, (int)unchecked((int)(((uint)ctx->GetU32(7) << 3) & 0xFFFFFFFFu)));
            ctx->SetS32(2, (int)(ctx->GetS32(8) + (int)ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + (int)ctx->GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            const int _delay_80_1 = 1;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            if (_delay_80_1 != 0) goto L_2E1FC8;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
    L_2E1FC8:
        var _before_96 = ctx->GetS64(7);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (_before_96 >= 0L)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            const int _delay_98_1 = 1;
            ctx->SetS32(2, (int)(ctx->GetS32(2) + (int)ctx->GetS32(4)));
            if (_delay_98_1 != 0) goto L_2E1FDC;
        }
        ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
    L_2E1FDC:
        var _dTarget99 = ctx->GetU32(3);
        // Resume address specific to this method; OnReturn later gets whatever register 31 holds
        // after it is reloaded from the frame.
        ctx->SetU64(31, 3022848ul);
        ctx->SetS32(4, (int)(ctx->GetS32(8) + (int)ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(_dTarget99, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same steps as sub_002E1EA8 and sub_002E1F98 apart from the resume address; register 5
    /// reaches the callee unchanged.
    /// </summary>
    public static unsafe void sub_002E2010(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E_2010, ctx, ram)) return;
        ctx->SetS32(29, (int)ctx->GetS32(29) + -32);
        ctx->SetU64(6, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u));
        var _before_102 = ctx->GetS64(7);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        if (_before_102 >= 0L)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
            ctx->SetS32(3, (int)unchecked((int)(((uint)ctx->GetU32(7) << 3) & 0xFFFFFFFFu)));
            ctx->SetS32(2, (int)(ctx->GetS32(8) + (int)ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + (int)ctx->GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            const int _delay_104_1 = 1;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            if (_delay_104_1 != 0) goto L_2E201C;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
    L_2E201C:
        var _before_120 = ctx->GetS64(7);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (_before_120 >= 0L)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            const int _delay_122_1 = 1;
            ctx->SetS32(2, (int)(ctx->GetS32(2) + (int)ctx->GetS32(4)));
            if (_delay_122_1 != 0) goto L_2E2030;
        }
        ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
    L_2E2030:
        var _dTarget123 = ctx->GetU32(3);
        ctx->SetU64(31, 3022968ul);
        ctx->SetS32(4, (int)(ctx->GetS32(8) + (int)ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(_dTarget123, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Variant whose object part starts 136 bytes into the object: the table-base word is read at
    /// object + record offset + 136, and the callee gets object + combined offset + 136, or zero
    /// when object + combined offset is zero. The record is held in register 5, as in sub_002E1F20.
    /// </summary>
    public static unsafe void sub_002E2088(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E_2088, ctx, ram)) return;
        ctx->SetS32(29, (int)ctx->GetS32(29) + -32);
        ctx->SetU64(5, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u));
        var _before_126 = ctx->GetS64(6);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        if (_before_126 >= 0L)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(3, (int)unchecked((int)(((uint)ctx->GetU32(6) << 3) & 0xFFFFFFFFu)));
            ctx->SetS32(2, (int)(ctx->GetS32(7) + (int)ctx->GetS32(2)));
            // The extra 136 moves the table-base lookup into the part of the object that begins at
            // that offset.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 136u));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + (int)ctx->GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            const int _delay_128_1 = 1;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            if (_delay_128_1 != 0) goto L_2E20C0;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
    L_2E20C0:
        var _before_144 = ctx->GetS64(6);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        if (_before_144 >= 0L)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            // In the table branch the two offsets are summed and the object address added right
            // away, so register 2 ends as object + entry offset + record offset.
            ctx->SetS32(2, (int)unchecked(ctx->GetS32(2) + (int)ctx->GetS32(4)));
            const int _delay_146_1 = 1;
            ctx->SetS32(2, (int)(ctx->GetS32(7) + (int)ctx->GetS32(2)));
            if (_delay_146_1 != 0) goto L_2E20DC;
        }
        // Direct path: object plus record offset only.
        ctx->SetS32(2, (int)(ctx->GetS32(7) + (int)ctx->GetS32(4)));
    L_2E20DC:
        ctx->SetS32(4, (int)(ctx->GetS32(2) + 136));
        var _dTarget147 = ctx->GetU32(3);
        ctx->SetU64(31, 3023096ul);
        // Conditional move: if object plus offset is zero the argument becomes zero instead of
        // 136, so a null base stays null for the callee.
        if (ctx->GetU64(2) == 0ul) ctx->SetU64(4, (ulong)(ctx->GetU64(0)));
        RuntimeDispatcher.CallIndirect(_dTarget147, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Updates the state word at offset 308 of the structure in register 4, reading register 5 only
    /// in state 2. The word at 312 becomes 1 first. State 6 sets the word at 284 to 1; states 8 and
    /// 11 set it to 6; state 2 with input 0 sets the word at 328 to 1 and moves to state 3; state 2
    /// with input 1 or 3 moves to 22; state 2 with any other input stores nothing more; every other
    /// state moves to 22.
    /// </summary>
    public static unsafe void sub_002E2108(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E_2108, ctx, ram)) return;
        ctx->SetS32(6, 1);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 308u));
        ctx->SetS32(2, 6);
        var _beq_152_4 = ctx->GetU64(3) == ctx->GetU64(2);
        // Stored before the branch takes effect, so 312 is set to 1 on every path, state 6
        // included.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 312u, ctx->GetU32(6));
        if (!_beq_152_4)
        {
            // Signed compare: negative states go down the below-7 branch, where anything other
            // than 2 ends as 22.
            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 7L ? 1 : 0));
            var _beq_160_6 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 2);
            if (!_beq_160_6)
            {
                var _beq_164_8 = ctx->GetU64(3) == ctx->GetU64(2);
                // Register 2 becomes 22 on both outcomes, so a state below 7 other than 2 reaches
                // the shared store at 308 with 22.
                ctx->SetS32(2, 22);
                if (_beq_164_8)
                {
                    goto L_2E21B0;
                }
                goto L_2E21CC;
            }
            ctx->SetS32(2, 8);
            // Example: state 11 fails the compare with 8, matches 11 and jumps to the store of 6
            // at 284, leaving 308 unchanged.
            var _beq_168_10 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, 11);
            if (_beq_168_10)
            {
                goto L_2E2144;
            }
            var _beq_172_11 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, 22);
            if (_beq_172_11)
            {
                goto L_2E2144;
            }
            goto L_2E21CC;
    L_2E21B0:
            var _beq_176_12 = ctx->GetU64(5) == ctx->GetU64(6);
            ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 2L ? 1 : 0));
            if (_beq_176_12)
            {
                goto L_2E21C8;
            }
            var _beq_184_12 = ctx->GetU64(2) == ctx->GetU64(0);
            // 3 is loaded before the test so that the input-0 case later stores 3 as the new
            // state.
            ctx->SetS32(2, 3);
            if (_beq_184_12)
            {
                // Input of 2 or more: only 3 leads to state 22; other values return without
                // storing.
                var _beq_192_13 = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetS32(2, 22);
                if (_beq_192_13)
                {
                    goto L_2E21CC;
                }
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            // Input below 2 and not 1: only 0 goes on; negative inputs return without storing.
            var _beq_188_19 = ctx->GetU64(5) == ctx->GetU64(0);
            if (!_beq_188_19)
            {
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            // Input 0 sets the word at 328 to 1 before the state becomes 3.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 328u, ctx->GetU32(6));
            goto L_2E21CC;
    L_2E2144:
            ctx->SetS32(2, 6);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 284u, ctx->GetU32(2));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
    L_2E21C8:
            ctx->SetS32(2, 22);
    // Shared exit that stores register 2 as the new state.
    L_2E21CC:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 308u, ctx->GetU32(2));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 284u, ctx->GetU32(6));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// State step without a second input: state 0 becomes 23 and the word at 340 receives the bit
    /// pattern of 1.0f; states 4, 18 and 20 set the word at 312 to 1; every other state, including
    /// 1 to 3 and negatives, returns without storing.
    /// </summary>
    public static unsafe void sub_002E21B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E_21B0, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 308u));
        ctx->SetS32(2, 4);
        var _beq_196_4 = ctx->GetU64(3) == ctx->GetU64(2);
        // Computed before the branch; on the state-4 path this value (4 < 5 gives 1) is what gets
        // stored at 312.
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 5L ? 1 : 0));
        if (!_beq_196_4)
        {
            var _beq_208_6 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 18);
            if (!_beq_208_6)
            {
                // Below 5, only state 0 acts; register 2 is 23 whichever way this goes.
                var _beq_212_8 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(2, 23);
                if (_beq_212_8)
                {
                    goto L_2E21F0;
                }
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            // At 5 or above, register 2 still holds 18 from the step before, so this compare tests
            // for state 18.
            var _beq_224_10 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, 20);
            if (_beq_224_10)
            {
                goto L_2E2204;
            }
            var _beq_232_12 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, 1);
            if (_beq_232_12)
            {
                goto L_2E2204;
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
    L_2E21F0:
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 308u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 340u, ctx->GetFpuBits(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
    // States 18 and 20 join here and load 1 for the store at 312.
    L_2E2204:
            ctx->SetS32(2, 1);
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 312u, ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in register 2 the word at offset 284 of the structure in register 4, the word
    /// sub_002E2108 sets to 1 or 6.
    /// </summary>
    public static unsafe void sub_002E2210(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E_2210, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 284u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Initialises a structure at register 4: runs sub_002BB5E0 on the address 136 bytes in, passes
    /// the addresses at offsets 180, 188, 192 and 196 to sub_00261738 together with a value looked
    /// up through sub_0034A9E8 or a fixed address, sets the words at 136 and 164 to 1 and those at
    /// 140 and 148 to 0, then runs sub_002BB5B8 on offset 136.
    /// </summary>
    public static unsafe void sub_002E2218(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E_2218, ctx, ram)) return;
        // An 80-byte frame holds the full 128-bit contents of registers 16 to 19 and the return
        // address at its base; those registers carry values across the calls below and are
        // restored at the end.
        ctx->SetS32(29, (int)ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        // Register 17 keeps the structure address and register 19 the address 136 bytes into it
        // for the whole method.
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(19, (int)(ctx->GetS32(17) + 136));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3023428ul);
        // Register 16 is one of the saved registers and is read only after the call, as the
        // destination structure + 180.
        ctx->SetS32(16, (int)(ctx->GetS32(17) + 180));
        sub_002BB5E0(ctx, ram);
        // Fixed addresses are built from an upper part plus a signed offset; register 18 keeps the
        // first argument shared by both sub_0034A9E8 calls.
        ctx->SetS32(2, (int)((uint)unchecked((int)(0x510000))));
        ctx->SetS32(5, (int)((uint)unchecked((int)(0x4D2000))));
        ctx->SetS32(18, (int)(ctx->GetS32(2) + 19760));
        ctx->SetS32(5, (int)((uint)(ctx->GetS32(5) + 936) & 0xFFFFFFFFu));
        ctx->SetU64(31, 3023452ul);
        ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
        sub_0034A9E8(ctx, ram);
        // A zero result leaves register 5 at zero; otherwise register 5 gets the word the result
        // points to. Clearing register 5 before the branch gives both paths a defined value.
        var _beq_256_2 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (_beq_256_2)
        {
            goto L_2E2268;
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
    L_2E2268:
        ctx->SetU64(31, 3023472ul);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        // Receives the structure + 180 address and the value chosen above.
        sub_00261738(ctx, ram);
        ctx->SetS32(16, (int)(ctx->GetS32(17) + 188));
        ctx->SetS32(5, (int)((uint)unchecked((int)(0x4D2000))));
        ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetU64(31, 3023492ul);
        ctx->SetS32(5, (int)unchecked(ctx->GetS32(5) + -544));
        // Second lookup: same register 18 argument, a different fixed address and the same zero
        // check before the call for offset 188.
        sub_0034A9E8(ctx, ram);
        var _beq_300_4 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (_beq_300_4)
        {
            goto L_2E22A8;
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
    L_2E22A8:
        ctx->SetU64(31, 3023512ul);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00261738(ctx, ram);
        // Register 16 now holds one fixed address that serves as the second argument for both
        // offsets 192 and 196.
        ctx->SetS32(16, (int)((uint)unchecked((int)(0x4D2000))));
        ctx->SetS32(4, (int)(ctx->GetS32(17) + 192));
        ctx->SetS32(16, (int)unchecked(ctx->GetS32(16) + -1896));
        ctx->SetU64(31, 3023532ul);
        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00261738(ctx, ram);
        // Register 5 is reloaded from register 16 because it is not restored across the call,
        // while register 16 is.
        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 3023544ul);
        ctx->SetS32(4, (int)(ctx->GetS32(17) + 196));
        sub_00261738(ctx, ram);
        ctx->SetS32(2, 1);
        // Flags are written only after all four helper calls: 140 and 148 get zero from register
        // 0, and 136 and 164 get 1.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 148u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 140u, ctx->GetU32(0));
        ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 164u, ctx->GetU32(2));
        ctx->SetU64(31, 3023572ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 136u, ctx->GetU32(2));
        // sub_002BB5B8 receives the structure + 136 address again, after the words beside it are
        // set.
        sub_002BB5B8(ctx, ram);
        // Registers 16 to 19 and 31 are reloaded from the frame before it is released, so the
        // caller gets them back with their values from entry.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
