/*
 * Two routines translated from MIPS machine code work on a shared CpuContext and emulated RAM.
 * Each reads its arguments from r4 and r5 and leaves its result in r2. sub_00334348 stores the
 * results of two sub_00245F08 calls in stack slots at sp+0 and sp+4 and gets a value from each
 * through table-dispatched calls. If its 16-bit index argument is below the larger value, it
 * returns a word fetched through an indexed call; otherwise it returns 0. sub_00334530 searches an
 * array with a 32-byte stride for an element whose +24 word matches a key, and returns that
 * element's address. Both start with RuntimeDispatcher.CheckEntry and end with
 * RuntimeDispatcher.OnReturn on r31.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>Recompiled from 00334348</summary>
    public static void sub_00334348(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the function leaves at once, before the 112-byte frame is
        // pushed or any register is saved, so nothing needs undoing.
        if (RuntimeDispatcher.CheckEntry(0x00334348, ctx, ram)) return;
        // 00334348: addiu r29, r29, FFFFFF90
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // 0033434C: sll r5, r5, 16
        ctx->SetS32(5, ctx->GetS32(5) << 16);
        // 00334350: sq r16, 0060(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)96, ctx->GetVec(16));
        // 00334354: sq r18, 0040(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetVec(18));
        // 00334358: addu r16, r4, r0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 0033435C: sq r17, 0050(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)80, ctx->GetVec(17));
        // 00334360: addu r4, r0, r0
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        // 00334364: sq r19, 0030(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetVec(19));
        // 00334368: sra r18, r5, 16
        ctx->SetS32(18, ctx->GetS32(5) >> 16);
        // 0033436C: sq r20, 0020(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(20));
        // 00334370: addu r19, r0, r0
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        // 00334374: sd r31, 0010(r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetU64(31));
        // 00334378: addi r20, r0, 00000001
        ctx->SetS32(20, 1);
        // 0033437C: sw r0, 0000(r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)0, ctx->GetU32(0));
        // 00334380: jal $00245F30
        ctx->SetU64(31, 3359624);
        // 00334384: addu r17, r20, r0
        ctx->SetU64(17, ctx->GetU64(20) + ctx->GetU64(0));
        // The delay-slot instruction (r17 = 1) runs before the call, as MIPS executes it before
        // the jump. r31 holds 3359624 = 0x334388, the address after the delay slot, which is where
        // the callee returns.
        sub_00245F30(ctx, ram);
        // 00334388: jal $00245F08
        ctx->SetU64(31, 3359632);
        // 0033438C: sw r0, 0000(r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)0, ctx->GetU32(0));
        // Slot sp+0 is zeroed before this call because that store sits in the jal delay slot. The
        // call's r2 result is written into the same slot just afterwards.
        sub_00245F08(ctx, ram);
        // 00334390: lw r4, 0390(r16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)912));
        // 00334394: addiu r6, r0, 00000087
        ctx->SetS32(6, 135);
        // 00334398: sw r2, 0000(r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)0, ctx->GetU32(2));
        // 0033439C: lw r3, 0000(r2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)0));
        // 003343A0: lw r7, 00ec(r4)
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)236));
        // 003343A4: lh r4, 0010(r3)
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)16));
        // 003343A8: lw r8, 0014(r3)
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)20));
        // 003343AC: lw r5, 0004(r7)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + (uint)4));
        // 003343B0: jalr r8
        uint _t0 = ctx->GetU32(8);
        // The jalr target is captured in _t0 before the delay slot runs. The delay slot then sets
        // r4 to the returned object plus the signed halfword read from its table at +16, and that
        // sum is passed as r4.
        ctx->SetU64(31, 3359672);
        // 003343B4: addu r4, r2, r4
        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_t0, ctx, ram);
        // 003343B8: sw r0, 0004(r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)4, ctx->GetU32(0));
        // 003343BC: nor r2, r0, r2
        ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(2)));
        // 003343C0: beql r2, r0, $003343C8
        if (ctx->GetU64(2) == 0)                 // 003343C4
            {
            // This is a branch-likely, so the delay slot runs only when the branch is taken. nor
            // makes r2 zero only when the call returned all ones (-1). In that case r17 is
            // cleared, and slot 0 is skipped at the later query.
            ctx->SetU64(17, ctx->GetU64(0));
            }
        // 003343C8: lui r4, FFFF0000
        ctx->SetS32(4, -65536);
        // 003343CC: lw r5, 0390(r16)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)912));
        // 003343D0: ori r4, r4, 0000FFFF
        ctx->SetU64(4, ctx->GetU64(4) | 65535);
        // r4 now holds -1: lui gives 0xFFFFFFFFFFFF0000 after sign extension, and ori fills the
        // low 16 bits. The test below is true unless the word at +8 of the +236 object is
        // 0xFFFFFFFF.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)236));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)8));
        if (ctx->GetU64(3) != ctx->GetU64(4))
        {
            // This block does for slot sp+4 and flag r19 what the earlier code did for slot sp+0
            // and r17. The differences are that the indirect call gets r5 from +8 of the +236
            // object instead of +4, and r19 starts at 1 here instead of 0.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 3359724);
            ctx->SetU64(19, ctx->GetU64(20) + ctx->GetU64(0));
            sub_00245F30(ctx, ram);
            ctx->SetU64(31, 3359732);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)4, ctx->GetU32(0));
            sub_00245F08(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)912));
            ctx->SetS32(6, 135);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)4, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)0));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)236));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)16));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)20));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + (uint)8));
            uint _t1 = ctx->GetU32(8);
            ctx->SetU64(31, 3359772);
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_t1, ctx, ram);
            ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(2)));
            if (ctx->GetU64(2) == 0)
            {
                ctx->SetU64(19, ctx->GetU64(0));
            }
        }
        // r16 is reused as the running result and starts at 0, so a slot whose flag is clear adds
        // nothing.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        if (ctx->GetU64(17) != ctx->GetU64(0))
        {
            // The dispatch pattern is: table pointer at object+0, signed halfword at table+48
            // added to the object address as r4, and the target address at table+52.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)0));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)48));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)52));
            uint _t2 = ctx->GetU32(2);
            ctx->SetU64(31, 3359812);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_t2, ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));
        if (ctx->GetU64(19) != ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)0));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)48));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)52));
            uint _t3 = ctx->GetU32(2);
            ctx->SetU64(31, 3359844);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_t3, ctx, ram);
            // Only when the slot 4 value is strictly greater is the same call repeated, with its
            // result taken into r16. For example, slot 0 giving 3 and slot 4 giving 5 leaves r16 =
            // 5.
            ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)0));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)48));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)52));
                uint _t4 = ctx->GetU32(2);
                ctx->SetU64(31, 3359876);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_t4, ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            }
        }
        // r18 is the sign-extended low 16 bits of the original r5. For example, 0x00018000 becomes
        // -32768 after the shift pair at the top.
        ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(16) ? 1 : 0));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)0));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // When the index is not below r16, sub_00245F30 is called with r4 = slot 4 and then
            // with r4 = slot 0. Each slot is zeroed, and the function returns 0.
            ctx->SetU64(31, 3359900);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));
            sub_00245F30(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)0));
            ctx->SetU64(31, 3359912);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)4, ctx->GetU32(0));
            sub_00245F30(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)0, ctx->GetU32(0));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // The entry at table+32/+36 of the slot 0 object is called with r5 = the index. A zero
            // result switches r6 to the slot 4 object, which is then queried the same way.
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)0));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)32));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)36));
            uint _t5 = ctx->GetU32(2);
            ctx->SetU64(31, 3359948);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_t5, ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));
            }
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)0));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)32));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)36));
            uint _t6 = ctx->GetU32(2);
            ctx->SetU64(31, 3359984);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_t6, ctx, ram);
            // The result is the word at the address returned, held in r16 because r2 is
            // overwritten by the two sub_00245F30 calls that follow.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)0));
            ctx->SetU64(31, 3359996);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));
            sub_00245F30(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)0));
            ctx->SetU64(31, 3360008);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)4, ctx->GetU32(0));
            sub_00245F30(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)0, ctx->GetU32(0));
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        }
        // Callee-saved r16 to r20 are restored as full 128-bit values, and r31 as 64 bits, before
        // the 112-byte frame is popped.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)16));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Recompiled from 00334530</summary>
    public static void sub_00334530(CpuContext* ctx, byte* ram)
    {
        // As in sub_00334348, a handled entry returns at once. This routine uses no stack frame.
        if (RuntimeDispatcher.CheckEntry(0x00334530, ctx, ram)) return;
        // 00334530: lw r2, 0390(r4)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)912));
        // 00334534: lw r3, 00e8(r2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)232));
        // 00334538: lw r2, 00c0(r3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)192));
        // 0033453C: beq r2, r0, $00334570
        // 00334540: addu r11, r5, r0
        ctx->SetU64(11, ctx->GetU64(5) + ctx->GetU64(0));
        // The header pointer comes from +192 of the object at +232 of the object at +912 of r4. A
        // null header gives a count of 0 in r9.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)0));
            // A null data pointer also gives count 0. Otherwise the count is the word just before
            // the data: 4294967292 wraps to -4 in 32-bit address arithmetic.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)4294967292));
            }
            ctx->SetU64(9, ctx->GetU64(2) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // r10 keeps the +912 object because the loop follows the +232 and +192 chain again on
        // every pass.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)912));
        ctx->SetS32(5, -1);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)232));
        ctx->SetU64(10, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)192));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)0));
        // The +24 word of element 0 is compared with -1. If it is -1, the search is skipped and
        // the key in r7 is used directly as an index, subject to the range check below.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)24));
        ctx->SetU64(7, ctx->GetU64(11) + ctx->GetU64(0));
        if (ctx->GetU64(4) != ctx->GetU64(5))
        {
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            // Element 0 is tested before the loop, so the loop starts at i = 1. r8 marks whether a
            // match was found.
            if (ctx->GetS64(9) > 0)
            {
                ctx->SetS32(6, ctx->GetS32(6) + 1);
                if (ctx->GetU64(4) == ctx->GetU64(7))
                {
                    ctx->SetS32(8, 1);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    while (true)
                    {
                        ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(9) ? 1 : 0));
                        // The shift by 5 gives a 32-byte stride, so i = 2 reads the element at
                        // data+64.
                        ctx->SetS32(5, (int)ctx->GetU32(6) << 5);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            break;
                        }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + (uint)232));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)192));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)0));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)24));
                        if (ctx->GetU64(3) == ctx->GetU64(11))
                        {
                            ctx->SetU64(7, ctx->GetU64(6) + ctx->GetU64(0));
                            ctx->SetS32(8, 1);
                            break;
                        }
                        ctx->SetS32(6, ctx->GetS32(6) + 1);
                    }
                }
            }
            // When no element matches, or the count is not positive, the index falls back to 0.
            if (ctx->GetU64(8) == 0)
            {
                ctx->SetU64(7, ctx->GetU64(0));
            }
        }
        // The index is forced into [0, count), and anything outside becomes 0. For example,
        // key-as-index 5 with count 3 gives index 0, and index 2 with count 3 stays 2.
        if (ctx->GetS64(7) < 0)
        {
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(2, (ulong)(ctx->GetS64(7) < ctx->GetS64(9) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            }
        }
        // r2 is returned as data plus index * 32. With fields [5, 9, 7] and key 7, the loop stops
        // at i = 2 and returns data+64.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + (uint)232));
        ctx->SetS32(4, (int)ctx->GetU32(7) << 5);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)192));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)0));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
