/*
 * Three lookup routines share one opening sequence. Each makes an indirect call through a table
 * reached from the word at +12 of the object in register 4, then reports a status through
 * sub_001DFA00: -49 when that call returns zero, 0 otherwise. Each then returns zero at once if
 * sub_001DF9F8 returns nonzero. Otherwise each looks for an 88-byte record in lists reached from
 * the object's word at +312. sub_001F66F8 matches records against a stack buffer, sub_001F6878
 * picks one by a 1-based index, and sub_001F69D8 scans for a record whose word at +12 equals its
 * second argument. The first two pass the record to sub_001F77D8, report that result and return
 * the record's word at +12; sub_001F69D8 returns the high byte of the record's halfword at +8, and
 * a failed lookup reports a negative status and returns zero.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 holds the object and register 5 a value passed to sub_001F53F8 and later to
    /// sub_001F77D8. Register 6 is the source for a stack buffer, and register 7 is an optional
    /// word stored into the found entry at +20. Returns in register 2 the chosen record's word at
    /// +12, or zero.
    /// </summary>
    public static void sub_001F66F8(CpuContext* ctx, byte* ram)
    {
        // The check uses this routine's own address (2057976 is 0x1F66F8); when it reports true,
        // the whole body, including frame setup, is skipped.
        if (RuntimeDispatcher.CheckEntry(2057976u, ctx, ram)) return;
        // Opens a 192-byte frame. Registers 16 to 21 are saved as 128-bit values and register 31
        // as 64 bits, and the epilogue reads them back from the same offsets, so both places must
        // change together.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(18));
        // Arguments are moved into saved registers because the calls below reuse registers 4 to 7:
        // 16 keeps the third argument, 18 the object, 19 the fourth and 21 the second.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(21));
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(17));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(31));
        // The object's word at +12 points to a table. That table's signed halfword at +96 is added
        // to the object to form the first argument, and its word at +100 is the call target.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100));
        uint tmp_1 = ctx->GetU32(2);
        // Before each call, register 31 is loaded with an address inside this routine's own range.
        ctx->SetU64(31, 2058044);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(tmp_1, ctx, ram);
        // Register 4 is reset to the unadjusted object for both status reports.
        bool cond_2 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        if (!cond_2)
        {
            ctx->SetU64(31, 2058060);
            ctx->SetS32(5, -49);
            sub_001DFA00(ctx, ram);
        }
        else
        {
            ctx->SetU64(31, 2058076);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001DFA00(ctx, ram);
        }
        ctx->SetU64(31, 2058084);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_001DF9F8(ctx, ram);
        // A nonzero sub_001DF9F8 result skips the lookup and returns with register 2 cleared.
        bool cond_3 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!cond_3)
        {
            ctx->SetU64(31, 2058100);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // The lookup is attempted only when sub_00262BB0 returns nonzero for the third
            // argument; a zero result falls through to the -99 report below.
            sub_00262BB0(ctx, ram);
            bool cond_4 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            if (!cond_4)
            {
                // While bit 3 of register 29 is clear, OR-ing 8 equals adding 8. The frame-base
                // buffer is prepared by sub_00262B80 with 64, then by sub_00262DC0 from the third
                // argument with -1.
                ctx->SetU64(5, ctx->GetU64(29) | 8u);
                ctx->SetU64(31, 2058120);
                ctx->SetS32(6, 64);
                sub_00262B80(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2058136);
                ctx->SetS32(6, -1);
                sub_00262DC0(ctx, ram);
                // sub_001F53F8 receives the list head at object+312, the second argument and 0. A
                // result equal to the head's word at +4 means no entry and leaves register 16 at
                // zero.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 312));
                ctx->SetU64(20, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 2058160);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_001F53F8(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                bool cond_5 = ctx->GetU64(17) == ctx->GetU64(2);
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                if (!cond_5)
                {
                    if (!(ctx->GetU64(19) == ctx->GetU64(0)))
                    {
                        // A zero fourth argument leaves the entry's word at +20 untouched.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20, ctx->GetU32(19));
                    }
                    // The entry's words at +0 and +4 bound its 88-byte records; when they are
                    // equal, the range is empty and nothing is selected.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                    if (ctx->GetU64(16) == ctx->GetU64(2))
                    {
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    else
                    {
                        // Each pass hands record+16 and the stack buffer to sub_00262ED8. A record
                        // is taken only when that call returns zero and the high byte test below
                        // also gives zero; control then leaves with register 16 still pointing at
                        // the record.
                        ctx->SetS32(4, ctx->GetS32(16) + 16);
                        bool cond_6;
                        do
                        {
                            ctx->SetU64(31, 2058216);
                            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                            sub_00262ED8(ctx, ram);
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                // The end bound is re-read because register 2 has just held the
                                // call's result.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                            }
                            else
                            {
                                // The signed halfword is shifted right by 8. For example, 0x00FF
                                // gives 0 and selects the record, while 0x0100 gives 1 and the
                                // scan continues.
                                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 8));
                                ctx->SetS32(2, ctx->GetS32(2) >> 8);
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    goto L0;
                                }
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                            }
                            // Steps by the 88-byte record size; register 4 is set after the step,
                            // so the next comparison uses the new record's +16.
                            ctx->SetS32(16, ctx->GetS32(16) + 88);
                            cond_6 = !(ctx->GetU64(16) == ctx->GetU64(2));
                            ctx->SetS32(4, ctx->GetS32(16) + 16);
                        } while (cond_6);
                        // Reaching the end without a match clears register 16, so the check after
                        // L0 treats the search as failed.
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                }
                L0:;
                bool cond_7 = !(ctx->GetU64(16) == ctx->GetU64(0));
                // Register 6 gets the fourth argument here because sub_001F77D8 at L1 takes it as
                // its third argument.
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                if (cond_7) goto L1;
            }
            // Reached when there is no match or sub_00262BB0 returned zero: reports -99 and
            // returns zero.
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 2058280);
            ctx->SetS32(5, -99);
            sub_001DFA00(ctx, ram);
            // The constant-true test acts as an unconditional jump past the success path.
            int cond_8 = 1;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (cond_8 != 0) goto L2;
            L1:;
            // sub_001F77D8 receives the object, the record, the fourth argument and the second
            // argument; its result is reported through sub_001DFA00.
            ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 2058304);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001F77D8(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 2058316);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_001DFA00(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
        }
        L2:;
        // Restores registers 16 to 21 and 31 from their entry offsets, pops the frame and passes
        // the restored register 31 to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes the same arguments as sub_001F66F8, except that register 6 is a 1-based record index
    /// of which only the low 16 bits count. Returns the record's word at +12, or zero.
    /// </summary>
    public static void sub_001F6878(CpuContext* ctx, byte* ram)
    {
        // Entry check with this routine's own address (2058360 is 0x1F6878).
        if (RuntimeDispatcher.CheckEntry(2058360u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // Shifting left 16 here and arithmetically right 16 below sign-extends the low halfword:
        // 0x00010005 becomes 5, while 0x8001 becomes -32767, which selects nothing.
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        ctx->SetS32(18, ctx->GetS32(6) >> 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Same table call, -49/0 status report and early zero return on a nonzero sub_001DF9F8
        // result as in sub_001F66F8.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100));
        uint tmp_1 = ctx->GetU32(2);
        ctx->SetU64(31, 2058428);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(tmp_1, ctx, ram);
        bool cond_2 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        if (!cond_2)
        {
            ctx->SetU64(31, 2058444);
            ctx->SetS32(5, -49);
            sub_001DFA00(ctx, ram);
        }
        else
        {
            ctx->SetU64(31, 2058460);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001DFA00(ctx, ram);
        }
        ctx->SetU64(31, 2058468);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_001DF9F8(ctx, ram);
        bool cond_3 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!cond_3)
        {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 312));
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2058496);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // sub_001F53F8 gets the list head at object+312, the second argument and 0; a result
            // equal to the head's word at +4 leaves register 16 at zero.
            sub_001F53F8(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            if (ctx->GetU64(4) == ctx->GetU64(2))
            {
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                if (!(ctx->GetU64(19) == ctx->GetU64(0)))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20, ctx->GetU32(19));
                }
                // An index of zero or below is rejected without reading the record range.
                bool cond_4 = ctx->GetS64(18) <= 0;
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                if (!cond_4)
                {
                    // The span end (+4) minus begin (+0) is multiplied by the constant built in
                    // register 3. The low 32 bits, shifted arithmetically right by 3, are compared
                    // signed with the index, and a record is chosen only when that value is not
                    // less than the index. LO and HI receive the two halves of the product.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    ctx->SetS32(3, -1171390464);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                    ctx->SetU64(3, ctx->GetU64(3) | 35747);
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(6));
                    long mul_val = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                    ctx->LO = (ulong)(int)mul_val;
                    ctx->HI = (ulong)(int)(mul_val >> 32);
                    ctx->SetS32(2, (int)mul_val); ctx->SetS32(2, ctx->GetS32(2) >> 3);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(18) ? 1 : 0));
                    bool cond_5 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, 88);
                    if (!cond_5)
                    {
                        // The record address is begin + index*88 - 88, so the index counts from 1:
                        // index 3 with begin 0x1000 gives 0x1000 + 176 = 0x10B0.
                        long mul_val_1 = (long)ctx->GetS32(18) * (long)ctx->GetS32(2);
                        ctx->LO = (ulong)(int)mul_val_1;
                        ctx->HI = (ulong)(int)(mul_val_1 >> 32);
                        ctx->SetS32(3, (int)mul_val_1);
                        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(6));
                        ctx->SetS32(16, ctx->GetS32(2) + -88);
                    }
                }
            }
            bool cond_6 = !(ctx->GetU64(16) == ctx->GetU64(0));
            // Register 6 carries the fourth argument into sub_001F77D8 as its third argument.
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            if (!cond_6)
            {
                // With no record chosen, the table call is repeated. A zero result reports -49 and
                // any other result reports -98; either way the routine returns zero.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100));
                uint tmp_2 = ctx->GetU32(2);
                ctx->SetU64(31, 2058608);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(tmp_2, ctx, ram);
                bool cond_7 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                if (!cond_7)
                {
                    ctx->SetU64(31, 2058624);
                    ctx->SetS32(5, -49);
                    sub_001DFA00(ctx, ram);
                    int cond_8 = 1;
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (cond_8 != 0) goto L0;
                }
                ctx->SetU64(31, 2058640);
                ctx->SetS32(5, -98);
                sub_001DFA00(ctx, ram);
                int cond_9 = 1;
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (cond_9 != 0) goto L0;
            }
            // Success path as in sub_001F66F8: sub_001F77D8's result is reported and the record's
            // word at +12 is returned.
            ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2058664);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001F77D8(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 2058676);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001DFA00(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
        }
        L0:;
        // Restores registers 16 to 20 and 31 from the 96-byte frame; the return address is at
        // offset 0 here.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Register 4 holds the object and register 5 a value to find. Returns the chosen record's
    /// halfword at +8 shifted arithmetically right by 8, or zero.
    /// </summary>
    public static void sub_001F69D8(CpuContext* ctx, byte* ram)
    {
        // Entry check with this routine's own address (2058712 is 0x1F69D8).
        if (RuntimeDispatcher.CheckEntry(2058712u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // Same table call and -49/0 status report as the routines above.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100));
        uint tmp_1 = ctx->GetU32(2);
        ctx->SetU64(31, 2058756);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(tmp_1, ctx, ram);
        bool cond_2 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (!cond_2)
        {
            ctx->SetU64(31, 2058772);
            ctx->SetS32(5, -49);
            sub_001DFA00(ctx, ram);
        }
        else
        {
            ctx->SetU64(31, 2058788);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001DFA00(ctx, ram);
        }
        ctx->SetU64(31, 2058796);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001DF9F8(ctx, ram);
        // A nonzero sub_001DF9F8 result returns zero through L4; register 16 is reloaded just
        // before that jump because L4 skips its restore.
        bool cond_3 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (cond_3) goto L1;
        int cond_4 = 1;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        if (cond_4 != 0) goto L4;
        // Reached only on a match: stores the group's word at +16 at the frame base and carries
        // the matching record in register 3 to L2.
        L0:;
        int cond_5 = 1;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
        if (cond_5 != 0) goto L2;
        L1:;
        // The object's word at +312 points to a begin/end pair of 24-byte groups. Each group holds
        // begin/end words at +0/+4 for its 88-byte records and a word at +16.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 312));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        bool cond_6 = !(ctx->GetU64(4) == ctx->GetU64(3));
        ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
        if (cond_6)
        {
            ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            // A group whose record begin equals its end is skipped by adding 24. The loop stops
            // when the group pointer reaches the end saved in register 6.
            while (true)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    ctx->SetS32(4, ctx->GetS32(4) + 24);
                }
                else
                {
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
                    // Compares each record's word at +12 with register 17, stepping 88 bytes until
                    // register 5. For example, with records at 0x2000 and 0x2058 and a match in
                    // the second, register 3 leaves pointing at 0x2058.
                    while (true)
                    {
                        if (ctx->GetU64(2) == ctx->GetU64(17))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16));
                            goto L0;
                        }
                        ctx->SetS32(3, ctx->GetS32(3) + 88);
                        if (ctx->GetU64(3) == ctx->GetU64(5))
                        {
                            break;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
                    }
                    ctx->SetS32(4, ctx->GetS32(4) + 24);
                }
                if (ctx->GetU64(4) == ctx->GetU64(6))
                {
                    break;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            }
        }
        // If no group holds a match, the frame-base word is zeroed and register 3 cleared, so L2
        // takes the failure branch.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(0));
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        L2:;
        // A found record's halfword 0xFE00 loads as -512 and returns -2. Without a record, -98 is
        // reported and zero is returned.
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8));
        }
        else
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2058936);
            ctx->SetS32(5, -98);
            sub_001DFA00(ctx, ram);
            int cond_7 = 1;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (cond_7 != 0) goto L3;
        }
        ctx->SetS32(2, ctx->GetS32(2) >> 8);
        L3:;
        // L3 restores register 16, and L4 restores registers 17 and 31 before the 64-byte frame is
        // popped.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        L4:;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
