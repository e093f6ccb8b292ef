/*
 * Runs one guest routine against the emulated register file in ctx and guest memory in ram, using
 * the guest calling convention. Arguments arrive in registers 4 to 10. Registers 16 to 22 and 31
 * are saved on a 128-byte guest stack frame and restored before RuntimeDispatcher.OnReturn. The
 * low 16 bits of register 5 pick a slot below 48. The routine fills that slot's byte and word
 * entries, passes the slot to two helpers, then appends up to seven halfwords to a buffer whose
 * running count is a word in guest memory. Calls to sub_0046B210 and sub_0046B248 bracket both
 * exits, and register 2 returns 0 on success or -1 for an out-of-range slot.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00465050(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, the whole body is skipped, so
        // no frame is built and no register changes here.
        if (RuntimeDispatcher.CheckEntry(0x00465050u, ctx, ram)) return;
        // Reserves 128 bytes: seven 16-byte slots at offsets 16 to 112 for the 128-bit saved
        // registers and 8 bytes at offset 0 for the return address; the restore at L6 reads the
        // same offsets, so both must change together.
        ctx->SetS32(29, (int)ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 112u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 96u), ctx->GetVec(17));
        // Arguments are copied into callee-saved registers 16 to 22 (adding register 0, which
        // reads as zero) so they survive the calls below; the copies are interleaved with the
        // saves, and each save must stay ahead of the copy that overwrites its register.
        ctx->SetU64(16, (ulong)(ctx->GetU64(5)) + (ulong)(ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 80u), ctx->GetVec(18));
        ctx->SetU64(17, (ulong)(ctx->GetU64(10)) + (ulong)(ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 64u), ctx->GetVec(19));
        ctx->SetU64(18, (ulong)(ctx->GetU64(9)) + (ulong)(ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 48u), ctx->GetVec(20));
        ctx->SetU64(19, (ulong)(ctx->GetU64(4)) + (ulong)(ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 32u), ctx->GetVec(21));
        ctx->SetU64(20, (ulong)(ctx->GetU64(6)) + (ulong)(ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 16u), ctx->GetVec(22));
        ctx->SetU64(21, (ulong)(ctx->GetU64(7)) + (ulong)(ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29)) + 0u), ctx->GetU64(31));
        // Before each helper call, register 31 gets the guest address just past the call, as a
        // jump-and-link would, so a helper returning through the dispatcher resumes at the right
        // point.
        ctx->SetU64(31, (ulong)4608148u);
        ctx->SetU64(22, (ulong)(ctx->GetU64(8)) + (ulong)(ctx->GetU64(0)));
        sub_0046B210(ctx, ram);
        ctx->SetS32(2, -65536);
        // Splits the register-5 argument: bits 16 and up go to register 5 as the second argument
        // of sub_0046AD38, and the low 16 bits stay in register 16 as the slot index; for
        // 0x00020005 register 5 gets 0x00020000 and the index is 5.
        ctx->SetU64(5, (ctx->GetU64(16)) & (ctx->GetU64(2)));
        ctx->SetU64(16, (ctx->GetU64(16)) & (ulong)(long)65535);
        // Unsigned compare sets 1 for index 47 and lower, which continues; 48 or more sets 0 and
        // takes the failure branch.
        ctx->SetU64(2, (ctx->GetU64(16)) < (ulong)(long)48 ? 1u : 0);
        ctx->SetS32(3, 4849664);
        // Out-of-range slot: the closing helper still runs and -1 is returned without touching any
        // table.
        if ((ctx->GetU64(2)) == (ulong)(long)0)
        {
            ctx->SetU64(31, (ulong)4608180u);
            sub_0046B248(ctx, ram);
            ctx->SetS32(2, -1);
            goto L6;
        }
        ctx->SetS32(4, 4849664);
        ctx->SetS32(3, (int)ctx->GetS32(3) + 17224);
        // Register 6 addresses the slot's 32-bit entry (index times 4 past one table) and register
        // 4 its byte entry (index past another); index 5 lands 20 and 5 bytes past the respective
        // bases.
        ctx->SetS32(6, (int)ctx->GetU32(16) << (int)((int)(ushort)(2)));
        ctx->SetS32(6, (int)ctx->GetS32(6) + (int)ctx->GetS32(3));
        ctx->SetS32(4, (int)ctx->GetS32(4) + 18088);
        ctx->SetS32(3, 3);
        ctx->SetS32(4, (int)ctx->GetS32(16) + (int)ctx->GetS32(4));
        // Register 18 becomes the register-9 argument plus the register-10 argument shifted left
        // 8; only its low 16 bits are used, at L5. With 2 and 3 it becomes 0x302.
        ctx->SetS32(2, (int)ctx->GetU32(17) << (int)((int)(ushort)(8)));
        // The byte entry is set to 3 and the word entry to the full register-4 argument kept in
        // register 19.
        Ps2Memory.Write8(ctx, ram, (uint)((ctx->GetU32(4)) + 0u), (byte)ctx->GetU32(3));
        ctx->SetS32(18, (int)ctx->GetS32(18) + (int)ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(6)) + 0u), ctx->GetU32(19));
        ctx->SetU64(4, (ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)4608244u);
        // Register 17 is reused as the fixed base 0x4A0000 for the globals at offsets 18072, 18776
        // and 18780; the register-10 argument it held has already been consumed.
        ctx->SetS32(17, 4849664);
        sub_0046AD38(ctx, ram);
        // Shifting left then arithmetic-right by 16 sign-extends the low halves of the register-6
        // and register-7 arguments, so 0x0001FFFF becomes -1, before they go to sub_0046AD58 along
        // with the slot index.
        ctx->SetS32(5, (int)ctx->GetU32(20) << (int)((int)(ushort)(16)));
        ctx->SetS32(6, (int)ctx->GetU32(21) << (int)((int)(ushort)(16)));
        ctx->SetS32(5, (int)ctx->GetS32(5) >> (int)((int)(ushort)(16)));
        ctx->SetS32(6, (int)ctx->GetS32(6) >> (int)((int)(ushort)(16)));
        ctx->SetU64(31, (ulong)4608268u);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0)));
        sub_0046AD58(ctx, ram);
        // A word of -1 at offset 18780 resets both it and the halfword count at 18776 to zero; any
        // other value leaves the count as is and makes three sub_00484B68 calls instead, the
        // second receiving that word as its second argument.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17)) + 18780u)));
        ctx->SetS32(2, -1);
        ctx->SetS32(4, 5242880);
        if (!((ctx->GetU64(3)) == (ctx->GetU64(2))))
        {
            ctx->SetU64(31, (ulong)4608292u);
            ctx->SetS32(4, (int)ctx->GetS32(4) + 26664);
            sub_00484B68(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17)) + 18780u)));
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, (ulong)4608308u);
            ctx->SetS32(4, (int)ctx->GetS32(4) + 26704);
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, (ulong)4608320u);
            ctx->SetS32(4, (int)ctx->GetS32(4) + 26744);
            sub_00484B68(ctx, ram);
            ctx->SetS32(2, 4849664);
            goto L0;
        }
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17)) + 18780u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2)) + 18776u), ctx->GetU32(0));
        ctx->SetS32(2, 4849664);
        // Both paths arrive with 0x4A0000 in register 2, which becomes the base in register 17 for
        // every later flag read.
        L0: ;
        ctx->SetS32(4, 1);
        // Every append first rereads the signed halfword at offset 18072; when it equals 1 nothing
        // is stored, two sub_00484B68 calls are made instead and the count is unchanged.
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(2)) + 18072u)));
        ctx->SetU64(17, (ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0)));
        if ((ctx->GetU64(3)) == (ctx->GetU64(4)))
        {
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, (ulong)4608372u);
            ctx->SetS32(4, (int)ctx->GetS32(4) + 27152);
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, (ulong)4608384u);
            ctx->SetS32(4, (int)ctx->GetS32(4) + 27104);
            sub_00484B68(ctx, ram);
            ctx->SetS32(2, (int)ctx->GetU32(16) << (int)((int)(ushort)(16)));
            goto L1;
        }
        ctx->SetS32(7, 4849664);
        ctx->SetS32(5, 5963776);
        // Appends two halfwords, the upper then the lower half of the register-4 argument, at
        // buffer base (0x5B0000 minus 26048) plus count times 2 and the next slot, then stores
        // count plus 2; with count 4 they land 8 and 10 bytes in and the count becomes 6.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(7)) + 18776u)));
        ctx->SetS32(5, (int)ctx->GetS32(5) + -26048);
        ctx->SetS32(6, (int)ctx->GetU32(19) >>> (int)((int)(ushort)(16)));
        ctx->SetS32(3, (int)ctx->GetU32(2) << (int)((int)(ushort)(1)));
        ctx->SetS32(2, (int)ctx->GetS32(2) + 1);
        ctx->SetS32(3, (int)ctx->GetS32(3) + (int)ctx->GetS32(5));
        ctx->SetS32(4, (int)ctx->GetU32(2) << (int)((int)(ushort)(1)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(3)) + 0u), (ushort)ctx->GetU32(6));
        ctx->SetS32(4, (int)ctx->GetS32(4) + (int)ctx->GetS32(5));
        ctx->SetS32(2, (int)ctx->GetS32(2) + 1);
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(4)) + 0u), (ushort)ctx->GetU32(19));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(7)) + 18776u), ctx->GetU32(2));
        ctx->SetS32(2, (int)ctx->GetU32(16) << (int)((int)(ushort)(16)));
        L1: ;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(17)) + 18072u)));
        ctx->SetS32(3, 1);
        // Register 2 holds the index shifted left 16 on either path; the arithmetic shift back
        // restores it unchanged because it is below 48.
        ctx->SetS32(6, (int)ctx->GetS32(2) >> (int)((int)(ushort)(16)));
        if ((ctx->GetU64(4)) == (ctx->GetU64(3)))
        {
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, (ulong)4608480u);
            ctx->SetS32(4, (int)ctx->GetS32(4) + 27080);
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, (ulong)4608492u);
            ctx->SetS32(4, (int)ctx->GetS32(4) + 27104);
            sub_00484B68(ctx, ram);
            ctx->SetS32(2, 5963776);
            goto L2;
        }
        ctx->SetS32(5, 4849664);
        ctx->SetS32(3, 5963776);
        // Single-halfword append: store at base plus count times 2, then write back count plus 1;
        // the same pattern repeats for the remaining four values.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5)) + 18776u)));
        ctx->SetS32(3, (int)ctx->GetS32(3) + -26048);
        ctx->SetS32(2, (int)ctx->GetU32(4) << (int)((int)(ushort)(1)));
        ctx->SetS32(2, (int)ctx->GetS32(2) + (int)ctx->GetS32(3));
        ctx->SetS32(4, (int)ctx->GetS32(4) + 1);
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(2)) + 0u), (ushort)ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(5)) + 18776u), ctx->GetU32(4));
        ctx->SetS32(2, 5963776);
        L2: ;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(17)) + 18072u)));
        ctx->SetS32(3, 1);
        // Adding 4294948328 to the 32-bit base wraps, so this reads the signed halfword 18968
        // bytes below 0x5B0000; the next block reads the one 18964 bytes below.
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(2)) + 4294948328u)));
        if ((ctx->GetU64(4)) == (ctx->GetU64(3)))
        {
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, (ulong)4608568u);
            ctx->SetS32(4, (int)ctx->GetS32(4) + 27080);
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, (ulong)4608580u);
            ctx->SetS32(4, (int)ctx->GetS32(4) + 27104);
            sub_00484B68(ctx, ram);
            ctx->SetS32(2, 5963776);
            goto L3;
        }
        ctx->SetS32(5, 4849664);
        ctx->SetS32(3, 5963776);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5)) + 18776u)));
        ctx->SetS32(3, (int)ctx->GetS32(3) + -26048);
        ctx->SetS32(2, (int)ctx->GetU32(4) << (int)((int)(ushort)(1)));
        ctx->SetS32(2, (int)ctx->GetS32(2) + (int)ctx->GetS32(3));
        ctx->SetS32(4, (int)ctx->GetS32(4) + 1);
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(2)) + 0u), (ushort)ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(5)) + 18776u), ctx->GetU32(4));
        ctx->SetS32(2, 5963776);
        L3: ;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(17)) + 18072u)));
        ctx->SetS32(3, 1);
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(2)) + 4294948332u)));
        if ((ctx->GetU64(4)) == (ctx->GetU64(3)))
        {
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, (ulong)4608656u);
            ctx->SetS32(4, (int)ctx->GetS32(4) + 27080);
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, (ulong)4608668u);
            ctx->SetS32(4, (int)ctx->GetS32(4) + 27104);
            sub_00484B68(ctx, ram);
            // Prepares the sign-extended low half of the register-8 argument for the next append.
            ctx->SetS32(2, (int)ctx->GetU32(22) << (int)((int)(ushort)(16)));
            goto L4;
        }
        ctx->SetS32(5, 4849664);
        ctx->SetS32(3, 5963776);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5)) + 18776u)));
        ctx->SetS32(3, (int)ctx->GetS32(3) + -26048);
        ctx->SetS32(2, (int)ctx->GetU32(4) << (int)((int)(ushort)(1)));
        ctx->SetS32(2, (int)ctx->GetS32(2) + (int)ctx->GetS32(3));
        ctx->SetS32(4, (int)ctx->GetS32(4) + 1);
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(2)) + 0u), (ushort)ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(5)) + 18776u), ctx->GetU32(4));
        ctx->SetS32(2, (int)ctx->GetU32(22) << (int)((int)(ushort)(16)));
        L4: ;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(17)) + 18072u)));
        ctx->SetS32(3, 1);
        ctx->SetS32(8, (int)ctx->GetS32(2) >> (int)((int)(ushort)(16)));
        if ((ctx->GetU64(4)) == (ctx->GetU64(3)))
        {
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, (ulong)4608744u);
            ctx->SetS32(4, (int)ctx->GetS32(4) + 27080);
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, (ulong)4608756u);
            ctx->SetS32(4, (int)ctx->GetS32(4) + 27104);
            sub_00484B68(ctx, ram);
            // Prepares the sign-extended low half of register 18, computed near the start, as the
            // last value.
            ctx->SetS32(2, (int)ctx->GetU32(18) << (int)((int)(ushort)(16)));
            goto L5;
        }
        ctx->SetS32(5, 4849664);
        ctx->SetS32(3, 5963776);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5)) + 18776u)));
        ctx->SetS32(3, (int)ctx->GetS32(3) + -26048);
        ctx->SetS32(2, (int)ctx->GetU32(4) << (int)((int)(ushort)(1)));
        ctx->SetS32(2, (int)ctx->GetS32(2) + (int)ctx->GetS32(3));
        ctx->SetS32(4, (int)ctx->GetS32(4) + 1);
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(2)) + 0u), (ushort)ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(5)) + 18776u), ctx->GetU32(4));
        ctx->SetS32(2, (int)ctx->GetU32(18) << (int)((int)(ushort)(16)));
        L5: ;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(17)) + 18072u)));
        ctx->SetS32(3, 1);
        ctx->SetS32(9, (int)ctx->GetS32(2) >> (int)((int)(ushort)(16)));
        if ((ctx->GetU64(4)) == (ctx->GetU64(3)))
        {
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, (ulong)4608832u);
            ctx->SetS32(4, (int)ctx->GetS32(4) + 27080);
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, (ulong)4608844u);
            ctx->SetS32(4, (int)ctx->GetS32(4) + 27104);
            sub_00484B68(ctx, ram);
        }
        else
        {
            ctx->SetS32(5, 4849664);
            ctx->SetS32(3, 5963776);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5)) + 18776u)));
            ctx->SetS32(3, (int)ctx->GetS32(3) + -26048);
            ctx->SetS32(2, (int)ctx->GetU32(4) << (int)((int)(ushort)(1)));
            ctx->SetS32(2, (int)ctx->GetS32(2) + (int)ctx->GetS32(3));
            ctx->SetS32(4, (int)ctx->GetS32(4) + 1);
            Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(2)) + 0u), (ushort)ctx->GetU32(9));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(5)) + 18776u), ctx->GetU32(4));
        }
        // After the appends, sub_004648D8 runs, then sub_0046B248 closes the bracket opened by
        // sub_0046B210, and register 2 is cleared to report success.
        ctx->SetU64(31, (ulong)4608896u);
        sub_004648D8(ctx, ram);
        ctx->SetU64(31, (ulong)4608904u);
        sub_0046B248(ctx, ram);
        ctx->SetU64(2, (ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0)));
        L6: ;
        // Restores saved registers from the offsets used at entry, pops the frame, and returns
        // through the dispatcher with the restored return address on both the success and the -1
        // path.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 112u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 96u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 80u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 64u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 48u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 32u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29)) + 0u)));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    }
}
