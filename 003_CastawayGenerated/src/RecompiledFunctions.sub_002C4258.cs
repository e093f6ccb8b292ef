/*
 * Initializes a record whose address arrives in register 4, using an emulated register context and
 * a RAM buffer. It reserves a 144-byte stack frame, saves registers 16–22 and 31, clears or seeds
 * most of the record's 32-bit fields, and stores fixed float bit patterns. A word in a global
 * block then selects one of two setup paths. The first picks a 28-byte table entry by a remainder
 * and feeds it to helpers. The second runs helpers against a buffer at the frame base and records
 * their results. Later steps may fill three more fields, store an object produced by a call chain
 * at offset 0, restore the saved registers and report the return to RuntimeDispatcher.
 */
#pragma warning disable CS8981

namespace Castaway.Generated;

using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the record pointer in register 4 and returns that same pointer in register 2.
    /// Registers 16–22 are read back after calls, so this code relies on callees preserving them,
    /// just as this method saves and restores them itself.
    /// </summary>
    public static void sub_002C4258(CpuContext* ctx, byte* ram)
    {
        // 2900568 is 0x2C4258, the value in the method name. When CheckEntry returns true, the
        // method exits before touching the stack or any register.
        if (RuntimeDispatcher.CheckEntry(2900568u, ctx, ram)) { return; }
        // Worked example: if register 29 holds 0x1000, the frame spans 0xF70 to 0xFFF, and the
        // saves below use offsets 16 through 143 of it.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        // Register 18 keeps the record pointer for the rest of the method; its old value was saved
        // on the line above, and that save has to come first. Registers 20, 21, 17 and 16 follow
        // the same rule, each saved before it is first overwritten.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(21));
        ctx->SetS32(20, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        ctx->SetS32(21, ctx->GetS32(18) + 20);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(22));
        // Register 31 is reloaded with a different constant before every call, so the value on
        // entry is kept here and restored at the end for OnReturn.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12, ctx->GetU32(0));
        ctx->SetU64(31, 2900644);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16, ctx->GetU32(0));
        // Register 4 holds record+20 here (register 21), so the helper works on the area starting
        // at offset 20.
        sub_001E3128(ctx, ram);
        // Each float register is filled by routing a raw 32-bit constant through register 1. The
        // values are stored to offsets 80, 84 and 112 as bit patterns, not converted.
        ctx->SetS32(1, 1086324736);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetS32(2, 5308416);
        ctx->SetS32(1, 1155596288);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // Register 3 is record+132, so the writes through it below clear offsets 136, 140 and 144.
        ctx->SetS32(3, ctx->GetS32(18) + 132);
        ctx->SetS32(1, 1097859072);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // Reads the word at 5308416 − 22876; a non-zero result is passed on to sub_00356578
        // further down.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 22876));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 80, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 84, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 112, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 24, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 28, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 32, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 36, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 40, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 76, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 88, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 92, ctx->GetU32(0));
        // Offset 96 is the only field in this run set to 1 rather than 0; register 20 holds 1 from
        // here to the end.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 96, ctx->GetU32(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 100, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 104, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 108, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 116, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 120, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 124, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 128, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 132, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 148, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 152, ctx->GetU32(0));
        // The test is taken before the store on the next line; that store does not change register
        // 4, so the outcome is the same either way.
        var _cond_a = ctx->GetU64(4) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 156, ctx->GetU32(0));
        if (_cond_a) { ctx->SetU64(31, 2900796); sub_00356578(ctx, ram); }
        ctx->SetS32(3, 5308416);
        // Register 19 becomes 5308416 + 19760 = 5328176. The word at 5328176 + 1060 selects the
        // branch below.
        ctx->SetS32(19, ctx->GetS32(3) + 19760);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1060));
        var _cond_b = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 3 is not kept across calls, so the base is copied into register 22 for the
        // re-read after the branch.
        ctx->SetU64(22, ctx->GetU64(3) + ctx->GetU64(0));
        if (_cond_b)
        {
            ctx->SetU64(31, 2900824);
            // The multiplier 28 goes in register 17 so it survives the calls before it is used on
            // the index.
            ctx->SetS32(17, 28);
            sub_0034B478(ctx, ram);
            ctx->SetU64(31, 2900832);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0047DC08(ctx, ram);
            ctx->SetS32(2, 26);
            ctx->SetU64(31, 2900844);
            // Stores 26 at offset 4; the value is read back after the next call and used as the
            // divisor.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(2));
            sub_0047DC18(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
            ctx->SetS32(16, 5308416);
            ctx->SetS32(16, ctx->GetS32(16) + 5576);
            // The dividend is register 2 after sub_0047DC18 returns. The divisor is offset 4
            // re-read. Example: if the call returns 57 and offset 4 still holds 26, LO becomes 2
            // and HI becomes 5.
            var _div_a = ctx->GetS32(2);
            var _div_b = ctx->GetS32(3);
            // A zero divisor gives fixed results: LO is 1 for a negative dividend and −1
            // otherwise, and HI is the dividend. int.MinValue / −1 is handled on its own so that
            // C# does not throw.
            if (_div_b == 0) { ctx->LO = (ulong)(_div_a < 0 ? 1L : -1L); ctx->HI = (ulong)_div_a; }
            else if (_div_a == int.MinValue && _div_b == -1) { ctx->LO = unchecked((ulong)(long)int.MinValue); ctx->HI = 0; }
            else { ctx->LO = (ulong)(_div_a / _div_b); ctx->HI = (ulong)(_div_a % _div_b); }
            // Break is called with code 7 only after LO and HI already hold the zero-divisor
            // values.
            if (ctx->GetU64(3) == ctx->GetU64(0)) { RuntimeDispatcher.Break(ctx, ram, 0x7); }
            // Only the remainder is kept. It takes the dividend's sign, so a negative return value
            // gives a negative index.
            ctx->SetU64(4, ctx->HI);
            { var _m = (long)ctx->GetS32(4) * (long)ctx->GetS32(17); ctx->LO = (ulong)(int)_m; ctx->HI = (ulong)(int)(_m >> 32); ctx->SetS32(2, (int)(uint)_m); }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(4));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
            ctx->SetU64(31, 2900892);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            sub_00347640(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 2900904);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0034A520(ctx, ram);
            ctx->SetS32(5, 4915200);
            ctx->SetS32(8, 4915200);
            ctx->SetS32(1, 1142292480);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(12, 4915200);
            ctx->SetS32(11, 4915200);
            // Six consecutive signed 16-bit values from 4915200 + 26416 through 26426 are
            // sign-extended into registers 5–10, in the order 5, 6, 7, 8, 9, 10 by address.
            ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 26418));
            ctx->SetS32(7, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 26420));
            ctx->SetS32(3, 4915200);
            ctx->SetS32(4, 4915200);
            ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(12) + 26416));
            ctx->SetS32(9, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 26424));
            ctx->SetS32(10, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 26426));
            ctx->SetS32(8, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(11) + 26422));
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16, ctx->GetU32(2));
            ctx->SetU64(31, 2900976);
            // Replaces the value stored at offset 84 earlier.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 84, ctx->GetFpuBits(0));
            sub_001E3158(ctx, ram);
            // The index is re-read from offset 8 rather than taken from a register, because the
            // calls in between may have changed the registers that held it.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
            ctx->SetS32(5, 5046272);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 104, ctx->GetU32(20));
            ctx->SetS32(5, ctx->GetS32(5) + -2176);
            { var _m = (long)ctx->GetS32(2) * (long)ctx->GetS32(17); ctx->LO = (ulong)(int)_m; ctx->HI = (ulong)(int)(_m >> 32); ctx->SetS32(3, (int)(uint)_m); }
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(16));
            ctx->SetU64(31, 2901008);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            sub_0034B488(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12, ctx->GetU32(0));
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2901024);
            // Offset 92 records the result of sub_0034B488, and offset 12 is cleared just before
            // it.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 92, ctx->GetU32(2));
            sub_002704A8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 100, ctx->GetU32(20));
        }
        else
        {
            ctx->SetS32(2, -1158021120);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // The two halves are combined into one word, which is stored at offset 16 and read
            // back on the fallback path below.
            ctx->SetU64(2, ctx->GetU64(2) | 49883UL);
            ctx->SetU64(31, 2901052);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16, ctx->GetU32(2));
            // This call and sub_003DE4A8 at the end of the branch both receive the frame base in
            // register 4.
            sub_003DE498(ctx, ram);
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2901068);
            ctx->SetS32(5, ctx->GetS32(5) + -344);
            sub_003D1FB8(ctx, ram);
            // The first word of the frame is passed to sub_00412B08, and its result is stored at
            // offset 92.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(31, 2901080);
            ctx->SetS32(5, 1);
            sub_00412B08(ctx, ram);
            ctx->SetS32(3, 5832704);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(16, ctx->GetS32(3) + -30144);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 92, ctx->GetU32(2));
            ctx->SetU64(31, 2901104);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00412A50(ctx, ram);
            // A zero result from sub_00412A50 leads to a lookup through sub_004128A0 using the
            // value at offset 16, and offset 12 records that result. A non-zero result sets
            // offsets 100 and 104 to 1 instead.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 100, ctx->GetU32(20));
                ctx->SetS32(4, 5308416);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 104, ctx->GetU32(0));
                ctx->SetS32(4, ctx->GetS32(4) + -21344);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 92, ctx->GetU32(0));
                ctx->SetU64(31, 2901172);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16));
                sub_004128A0(ctx, ram);
                var _cond_c = ctx->GetU64(2) != ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12, ctx->GetU32(2));
                // A non-zero lookup result calls sub_002704D8 and then sub_002C4850 on the record;
                // otherwise sub_002704A8 is called with 0.
                if (_cond_c)
                {
                    ctx->SetU64(31, 2901188);
                    sub_002704D8(ctx, ram);
                    ctx->SetU64(31, 2901196);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_002C4850(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                }
                else
                {
                    ctx->SetU64(31, 2901212);
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_002704A8(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                }
            }
            else
            {
                ctx->SetU64(31, 2901120);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                sub_002704A8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 100, ctx->GetU32(20));
                // Register 16 still holds 5832704 − 30144 from before the calls, because callees
                // preserve it.
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 104, ctx->GetU32(20));
                ctx->SetU64(31, 2901140);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                sub_00411420(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            }
            ctx->SetU64(31, 2901224);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003DE4A8(ctx, ram);
        }
        // Points again at 5328176 and reads offset 1060 afresh rather than reusing the earlier
        // value, so any change made by the branch's calls is seen.
        ctx->SetS32(2, ctx->GetS32(22) + 19760);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1060));
        var _cond_d = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, 372899840);
        // When the word is zero, three sub_004128A0 lookups fill offsets 24, 28 and 32. Offset 44
        // gets the same composed value passed to the first and third lookups, and offset 52 gets
        // the one passed to the second.
        if (_cond_d) { ctx->SetS32(4, 5832704); ctx->SetS32(4, ctx->GetS32(4) + -16576); ctx->SetU64(31, 2901256); ctx->SetU64(5, ctx->GetU64(5) | 39267UL); sub_004128A0(ctx, ram); ctx->SetS32(4, 5767168); ctx->SetS32(5, -714014720); ctx->SetS32(4, ctx->GetS32(4) + 21856); ctx->SetU64(5, ctx->GetU64(5) | 37446UL); ctx->SetU64(31, 2901280); Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 24, ctx->GetU32(2)); sub_004128A0(ctx, ram); ctx->SetS32(4, 5767168); ctx->SetS32(5, 372899840); ctx->SetS32(4, ctx->GetS32(4) + 32008); Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 28, ctx->GetU32(2)); ctx->SetU64(31, 2901304); ctx->SetU64(5, ctx->GetU64(5) | 39267UL); sub_004128A0(ctx, ram); ctx->SetS32(3, 372899840); ctx->SetS32(4, -714014720); ctx->SetU64(3, ctx->GetU64(3) | 39267UL); ctx->SetU64(4, ctx->GetU64(4) | 37446UL); Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 32, ctx->GetU32(2)); Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 44, ctx->GetU32(3)); Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 52, ctx->GetU32(4)); }
        ctx->SetU64(31, 2901340);
        sub_003BD250(ctx, ram);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // The result of sub_003BD250 is passed with 1936, 16 and two zeros. The result of
        // sub_003BFC60 is then passed to sub_0047C480 with 0 and the same size, 1936.
        ctx->SetS32(5, 1936);
        ctx->SetU64(31, 2901364);
        ctx->SetS32(6, 16);
        sub_003BFC60(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2901384);
        ctx->SetS32(6, 1936);
        sub_0047C480(ctx, ram);
        ctx->SetU64(31, 2901392);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00308038(ctx, ram);
        var _cond_e = ctx->GetU64(2) != ctx->GetU64(0);
        // The result of sub_00308038 is stored at offset 0 whether or not it is zero; a zero there
        // skips the follow-up calls.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
        // Float register 12 is set to a constant for sub_00345618. It is then reloaded from offset
        // 36 of the address held in the object's first word before sub_00308B58 is called.
        if (_cond_e) { ctx->SetU64(31, 2901408); ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); sub_003456A8(ctx, ram); ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))); ctx->SetS32(5, 1); ctx->SetU64(31, 2901424); ctx->SetS32(4, ctx->GetS32(4) + 512); sub_004030D0(ctx, ram); ctx->SetS32(1, 1110704128); ctx->SetFpuBits(12, ctx->GetU32(1)); ctx->SetU64(31, 2901440); ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))); sub_00345618(ctx, ram); ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))); ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); ctx->SetU64(31, 2901456); ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36)); sub_00308B58(ctx, ram); ctx->SetU64(31, 2901464); ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))); sub_003093E8(ctx, ram); }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12));
        var _cond_f = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 2 is set to the record pointer as the return value. It is set again after
        // sub_002C4850 because that call may overwrite it.
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        if (_cond_f) { ctx->SetU64(31, 2901484); ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); sub_002C4850(ctx, ram); ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0)); }
        // Restores the saved registers from the same offsets used at entry, then releases the
        // 144-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        // Receives the caller's register 31 value that was restored from the frame.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
