/*
 * Updates the pointer slot whose address arrives in register 5, using the record whose address
 * arrives in register 4; each record pointed to starts with a 16-bit counter. When bit 4 of the
 * source's header word is clear, the slot takes a fixed record. When bit 4 is set, the header's
 * top seven bits index a 45-entry table of guest addresses, and a switch runs the inline code for
 * each known entry or hands unknown ones to RuntimeDispatcher.JumpIndirect. Most stores raise the
 * incoming record's counter, lower the outgoing one (calling sub_003AD7F8 at zero), then write the
 * pointer. Several cases fill a stack buffer through sub_0047CF88 and pass it to sub_003B5168,
 * whose word at sp+128 becomes the new slot value.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>Function 0x003A8AC8</summary>
    public static unsafe void sub_003A8AC8(CpuContext* ctx, byte* ram)
    {
        // 3836616 is 0x003A8AC8, this routine's own guest address; when CheckEntry returns true
        // the routine returns before any frame is built, so nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(3836616u, ctx, ram)) return;
        // Reserves a 208-byte frame: sp through sp+127 is a scratch buffer handed to sub_0047CF88,
        // sp+128 is read as a pointer after sub_003B5168 returns, and sp+144 upward holds the
        // saved registers.
        ctx->SetS32(29, ctx->GetS32(29) + -208);
        // Registers 16 to 18 are saved as full 128-bit values because this routine overwrites
        // them, and the epilogue restores them from these same slots.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(17));
        // Register 16 keeps the source record address across calls; adding register 0, which is
        // always zero on this processor, is a plain copy.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(18));
        // Register 31 is saved because every call below first overwrites it with its own return
        // address.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU64(31));
        // Header word of the source record; bit 4 and the top seven bits (header >> 25) drive all
        // branching below.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // Shift, mask and xor leave register 2 as 1 when bit 4 is clear and 0 when it is set; e.g.
        // header 0x10 gives (1 & 1) ^ 1 = 0, taking the table path.
        ctx->SetS32(2, ctx->GetS32(3) >> 4);
        ctx->SetU64(2, ctx->GetU64(2) & ((ulong)(int)1));
        ctx->SetU64(2, ctx->GetU64(2) ^ ((ulong)(int)1));
        // Register 17 keeps the destination slot address; the word stored there points to a record
        // whose first halfword is a counter.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            // Lowers the counter of the record now in the slot; only the low 16 bits are tested,
            // so 1 going to 0 triggers the call below, while 0 wraps to 0xFFFF and does not.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetU64(3, ctx->GetU64(2) & ((ulong)(int)65535));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                // At zero, sub_003AD7F8 gets register 4 = the word at 5439488 - 26344 (5413144),
                // register 5 = the old record, and register 6 = its halfword at +4 plus 9; e.g. a
                // halfword of 7 passes 16.
                ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
                ctx->SetS32(2, 5439488);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                // Register 31 is set to the guest address following the call site, matching how
                // this routine's own epilogue hands register 31 to OnReturn.
                ctx->SetU64(31, 3836708ul);
                ctx->SetS32(6, ctx->GetS32(6) + 9);
                sub_003AD7F8(ctx, ram);
            }
            // The fixed record is at 4849664 - 2520 = 4847144; it is stored into the slot and only
            // then has its counter raised, the reverse of the order used in the table cases.
            ctx->SetS32(4, 4849664);
            ctx->SetS32(3, ctx->GetS32(4) + -2520);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
            // Offset 4294964776 wraps to -2520 in 32-bit arithmetic, so this reads the counter at
            // 4847144.
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 4294964776u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 4294964776u, (ushort)ctx->GetU32(2));
        }
        else
        {
            // Bit 4 set: the top seven header bits, minus one, become the table index.
            ctx->SetS32(2, (int)(ctx->GetU32(3) >> 25));
            ctx->SetS32(4, ctx->GetS32(2) + -1);
            // The compare is unsigned on the 64-bit value, so a top field of 0 gives -1, which
            // fails; only fields 1 through 45 (indices 0 through 44) read the table.
            ctx->SetU64(3, ctx->GetU64(4) < ((ulong)(int)45) ? 1ul : 0ul);
            ctx->SetS32(2, 5177344);
            // Out-of-range fields keep this target, which is the case that passes the top field
            // itself to sub_0047CF88.
            uint target = 3837676u;
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                // Entry address = 5177344 + 3632 + index * 4; e.g. field 3 gives index 2 and reads
                // the word at 5180976 + 8 = 5180984.
                ctx->SetS32(3, (int)((uint)((int)ctx->GetU32(4) << 2)));
                ctx->SetS32(2, ctx->GetS32(2) + 3632);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                target = ctx->GetU32(4);
            }
            // Cases that set callTail share one finishing sequence after the switch; the others
            // finish inside their case.
            bool callTail = false;
            // Each label is a guest address the table can hold, and its body is the code at that
            // address.
            switch (target)
            {
            // Uses the source itself when its top field is 1, otherwise the record pointed to by
            // the source's +36 word; the word at +12 of the chosen record is what gets stored.
            case 3836780u:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(3, 1);
                ctx->SetS32(2, (int)(ctx->GetU32(2) >> 25));
                ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
                if (!(ctx->GetU64(2) == ctx->GetU64(3)))
                {
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
                }
                // The incoming record's counter is raised before the old one is lowered, so if
                // both are the same record the count cannot hit zero in between.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(3, ctx->GetU64(2) & ((ulong)(int)65535));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                    ctx->SetU64(31, 3836864ul);
                    ctx->SetS32(6, ctx->GetS32(6) + 9);
                    sub_003AD7F8(ctx, ram);
                }
                // The pointer is read again from the record, since the counter steps and the
                // possible call reuse registers 2 to 6.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                break;
            // Picks a pointer word in a fixed block at 5439488 - 21480 (5418008): offset 672 when
            // the source's +12 word is nonzero, offset 208 when it is zero; both paths then run
            // the same store sequence.
            case 3836876u:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, 5439488);
                    // Register 16 is overwritten with the block base; the source record is not
                    // read again on this path.
                    ctx->SetS32(16, ctx->GetS32(2) + -21480);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 672u));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));
                    // Same decrement and release of the old slot record as in the bit-4-clear
                    // path.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    ctx->SetU64(3, ctx->GetU64(2) & ((ulong)(int)65535));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
                        ctx->SetS32(2, 5439488);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                        ctx->SetU64(31, 3836952ul);
                        ctx->SetS32(6, ctx->GetS32(6) + 9);
                        sub_003AD7F8(ctx, ram);
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 672u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                }
                else
                {
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(16, ctx->GetS32(2) + -21480);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 208u));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    ctx->SetU64(3, ctx->GetU64(2) & ((ulong)(int)65535));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
                        ctx->SetS32(2, 5439488);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                        ctx->SetU64(31, 3837028ul);
                        ctx->SetS32(6, ctx->GetS32(6) + 9);
                        sub_003AD7F8(ctx, ram);
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 208u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                }
                break;
            // Calls sub_0047CF88 with register 4 = the buffer at sp, register 5 = 5177344 + 3352
            // and register 6 = the source's +12 word, then hands the buffer to the shared finish
            // as register 5.
            case 3837040u:
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                ctx->SetS32(5, 5177344);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 3837060ul);
                ctx->SetS32(5, ctx->GetS32(5) + 3352);
                sub_0047CF88(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(29) + 128);
                callTail = true;
                break;
            // Float register 12 gets the raw bits of the source's +12 word; the result of
            // sub_003583B8 goes to sub_0047AAA8 with register 5 = 0xFFC0 << 46 =
            // 0x3FF0000000000000, and that result to sub_00357E58 with register 5 = 0.
            case 3837072u:
                ctx->SetU64(31, 3837080ul);
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                sub_003583B8(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(0) | ((ulong)(int)65472));
                ctx->SetU64(5, ctx->GetU64(5) << 46);
                ctx->SetU64(31, 3837096ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0047AAA8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 3837108ul);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00357E58(ctx, ram);
                // Nonzero: sub_003583B8 runs again on the same bits and its result goes to
                // sub_0047CF88 with 5177344 + 3360; zero: the float is converted to an integer by
                // Ps2Float.CvtWS and passed with 5177344 + 3352.
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                    ctx->SetS32(16, 5177344);
                    ctx->SetU64(31, 3837164ul);
                    ctx->SetS32(16, ctx->GetS32(16) + 3360);
                    sub_003583B8(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 3837180ul);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_0047CF88(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                    ctx->SetS32(5, 5177344);
                    ctx->SetS32(5, ctx->GetS32(5) + 3352);
                    ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                    ctx->SetS32(6, (int)ctx->GetFpuBits(1));
                    ctx->SetU64(31, 3837144ul);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_0047CF88(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                }
                // Both branches leave register 5 = sp, the filled buffer, so the shared finish
                // gets the same argument layout either way.
                ctx->SetS32(4, ctx->GetS32(29) + 128);
                callTail = true;
                break;
            // Hands the source, the slot and 5177344 + 3368 to sub_0037F7D0; no shared finish
            // runs.
            case 3837192u:
                ctx->SetS32(6, 5177344);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 3837212ul);
                ctx->SetS32(6, ctx->GetS32(6) + 3368);
                sub_0037F7D0(ctx, ram);
                break;
            // These short cases skip sub_0047CF88 and pass a constant address (5177344 plus a
            // per-case offset) straight to the shared finish as register 5.
            case 3837220u:
                ctx->SetS32(5, 5177344);
                ctx->SetS32(4, ctx->GetS32(29) + 128);
                ctx->SetS32(5, ctx->GetS32(5) + 3376);
                callTail = true;
                break;
            // Like the +12 case above, but sub_0047CF88 gets the source's +36 word and 5177344 +
            // 3384.
            case 3837236u:
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
                ctx->SetS32(5, 5177344);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 3837256ul);
                ctx->SetS32(5, ctx->GetS32(5) + 3384);
                sub_0047CF88(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(29) + 128);
                callTail = true;
                break;
            case 3837268u:
                ctx->SetS32(5, 5177344);
                ctx->SetS32(4, ctx->GetS32(29) + 128);
                ctx->SetS32(5, ctx->GetS32(5) + 3416);
                callTail = true;
                break;
            case 3837284u:
                ctx->SetS32(5, 5177344);
                ctx->SetS32(4, ctx->GetS32(29) + 128);
                ctx->SetS32(5, ctx->GetS32(5) + 3432);
                callTail = true;
                break;
            case 3837300u:
                ctx->SetS32(5, 5177344);
                ctx->SetS32(4, ctx->GetS32(29) + 128);
                ctx->SetS32(5, ctx->GetS32(5) + 3448);
                callTail = true;
                break;
            case 3837316u:
                ctx->SetS32(5, 5177344);
                ctx->SetS32(4, ctx->GetS32(29) + 128);
                ctx->SetS32(5, ctx->GetS32(5) + 3464);
                callTail = true;
                break;
            // Hands the source and slot addresses to sub_0038DA58.
            case 3837332u:
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 3837344ul);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0038DA58(ctx, ram);
                break;
            case 3837352u:
                ctx->SetS32(5, 5177344);
                ctx->SetS32(4, ctx->GetS32(29) + 128);
                ctx->SetS32(5, ctx->GetS32(5) + 3488);
                callTail = true;
                break;
            case 3837368u:
                ctx->SetS32(5, 5177344);
                ctx->SetS32(4, ctx->GetS32(29) + 128);
                ctx->SetS32(5, ctx->GetS32(5) + 3504);
                callTail = true;
                break;
            case 3837384u:
                ctx->SetS32(5, 5177344);
                ctx->SetS32(4, ctx->GetS32(29) + 128);
                ctx->SetS32(5, ctx->GetS32(5) + 3520);
                callTail = true;
                break;
            case 3837400u:
                ctx->SetS32(5, 5177344);
                ctx->SetS32(4, ctx->GetS32(29) + 128);
                ctx->SetS32(5, ctx->GetS32(5) + 3536);
                callTail = true;
                break;
            case 3837416u:
                ctx->SetS32(5, 5177344);
                ctx->SetS32(4, ctx->GetS32(29) + 128);
                ctx->SetS32(5, ctx->GetS32(5) + 3552);
                callTail = true;
                break;
            case 3837432u:
                ctx->SetS32(5, 5177344);
                ctx->SetS32(4, ctx->GetS32(29) + 128);
                ctx->SetS32(5, ctx->GetS32(5) + 3568);
                callTail = true;
                break;
            case 3837448u:
                ctx->SetS32(5, 5177344);
                ctx->SetS32(4, ctx->GetS32(29) + 128);
                ctx->SetS32(5, ctx->GetS32(5) + 3584);
                callTail = true;
                break;
            // Stores the record pointed to by the source's +36 word, using the same raise-first
            // order as the other table cases.
            case 3837584u:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(3, ctx->GetU64(2) & ((ulong)(int)65535));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                    ctx->SetU64(31, 3837644ul);
                    ctx->SetS32(6, ctx->GetS32(6) + 9);
                    sub_003AD7F8(ctx, ram);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                break;
            // Hands the source and slot addresses to sub_00367500.
            case 3837656u:
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 3837668ul);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00367500(ctx, ram);
                break;
            // Out-of-range case: sub_0047CF88 gets 5177344 + 3608 and the header's top field, then
            // sub_003B5168 and the store sequence run inline with this case's own return addresses
            // in register 31 instead of via callTail.
            case 3837676u:
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(5, 5177344);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(5) + 3608);
                ctx->SetU64(31, 3837700ul);
                ctx->SetS32(6, (int)(ctx->GetU32(6) >> 25));
                sub_0047CF88(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 3837712ul);
                ctx->SetS32(4, ctx->GetS32(29) + 128);
                sub_003B5168(ctx, ram);
                // Raises the counter of the record at sp+128, releases the old slot record, stores
                // the new one, then lowers the new counter again; the raise and the final lower
                // cancel, so the net change is zero.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(3, ctx->GetU64(2) & ((ulong)(int)65535));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                    ctx->SetU64(31, 3837772ul);
                    ctx->SetS32(6, ctx->GetS32(6) + 9);
                    sub_003AD7F8(ctx, ram);
                }
                // Register 5 is both the value stored and the record whose counter is lowered
                // next.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(5));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(3, ctx->GetU64(2) & ((ulong)(int)65535));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                    ctx->SetU64(31, 3837820ul);
                    ctx->SetS32(6, ctx->GetS32(6) + 9);
                    sub_003AD7F8(ctx, ram);
                }
                break;
            // Table entries matched by no case go to RuntimeDispatcher.JumpIndirect, and this
            // routine returns without running the restore sequence below.
            default:
                RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                return;
            }
            // Shared finish: the case has set register 4 = sp+128 and register 5 for sub_003B5168.
            if (callTail)
            {
                ctx->SetU64(31, 3837468ul);
                sub_003B5168(ctx, ram);
                // Same raise, release, store and final lower as the out-of-range case, applied to
                // the record at sp+128.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(3, ctx->GetU64(2) & ((ulong)(int)65535));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                    ctx->SetU64(31, 3837528ul);
                    ctx->SetS32(6, ctx->GetS32(6) + 9);
                    sub_003AD7F8(ctx, ram);
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(5));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(3, ctx->GetU64(2) & ((ulong)(int)65535));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                    ctx->SetU64(31, 3837576ul);
                    ctx->SetS32(6, ctx->GetS32(6) + 9);
                    sub_003AD7F8(ctx, ram);
                }
            }
        }
        // Restores registers 16 to 18 and 31 from the prologue slots and pops the 208-byte frame;
        // every path reaches here except the early CheckEntry return and the JumpIndirect default.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        // Control goes back through RuntimeDispatcher.OnReturn with the restored register 31, not
        // through a native return value.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
