/*
 * Two routines work on a shared CPU context and a flat RAM buffer, through numbered registers and
 * byte offsets from a base pointer passed in register 4. sub_0041FAB8 takes a key in register 5
 * and a mode in register 6, and does nothing when they match what it cached at base+524 and
 * base+528. Otherwise it fills a stack scratch block, either from two helper calls or from a fixed
 * table chosen by the mode, writes two 160-byte records at base from that block, and may pass the
 * block on to two more helpers. sub_0041FDD0 walks one or two of those 160-byte records, updates a
 * flag word and two fields in each, and sets bits in the word at base+512. Both start with a
 * dispatcher entry check and finish by reporting the return address held in register 31.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{

    // r[recomp.test.basic] r[recomp.test.control-flow] r[recomp.test.pointers] r[recomp.test.multifunction] r[recomp.func.stack-frame]
    // r[recomp.meta.cop0-maybe] r[recomp.meta.vi-write-maybe] r[recomp.meta.event-writes]
    public static unsafe void sub_0041FAB8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the dispatcher has already handled this address, so the
        // frame setup and the whole body are skipped.
        if (RuntimeDispatcher.CheckEntry(0x0041FAB8u, ctx, ram)) return;
        // This reserves a 128-byte frame. Registers 16-19 are saved at sp+64..112 and register 31
        // at sp+48. sp+0..36 is scratch that is filled below and read back when the records are
        // written. Every path that reaches L8 must undo this with the matching +128.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        // Register 16 keeps the key and register 17 keeps the base pointer for the whole call.
        // Register 0 reads as zero, so adding it is a plain copy.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        // The test on the key is taken before the store of register 31, so that store runs on both
        // paths. The __delay_cond variables below follow the same pattern.
        var __delay_cond = ctx->GetU64(16) != ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        var __setcc_tmp = 0;
        // With a zero key, base+524 and base+528 act as a cache. A stored key is cleared. If no
        // key was stored and the mode equals base+528, nothing has changed and the call returns
        // early. Otherwise the mode is recorded at base+528 and work continues at L0.
        if (!__delay_cond)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 524u));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 524u, ctx->GetU32(0));
        }
        else
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 528u));
        if (ctx->GetU64(2) == ctx->GetU64(6))
        {
        // Early exits restore register 16 here because L8 restores only registers 17-19 and 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        goto L8;
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 524u, ctx->GetU32(0));
        }
        // __setcc_tmp is set to 1 just before its test, so the goto always runs, but only after
        // the store between them.
        __setcc_tmp = 1;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 528u, ctx->GetU32(6));
        if (__setcc_tmp != 0) goto L0;
        }
        // With a nonzero key, calling again with the same key returns at once. For example, key
        // 0x100 twice in a row makes the second call exit here. A different key is stored at
        // base+524.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 524u));
        if (ctx->GetU64(2) == ctx->GetU64(16))
        {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        goto L8;
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 524u, ctx->GetU32(16));
        L0:
        var __delay_cond2 = ctx->GetU64(16) != ctx->GetU64(0);
        // Register 4 gets the key before the test so that the first helper receives it as its
        // argument.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (__delay_cond2)
        {
        // The first helper gets pointers to six scratch words, sp+0 to sp+20. ORing with 4, 8 or
        // 12 equals adding them only while the low four bits of sp are clear.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(29) | 4ul);
        ctx->SetU64(7, ctx->GetU64(29) | 8ul);
        ctx->SetU64(8, ctx->GetU64(29) | 12ul);
        ctx->SetS32(9, ctx->GetS32(29) + 16);
        // Register 31 is loaded with the address of the next step before each call. Its own value
        // was saved at sp+48 and comes back at L8.
        ctx->SetU64(31, 0x0041FB34ul);
        ctx->SetS32(10, ctx->GetS32(29) + 20);
        sub_00436F48(ctx, ram);
        // The second helper fills sp+24..36, again with the key in register 4. [sp+4] is then
        // loaded into register 2 and control jumps to L7, skipping the table path.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(29) + 24);
        ctx->SetS32(6, ctx->GetS32(29) + 28);
        ctx->SetS32(7, ctx->GetS32(29) + 32);
        ctx->SetU64(31, 0x0041FB4Cul);
        ctx->SetS32(8, ctx->GetS32(29) + 36);
        sub_00436FD8(ctx, ram);
        __setcc_tmp = 1;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        if (__setcc_tmp != 0) goto L7;
        }
        // On the zero-key path, register 7 is a fixed table base (5832704+20432), also kept in
        // register 14 for L4. Registers 8-13 point to sp+8, sp+12, sp, sp+4, sp+16 and sp+20, so
        // every branch below fills the same slots.
        ctx->SetS32(2, 5832704);
        ctx->SetU64(10, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(14, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(7, ctx->GetS32(2) + 20432);
        ctx->SetS32(11, ctx->GetS32(29) + 4);
        ctx->SetS32(8, ctx->GetS32(29) + 8);
        ctx->SetS32(9, ctx->GetS32(29) + 12);
        ctx->SetS32(12, ctx->GetS32(29) + 16);
        // The compare is unsigned, so modes 0-6 index a jump table at 5242880+11024, four bytes
        // per entry. Any other mode, including a negative one, falls into L1. For example, mode 2
        // reads the entry at +8.
        ctx->SetU64(2, ctx->GetU64(6) < 7 ? (ulong)1 : (ulong)0);
        var __delay_cond3 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(13, ctx->GetS32(29) + 20);
        if (__delay_cond3)
        {
        ctx->SetS32(2, 5242880);
        ctx->SetS32(3, (int)ctx->GetU32(6) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + 11024);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        // An entry equal to one of the three labels continues locally. Any other address goes to
        // the dispatcher, and this function returns at once without the L8 restore.
        var __switch_target = ctx->GetU32(4);
        switch (__switch_target)
        {
        case 0x0041FB9C:
        goto L1;
        case 0x0041FBC0:
        goto L2;
        case 0x0041FBEC:
        goto L3;
        default:
        break;
        }
        RuntimeDispatcher.JumpIndirect(__switch_target, ctx, ram);
        return;
        }
        // L1 copies four table words: +864 to sp+8, +896 to sp+12, +24 to sp and +28 to sp+4.
        L1:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 864u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 896u));
        // r[recomp.meta.event-writes]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24u));
        // r[recomp.meta.event-writes]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28u));
        // r[recomp.meta.event-writes]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(10), ctx->GetU32(4));
        __setcc_tmp = 1;
        // r[recomp.meta.event-writes]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(11), ctx->GetU32(2));
        if (__setcc_tmp != 0) goto L4;
        // L2 follows the pointer at table+904 and takes the word at its offset 64, divided
        // unsigned by 32 (4096 gives 128), into sp+8. It also stores table+892 in sp+12, the
        // constant 640 in sp and table+924 in sp+4.
        L2:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 904u));
        ctx->SetS32(6, 640);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 892u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 64u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 924u));
        // r[recomp.division-exact.unsigned]
        ctx->SetS32(2, (int)((uint)ctx->GetU32(2) / 32));
        // r[recomp.meta.event-writes]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(2));
        // r[recomp.meta.event-writes]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(4));
        // r[recomp.meta.event-writes]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(10), ctx->GetU32(6));
        __setcc_tmp = 1;
        // r[recomp.meta.event-writes]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(11), ctx->GetU32(5));
        if (__setcc_tmp != 0) goto L4;
        // L3 stores table+868 in sp+8, and table+24 and +28 in sp and sp+4 as L1 does. sp+12 is
        // set just below.
        L3:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 868u));
        ctx->SetS32(4, 49);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 900u));
        // r[recomp.meta.event-writes]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(2));
        // Register 2 is set to 10 after the condition is taken. It becomes 1 only when table+900
        // equals 49, so sp+12 is 1 or 10.
        var __delay_cond4 = ctx->GetU64(3) != ctx->GetU64(4);
        ctx->SetS32(2, 10);
        if (!__delay_cond4)
        {
        ctx->SetS32(2, 1);
        }
        // r[recomp.meta.event-writes]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28u));
        // r[recomp.meta.event-writes]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(10), ctx->GetU32(2));
        // r[recomp.meta.event-writes]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(11), ctx->GetU32(3));
        // All table branches meet here. sp+16 and sp+20 take table+868 and +900, register 18 is
        // the same table base again, and register 19 points to sp+28 for the call in L5.
        L4:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 868u));
        ctx->SetS32(18, ctx->GetS32(14) + 20432);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 900u));
        ctx->SetS32(19, ctx->GetS32(29) + 28);
        // r[recomp.meta.event-writes]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(12), ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
        var __delay_cond5 = ctx->GetU64(3) != ctx->GetU64(0);
        // r[recomp.meta.event-writes]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(13), ctx->GetU32(4));
        // L5 runs only when table+12 and table+836 are both nonzero. Register 16 becomes 1 as soon
        // as +12 is nonzero and later serves as the flag written in L5. On the other path, sp+24,
        // +28 and +32 are cleared, and sp+36 gets a fixed float bit pattern.
        if (__delay_cond5)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 836u));
        var __delay_cond6 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(16, 1);
        if (__delay_cond6)
        {
        goto L5;
        }
        }
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // r[recomp.meta.event-writes]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(0));
        // r[recomp.meta.event-writes]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(0));
        // r[recomp.meta.event-writes]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(0));
        __setcc_tmp = 1;
        // r[recomp.meta.event-writes]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0));
        if (__setcc_tmp != 0) goto L6;
        // L5 clears table+836, so this branch is not taken again until that word is nonzero. It
        // sets the flags at sp+24 and sp+32 to 1 and has sub_003DF4A8 fill sp+28 from table+128.
        // It then overwrites the fourth byte of sp+28 with the byte at table+140.
        L5:
        // r[recomp.meta.event-writes]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 836u, ctx->GetU32(0));
        // r[recomp.meta.event-writes]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(16));
        ctx->SetS32(4, ctx->GetS32(18) + 128);
        ctx->SetU64(31, 0x0041FC78ul);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        sub_003DF4A8(ctx, ram);
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 140u));
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 3u, (byte)ctx->GetU32(2));
        // r[recomp.meta.event-writes]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(16));
        // r[recomp.meta.event-writes]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(0));
        // L6 reloads sp+4 into register 2 so that both the table path and the helper path reach L7
        // with the same value.
        L6:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        // L7 centres both sizes in 2048. Register 4 = ((2048 - [sp]/2) << 4) + 8 and register 11 =
        // ((2048 - [sp+4]/2) << 4) + 8. For [sp]=640 and [sp+4]=448 these give 27656 and 29192.
        // The halving is an arithmetic shift, so negative values round down.
        L7:
        ctx->SetS32(4, 2048);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(14, 1);
        // r[recomp.division-exact.signed-pow2]
        ctx->SetS32(2, ctx->GetS32(2) >> 1);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
        // r[recomp.division-exact.signed-pow2]
        ctx->SetS32(7, ctx->GetS32(5) >> 1);
        ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(2));
        ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(7));
        ctx->SetZ32(8, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        ctx->SetS32(5, (int)ctx->GetU32(5) << 10);
        ctx->SetZ32(9, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 4u));
        // The packed word is ([sp+12] << 24) | ([sp] << 10) | [sp+8], with no masking, so fields
        // overlap when [sp] ≥ 16384 or [sp+8] ≥ 1024. For example, 1, 640 and 128 give 0x010A0080.
        ctx->SetS32(3, (int)ctx->GetU32(3) << 24);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(5));
        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(4, (int)ctx->GetU32(4) << 4);
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(7));
        ctx->SetS32(2, ctx->GetS32(2) << 4);
        // The word for record offset 256 is ([sp+20] << 24) | [sp+16].
        ctx->SetS32(6, (int)ctx->GetU32(6) << 24);
        // The low halves of [sp] and [sp+4] are kept at base+518 and base+520. The same values
        // minus one go to record offsets 178 and 182.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 518u, (ushort)ctx->GetU32(8));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 520u, (ushort)ctx->GetU32(9));
        ctx->SetS32(13, ctx->GetS32(8) + -1);
        ctx->SetS32(12, ctx->GetS32(9) + -1);
        ctx->SetS32(4, ctx->GetS32(4) + 8);
        ctx->SetS32(11, ctx->GetS32(2) + 8);
        ctx->SetU64(6, ctx->GetU64(6) | ctx->GetU64(10));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(7, ctx->GetS32(17) + 320);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 240u, ctx->GetU32(3));
        // The loop writes two 160-byte records, at base and base+160, stopping when register 5
        // reaches base+320. Each record gets the centred values at +160/+164, halfword pairs (0,
        // size-1) at +176..182, the word at +256 and the packed word at +240. Offset 240 is
        // written before the loop for the first record and at the loop bottom for the second.
        while (true)
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 160u, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 164u, ctx->GetU32(11));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 176u, (ushort)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 178u, (ushort)ctx->GetU32(13));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 180u, (ushort)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 182u, (ushort)ctx->GetU32(12));
        var __delay_cond0 = ctx->GetU64(10) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 256u, ctx->GetU32(6));
        // The 1 is stored at +260 only when [sp+16] is zero. Otherwise that field keeps its old
        // value.
        if (!__delay_cond0)
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 260u, ctx->GetU32(14));
        }
        ctx->SetS32(5, ctx->GetS32(5) + 160);
        // The compare is signed on addresses sign-extended from 32 bits.
        ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(7) ? (ulong)1 : (ulong)0);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            break;
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 240u, ctx->GetU32(3));
        }
        // base+464 gets the 64-bit value 1 when [sp+12] is 2 or 10, and 0 otherwise. The second
        // test compares against 10 because register 2 has been reassigned by then.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
        ctx->SetS32(2, 2);
        var __delay_cond7 = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetS32(2, 10);
        if (__delay_cond7 && ctx->GetU64(3) != ctx->GetU64(2))
        {
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(17) + 464u, ctx->GetU64(0));
        }
        else
        {
        ctx->SetS32(2, 1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(17) + 464u, ctx->GetU64(2));
        }
        // The low three bits of base+512 are set on every path that reaches this point.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 512u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
        ctx->SetU64(2, ctx->GetU64(2) | 7ul);
        var __delay_cond8 = ctx->GetU64(3) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 512u, ctx->GetU32(2));
        // When both flags, sp+24 and sp+32, are zero, the two final calls are skipped. Register 16
        // is restored on both branches.
        if (!__delay_cond8)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        var __delay_cond9 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        if (!__delay_cond9)
        {
        goto L8;
        }
        }
        // sub_0041FEE8 gets the base. sub_00427AC8 then gets address 5832704+27984, the base,
        // zero, the words at sp+24..32 in registers 7-9, and sp+36 as float register 12.
        ctx->SetU64(31, 0x0041FD8Cul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0041FEE8(ctx, ram);
        ctx->SetS32(4, 5832704);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28u));
        ctx->SetS32(4, ctx->GetS32(4) + 27984);
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
        ctx->SetU64(31, 0x0041FDB0ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00427AC8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        // Registers 17-19 and 31 are restored here. Every path arriving at L8 has already restored
        // register 16.
        L8:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // r[recomp.test.basic] r[recomp.test.control-flow] r[recomp.test.pointers] r[recomp.test.multifunction] r[recomp.func.stack-frame]
    // r[recomp.meta.cop0-maybe] r[recomp.meta.vi-write-maybe] r[recomp.meta.event-writes]
    public static unsafe void sub_0041FDD0(CpuContext* ctx, byte* ram)
    {
        // No stack frame is built, so register 31 is returned unchanged at the end.
        if (RuntimeDispatcher.CheckEntry(0x0041FDD0u, ctx, ram)) return;
        // Register 6 holds the base throughout. Register 10 is the record count: 1, or 2 when bit
        // 5 (32) of base+480 is set. Register 8 is the record index, starting at 0.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(10, 1);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 480u));
        ctx->SetS32(3, 2);
        ctx->SetU64(2, ctx->GetU64(2) & 32ul);
        if (ctx->GetU64(2) != 0)
        {
        ctx->SetU64(10, ctx->GetU64(3));
        }
        // The count is never zero, so the loop always runs at least once.
        var __delay_cond = ctx->GetU64(10) != ctx->GetU64(0);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        if (__delay_cond)
        {
        // Register 12 masks off bits 3 and 4, and register 11 masks off bit 7. 68 and 100 are the
        // two values stored at record+192. Register 7 walks words from base+484 by 4, register 5
        // walks records from base by 160, and register 9 walks bytes from base+550 by 12.
        ctx->SetS32(12, -65536);
        ctx->SetS32(11, -65536);
        ctx->SetS32(1, 1123942400);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetU64(12, ctx->GetU64(12) | 65511ul);
        ctx->SetS32(13, 1);
        ctx->SetS32(15, 68);
        ctx->SetS32(14, 100);
        ctx->SetU64(11, ctx->GetU64(11) | 65407ul);
        ctx->SetS32(7, ctx->GetS32(6) + 484);
        ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetS32(9, ctx->GetS32(6) + 550);
        bool __delay_cond2;
        do
        {
        // If bit 6 of the per-record word is already set, the byte at register 9 is converted to
        // float, multiplied by the float at base+544 and stored through L1. That path skips the
        // +192 store and the write-back of bit 6. Otherwise bit 6 is set and written back.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->SetU64(2, ctx->GetU64(3) & 64ul);
        var __delay_cond0 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(3) | 64ul);
        if (__delay_cond0)
        {
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(9)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 544u));
        ctx->SetFpuBits(0, ctx->GetU32(2));
        var __cvt_tmp = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->F[0] = __cvt_tmp;
        var __fop_tmp = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->F[0] = __fop_tmp;
        var __setcc_tmp = 1;
        if (__setcc_tmp != 0) goto L1;
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(3));
        // This clears bits 3 and 4 at record+116. Register 3 then holds bit 2 of the cleared word,
        // and register 2 holds bit 3 of base+480.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 116u));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 116u, ctx->GetU32(2));
        // r[recomp.division-exact.signed-pow2]
        ctx->SetS32(3, ctx->GetS32(2) >> 2);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 480u));
        // r[recomp.division-exact.signed-pow2]
        ctx->SetS32(2, ctx->GetS32(2) >> 3);
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        var __delay_cond1 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(3) & 1ul);
        // record+192 gets 100 when bit 3 of base+480 is clear. When that bit is set, it gets 68 if
        // bit 2 of record+116 is clear, and otherwise 100 for a count of 2 or 68 for a count of 1.
        // Only the 100 case computes +196, from base+544 times float register 2.
        if (__delay_cond1)
        {
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 192u, ctx->GetU32(15));
        goto L2;
        }
        if (ctx->GetU64(10) != ctx->GetU64(13))
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 192u, ctx->GetU32(14));
        goto L0;
        }
        var __setcc_tmp = 1;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 192u, ctx->GetU32(15));
        if (__setcc_tmp != 0) goto L2;
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 192u, ctx->GetU32(14));
        L0:
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 544u));
        var __fop_tmp2 = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        ctx->F[0] = __fop_tmp2;
        // L1 converts the float to an integer and stores it at record+196.
        L1:
        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 196u, ctx->GetFpuBits(1));
        // L2 clears bit 7 of the per-record word and advances all the walking pointers. It then
        // ORs 1 << index into base+512, so record 0 sets value 1 and record 1 sets value 2. The
        // shift amount is masked to 0-31.
        L2:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->SetS32(4, (int)ctx->GetU32(13) << (int)(ctx->GetS32(8) & 31));
        ctx->SetS32(8, ctx->GetS32(8) + 1);
        ctx->SetS32(5, ctx->GetS32(5) + 160);
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(11));
        ctx->SetS32(9, ctx->GetS32(9) + 12);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
        ctx->SetU64(3, ctx->GetS64(8) < ctx->GetS64(10) ? (ulong)1 : (ulong)0);
        ctx->SetS32(7, ctx->GetS32(7) + 4);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 512u));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
        // The loop repeats while the index is below the count (signed compare).
        __delay_cond2 = ctx->GetU64(3) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 512u, ctx->GetU32(2));
        } while (__delay_cond2);
        }
        // After the loop, bit 3 (8) of base+512 is set.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 512u));
        ctx->SetU64(2, ctx->GetU64(2) | 8ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 512u, ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
