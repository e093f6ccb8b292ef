using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using Ps2V128 = System.Runtime.Intrinsics.Vector128<uint>;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// PS2 0x002e88a0..0x002e8940
    /// </summary>
    public static void sub_002E88A0(CpuContext* ctx, byte* ram)
    {
        // Works on the 16-bit buffer at r4, kept in r16. First comes a call whose second argument
        // depends on whether r6 is zero. Next is a lookup whose result word, or 0 on a null
        // result, goes to sub_003DFE60. Then a call receives r5 (kept in r17) and the end of the
        // current contents, and a final pass replaces spaces. The 48-byte frame holds r31 at +0,
        // r17 at +16 and r16 at +32.
        if (RuntimeDispatcher.CheckEntry(3049632, ctx, ram))
            return;

        // 002e88a0: SUBIU r29,r29,00000030
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)-48));
        // 002e88a4: SQ r16,r29+32
        {
            // The full 128-bit registers are saved, not only the low 64 bits, so whatever the
            // caller keeps in r16 and r17 survives the calls below.
            Ps2V128 __tmp_v = ctx->GetVec(16);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), __tmp_v);
        }
        // 002e88a8: SQ r17,r29+16
        {
            Ps2V128 __tmp_v = ctx->GetVec(17);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), __tmp_v);
        }
        // 002e88ac: ADDU r16,r4,r0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 002e88b0: SD r31,r29+0
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), (ulong)(ctx->GetU64(31)));
        // 002e88b8: ADDU r17,r5,r0
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // 002e88b4: BEQ r6,r0,$002e88d0
        if (ctx->GetU64(6) != ctx->GetU64(0))
        {
            // 002e88bc: LUI r5,$0000004d
            ctx->SetS32(5, (int)(77 << 16));
            // 002e88c0: JAL $003dfca0
            ctx->SetU64(31, 3049672u);
            // 002e88c4: ADDIU r5,r5,$00002b20
            ctx->SetS32(5, (int)(ctx->GetS32(5) + (int)11040));
            // r5 = 0x004D0000 + 0x2B20 = 0x004D2B20. r4 is still the caller's first argument,
            // since copying it into r16 left r4 unchanged. As on the original processor, the
            // instruction after JAL runs before the call, so it is emitted ahead of it.
            sub_003DFCA0(ctx, ram);
            // 002e88c8: BEQ r0,r0,$002e88e4
            // 002e88cc: LUI r4,$00000051
            ctx->SetS32(4, (int)(81 << 16));
        }
        else
        {
            // 002e88d0: LUI r5,$0000004d
            ctx->SetS32(5, (int)(77 << 16));
            // 002e88d4: ADDU r4,r16,r0
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // 002e88d8: JAL $003dfca0
            ctx->SetU64(31, 3049696u);
            // 002e88dc: ADDIU r5,r5,$fffff898
            ctx->SetS32(5, (int)(ctx->GetS32(5) + (int)-1896));
            // Here r5 = 0x004D0000 - 1896 = 0x004CF898 and r4 is reloaded from r16, so both paths
            // call the same routine with the same first argument.
            sub_003DFCA0(ctx, ram);
            // 002e88e0: LUI r4,$00000051
            ctx->SetS32(4, (int)(81 << 16));
        }
        // 002e88e4: LUI r5,$0000004d
        ctx->SetS32(5, (int)(77 << 16));
        // 002e88e8: ADDIU r5,r5,$00002cc0
        ctx->SetS32(5, (int)(ctx->GetS32(5) + (int)11456));
        // 002e88ec: JAL $0034a8f8
        ctx->SetU64(31, 3049716u);
        // 002e88f0: ADDIU r4,r4,$00004d30
        ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)19760));
        // The arguments are r4 = 0x00510000 + 0x4D30 = 0x00514D30 and r5 = 0x004D2CC0. r5 is
        // cleared before the null test, so a null result passes 0 instead of reading address 0.
        sub_0034A8F8(ctx, ram);
        // 002e88f8: ADDU r5,r0,r0
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // 002e88f4: BEQ r2,r0,$002e8900
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // 002e88fc: LW r5,r2+0
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0)));
        }
        // 002e8900: JAL $003dfe60
        ctx->SetU64(31, 3049736u);
        // 002e8904: ADDU r4,r16,r0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DFE60(ctx, ram);
        // 002e8908: JAL $003dfc40
        ctx->SetU64(31, 3049744u);
        // 002e890c: ADDU r4,r16,r0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // The count in r2 is doubled into a byte offset because the buffer holds 16-bit units: a
        // count of 5 puts r5 at r16 + 10.
        sub_003DFC40(ctx, ram);
        // 002e8910: SLL r2,r2,1
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 1));
        // 002e8914: ADDU r4,r17,r0
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // 002e8918: ADDU r5,r16,r2
        ctx->SetS32(5, (int)(ctx->GetS32(16) + ctx->GetS32(2)));
        // 002e891c: JAL $00279c98
        ctx->SetU64(31, 3049764u);
        // 002e8920: ADDIU r6,r0,$00000001
        ctx->SetS32(6, (int)(0 + 1));
        // The third argument is fixed at 1, and r4 is the caller's second argument kept in r17.
        sub_00279C98(ctx, ram);
        // 002e8924: JAL $002e8940
        ctx->SetU64(31, 3049772u);
        // 002e8928: ADDU r4,r16,r0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // Space replacement runs last, so it sees the buffer after every earlier call, over the
        // length it measures itself.
        sub_002E8940(ctx, ram);
        // 002e892c: LQ r16,r29+32
        {
            // Registers come back from the same offsets they were saved to. The stack pointer is
            // raised only afterwards, in the JR delay slot.
            Ps2V128 __tmp_v = Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32));
            ctx->SetVec(16, __tmp_v);
        }
        // 002e8930: LQ r17,r29+16
        {
            Ps2V128 __tmp_v = Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16));
            ctx->SetVec(17, __tmp_v);
        }
        // 002e8934: LD r31,r29+0
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        // 002e8938: JR r31
        // 002e893c: ADDIU r29,r29,$00000030
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)48));
        // Resumes at r31 as reloaded from the frame, so that reload must come before this line.
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// PS2 0x002e8940..0x002e8998
    /// </summary>
    public static void sub_002E8940(CpuContext* ctx, byte* ram)
    {
        // Replaces every 16-bit unit equal to 0x20 (space) with 0x5F (underscore), over the count
        // sub_003DFC40 returns for the buffer at r4. A count of zero or below leaves the buffer
        // untouched.
        if (RuntimeDispatcher.CheckEntry(3049792, ctx, ram))
            return;

        // 002e8940: SUBIU r29,r29,00000020
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)-32));
        // 002e8944: SQ r16,r29+16
        {
            Ps2V128 __tmp_v = ctx->GetVec(16);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), __tmp_v);
        }
        // 002e8948: SD r31,r29+0
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), (ulong)(ctx->GetU64(31)));
        // 002e894c: JAL $003dfc40
        ctx->SetU64(31, 3049812u);
        // 002e8950: ADDU r16,r4,r0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        // 002e8954: BLEZ r2,$002e8988
        if (ctx->GetS64(2) <= 0L)
        {
            // 002e8958: NOP
            // 002e8988: LQ r16,r29+16
            {
                // Both branches restore r16 because this LQ is the shared target of the early exit
                // and the loop's fall-through.
                Ps2V128 __tmp_v = Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16));
                ctx->SetVec(16, __tmp_v);
            }
        }
        else
        {
            // 002e895c: ADDU r4,r16,r0
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // 002e8960: ADDU r3,r2,r0
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            // 002e8964: ADDIU r6,r0,$00000020
            ctx->SetS32(6, (int)(0 + 32));
            // 002e8968: ORI r5,r0,$0000005f
            ctx->SetS32(5, (int)(0 | 95));
            // The BLEZ guard above is what makes this do-while loop sound. With a count of zero,
            // the 32-bit decrement would wrap to -1 and the loop would walk about 2^32 halfwords.
            // Each pass reads one 16-bit unit and rewrites it to 0x5F only when it equals exactly
            // 0x20. r4 advances by 2 on every pass, the last one included, because that add sits
            // in the branch delay slot.
            do
            {
                // 002e896c: LHU r2,r4+0
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(4) + 0)));
                // 002e8970: BNE r2,r6,$002e897c
                // 002e8974: NOP
                if (ctx->GetU64(2) == ctx->GetU64(6))
                {
                    // 002e8978: SH r5,r4+0
                    Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(4) + 0), (ushort)ctx->GetU32(5));
                }
                // 002e897c: ADDIU r3,r3,$ffffffff
                ctx->SetS32(3, (int)(ctx->GetS32(3) + (int)-1));
                // 002e8980: BNE r3,r0,$002e896c
                // 002e8984: ADDIU r4,r4,$00000002
                ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)2));
            } while (ctx->GetU64(3) != ctx->GetU64(0));
            // 002e8988: LQ r16,r29+16
            {
                Ps2V128 __tmp_v = Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16));
                ctx->SetVec(16, __tmp_v);
            }
        }
        // 002e898c: LD r31,r29+0
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        // 002e8990: JR r31
        // 002e8994: ADDIU r29,r29,$00000020
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)32));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// PS2 0x002e8998..0x002e8a18
    /// </summary>
    public static void sub_002E8998(CpuContext* ctx, byte* ram)
    {
        // Returns 0 when either argument is zero or sub_001D9E48 finds nothing. Otherwise the word
        // reached through sub_001D9EA0 decides the outcome. A nonzero word is passed with the
        // buffer to sub_003DFCA0 and 1 is returned. A zero word or null pointer stores a 0
        // halfword at the start of the buffer and returns 0.
        if (RuntimeDispatcher.CheckEntry(3049880, ctx, ram))
            return;

        // 002e8998: SUBIU r29,r29,00000030
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)-48));
        // 002e899c: ADDU r2,r4,r0
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        // 002e89a0: SQ r16,r29+32
        {
            Ps2V128 __tmp_v = ctx->GetVec(16);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), __tmp_v);
        }
        // 002e89a4: SQ r17,r29+16
        {
            Ps2V128 __tmp_v = ctx->GetVec(17);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), __tmp_v);
        }
        // 002e89a8: ADDU r16,r5,r0
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // 002e89ac: BEQ r16,r0,$002e89cc
        // 002e89b0: SD r31,r29+0
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), (ulong)(ctx->GetU64(31)));
        // 002e89b4: BEQ r2,r0,$002e89cc
        // 002e89b8: NOP
        if (ctx->GetU64(16) != ctx->GetU64(0) && ctx->GetU64(2) != ctx->GetU64(0))
        {
            // 002e89bc: JAL $001d9e48
            ctx->SetU64(31, 3049924u);
            // 002e89c0: ADDU r4,r2,r0
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // r4 is set from the result in the BNE delay slot, so it already holds the lookup
            // result on the path that passes it to sub_001D9EA0.
            sub_001D9E48(ctx, ram);
            // 002e89c8: ADDU r4,r2,r0
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // 002e89c4: BNE r2,r0,$002e89d4
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // 002e89d4: JAL $001d9ea0
                ctx->SetU64(31, 3049948u);
                // 002e89d8: ADDU r17,r0,r0
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                // r17 is cleared in the JAL delay slot, before the call, so it stays 0 when BNEL
                // is not taken. BNEL's delay-slot load runs only on a non-null result.
                sub_001D9EA0(ctx, ram);
                // 002e89dc: BNEL r2,r0,$002e89e4
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // 002e89e0: LW r17,r2+0
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0)));
                }
                // 002e89e8: ADDU r4,r16,r0
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // 002e89e4: BEQ r17,r0,$002e89fc
                if (ctx->GetU64(17) != ctx->GetU64(0))
                {
                    // 002e89ec: JAL $003dfca0
                    ctx->SetU64(31, 3049972u);
                    // 002e89f0: ADDU r5,r17,r0
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    // SLTU gives 1 here and 0 in the other branch, because r17 is nonzero exactly
                    // in this branch. It also overwrites whatever the callee returned.
                    sub_003DFCA0(ctx, ram);
                    // 002e89f4: BEQ r0,r0,$002e8a04
                    // 002e89f8: SLTU r2,r0,r17
                    ctx->SetU64(2, (ctx->GetU64(0) < ctx->GetU64(17)) ? 1UL : 0UL);
                }
                else
                {
                    // 002e89fc: SH r0,r16+0
                    Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(16) + 0), (ushort)ctx->GetU32(0));
                    // 002e8a00: SLTU r2,r0,r17
                    ctx->SetU64(2, (ctx->GetU64(0) < ctx->GetU64(17)) ? 1UL : 0UL);
                }
            }
            else
            {
                // 002e89cc: BEQ r0,r0,$002e8a04
                // 002e89d0: ADDU r2,r0,r0
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
        }
        else
        {
            // 002e89cc: BEQ r0,r0,$002e8a04
            // 002e89d0: ADDU r2,r0,r0
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // 002e8a04: LQ r16,r29+32
        {
            Ps2V128 __tmp_v = Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32));
            ctx->SetVec(16, __tmp_v);
        }
        // 002e8a08: LQ r17,r29+16
        {
            Ps2V128 __tmp_v = Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16));
            ctx->SetVec(17, __tmp_v);
        }
        // 002e8a0c: LD r31,r29+0
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        // 002e8a10: JR r31
        // 002e8a14: ADDIU r29,r29,$00000030
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)48));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// PS2 0x002e8a18..0x002e8a90
    /// </summary>
    public static void sub_002E8A18(CpuContext* ctx, byte* ram)
    {
        // Same shape as sub_002E8998 but looks up through sub_001D9EF8. It returns 1 whenever
        // sub_001D9E48 found a result, whether or not the buffer was filled. A zero word or null
        // pointer still empties the buffer with a 0 halfword. Zero arguments or a failed lookup
        // return 0.
        if (RuntimeDispatcher.CheckEntry(3050008, ctx, ram))
            return;

        // 002e8a18: SUBIU r29,r29,00000020
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)-32));
        // 002e8a1c: ADDU r2,r4,r0
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        // 002e8a20: SQ r16,r29+16
        {
            Ps2V128 __tmp_v = ctx->GetVec(16);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), __tmp_v);
        }
        // 002e8a24: ADDU r16,r5,r0
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // 002e8a28: BEQ r16,r0,$002e8a48
        // 002e8a2c: SD r31,r29+0
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), (ulong)(ctx->GetU64(31)));
        // 002e8a30: BEQ r2,r0,$002e8a48
        // 002e8a34: NOP
        if (ctx->GetU64(16) != ctx->GetU64(0) && ctx->GetU64(2) != ctx->GetU64(0))
        {
            // 002e8a38: JAL $001d9e48
            ctx->SetU64(31, 3050048u);
            // 002e8a3c: ADDU r4,r2,r0
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_001D9E48(ctx, ram);
            // 002e8a40: BNE r2,r0,$002e8a50
            // 002e8a44: NOP
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // 002e8a50: JAL $001d9ef8
                ctx->SetU64(31, 3050072u);
                // 002e8a54: ADDU r4,r2,r0
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                // BEQL runs its delay-slot halfword store only when r5 is zero, which is why that
                // store sits inside the branch below.
                sub_001D9EF8(ctx, ram);
                // 002e8a5c: ADDU r5,r0,r0
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                // 002e8a58: BEQ r2,r0,$002e8a64
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // 002e8a60: LW r5,r2+0
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0)));
                }
                // 002e8a64: BEQL r5,r0,$002e8a7c
                if (ctx->GetU64(5) == ctx->GetU64(0))
                {
                    // 002e8a68: SH r0,r16+0
                    Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(16) + 0), (ushort)ctx->GetU32(0));
                    // 002e8a7c: ADDIU r2,r0,$00000001
                    ctx->SetS32(2, (int)(0 + 1));
                }
                else
                {
                    // 002e8a6c: JAL $003dfca0
                    ctx->SetU64(31, 3050100u);
                    // 002e8a70: ADDU r4,r16,r0
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // The result of sub_003DFCA0 is discarded and replaced by 1.
                    sub_003DFCA0(ctx, ram);
                    // 002e8a74: BEQ r0,r0,$002e8a80
                    // 002e8a78: ADDIU r2,r0,$00000001
                    ctx->SetS32(2, (int)(0 + 1));
                }
            }
            else
            {
                // 002e8a48: BEQ r0,r0,$002e8a80
                // 002e8a4c: ADDU r2,r0,r0
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
        }
        else
        {
            // 002e8a48: BEQ r0,r0,$002e8a80
            // 002e8a4c: ADDU r2,r0,r0
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // 002e8a80: LQ r16,r29+16
        {
            Ps2V128 __tmp_v = Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16));
            ctx->SetVec(16, __tmp_v);
        }
        // 002e8a84: LD r31,r29+0
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        // 002e8a88: JR r31
        // 002e8a8c: ADDIU r29,r29,$00000020
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)32));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// PS2 0x002e8a90..0x002e8ac8
    /// </summary>
    public static void sub_002E8A90(CpuContext* ctx, byte* ram)
    {
        // Passes the caller's r4 on as the second argument and loads the first from a global word.
        // When that word is zero, the call is skipped and 0 is returned; otherwise sub_00254590's
        // r2 is returned as is. The added constant 4294944412u wraps modulo 2^32, so the address
        // is 0x00510000 - 0x5964 = 0x0050A69C.
        if (RuntimeDispatcher.CheckEntry(3050128, ctx, ram))
            return;

        // 002e8a90: LUI r2,$00000051
        ctx->SetS32(2, (int)(81 << 16));
        // 002e8a94: ADDU r5,r4,r0
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        // 002e8a98: SUBIU r29,r29,00000010
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)-16));
        // 002e8a9c: LW r4,r2-5964
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944412u)));
        // 002e8aa0: BEQ r4,r0,$002e8ab8
        // 002e8aa4: SD r31,r29+0
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), (ulong)(ctx->GetU64(31)));
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            // 002e8aa8: JAL $00254590
            ctx->SetU64(31, 3050160u);
            // 002e8aac: NOP
            sub_00254590(ctx, ram);
            // 002e8ab0: BEQ r0,r0,$002e8ac0
            // 002e8ab4: LD r31,r29+0
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        }
        else
        {
            // 002e8ab8: ADDU r2,r0,r0
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            // 002e8abc: LD r31,r29+0
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        }
        // 002e8ac0: JR r31
        // 002e8ac4: ADDIU r29,r29,$00000010
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)16));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// PS2 0x002e8ac8..0x002e8ae0
    /// </summary>
    public static void sub_002E8AC8(CpuContext* ctx, byte* ram)
    {
        // A leaf that reads the word at r4+56; a null r4 gives 0 instead of a read at address 56.
        // No frame is built because nothing is called.
        if (RuntimeDispatcher.CheckEntry(3050184, ctx, ram))
            return;

        // 002e8ac8: BEQ r4,r0,$002e8ad4
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            // 002e8acc: ADDU r2,r0,r0
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // 002e8ad0: LW r2,r4+56
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 56)));
        }
        // 002e8ad4: JR r31
        // 002e8ad8: NOP
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// PS2 0x002e8ae0..0x002e8b20
    /// </summary>
    public static void sub_002E8AE0(CpuContext* ctx, byte* ram)
    {
        // Returns the sign-extended halfword at +36 of the record whose address is the word at +56
        // of sub_001D9E48's result. A zero argument, a null lookup or a zero word at +56 each give
        // 0. A halfword of 0xFFFF comes back as -1.
        if (RuntimeDispatcher.CheckEntry(3050208, ctx, ram))
            return;

        // 002e8ae0: SUBIU r29,r29,00000010
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)-16));
        // 002e8ae4: BEQ r4,r0,$002e8b10
        // 002e8ae8: SD r31,r29+0
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), (ulong)(ctx->GetU64(31)));
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            // 002e8aec: JAL $001d9e48
            ctx->SetU64(31, 3050228u);
            // 002e8af0: NOP
            sub_001D9E48(ctx, ram);
            // 002e8af4: BEQ r2,r0,$002e8b10
            // 002e8af8: NOP
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // 002e8b10: ADDU r2,r0,r0
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                // 002e8afc: LW r2,r2+56
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 56)));
            }
            // 002e8b00: BEQ r2,r0,$002e8b10
            // 002e8b04: NOP
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // 002e8b08: BEQ r0,r0,$002e8b14
                // 002e8b0c: LH r2,r2+36
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 36)));
            }
        }
        else
        {
            // 002e8b10: ADDU r2,r0,r0
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // 002e8b14: LD r31,r29+0
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        // 002e8b18: JR r31
        // 002e8b1c: ADDIU r29,r29,$00000010
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)16));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// PS2 0x002e8b20..0x002e8b60
    /// </summary>
    public static void sub_002E8B20(CpuContext* ctx, byte* ram)
    {
        // Maps a selector to 0 or 1 through an 18-entry table of 4-byte code addresses at
        // 0x004D3E60; index 5, for example, reads 0x004D3E74. Any selector of 18 or more,
        // including negative values compared as unsigned, returns 1 without touching the table.
        if (RuntimeDispatcher.CheckEntry(3050272, ctx, ram))
            return;

        // 002e8b20: SLTIU r2,r4,$00000012
        ctx->SetU64(2, (ctx->GetU64(4) < 18) ? 1UL : 0UL);
        // 002e8b24: BEQ r2,r0,$002e8b4c
        bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
        // 002e8b28: LUI r2,$0000004d
        ctx->SetS32(2, (int)(77 << 16));
        // inRange must be captured before this point. The LUI in the branch delay slot has already
        // overwritten r2, the SLTIU result, by the time the branch would be taken.
        if (inRange)
        {
            // 002e8b2c: SLL r3,r4,2
            ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
            // 002e8b30: ADDIU r2,r2,$00003e60
            ctx->SetS32(2, (int)(ctx->GetS32(2) + (int)(short)15968));
            // 002e8b34: ADDU r3,r3,r2
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
            // 002e8b38: LW r4,r3+0
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0)));
            // 002e8b3c: JR r4
            // 002e8b40: NOP
            switch (ctx->GetU32(4))
            {
                // 3050308 is 0x002E8B44, the in-function target that returns 0.
                case 3050308:
                    // 002e8b44: JR r31
                    // 002e8b48: ADDU r2,r0,r0
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
                    return;
                // 3050316 is 0x002E8B4C, the same return-1 tail used for out-of-range selectors.
                case 3050316:
                    // 002e8b4c: JR r31
                    // 002e8b50: ADDIU r2,r0,$00000001
                    ctx->SetS32(2, (int)(0 + 1));
                    RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
                    return;
                default:
                    // A table entry naming neither known target is handed to the dispatcher as an
                    // indirect jump, and this method sets no r2 itself.
                    RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                    return;
            }
        }
        // 002e8b4c: JR r31
        // 002e8b50: ADDIU r2,r0,$00000001
        ctx->SetS32(2, (int)(0 + 1));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// PS2 0x002e8b60..0x002e8b98
    /// </summary>
    public static void sub_002E8B60(CpuContext* ctx, byte* ram)
    {
        // Both arguments are cut to their low 16 bits first. When the first equals 8, the result
        // is sub_002E8B98 of the second; otherwise it is 0. Example: (0x10008, 0x41) masks to (8,
        // 0x41) and returns 1.
        if (RuntimeDispatcher.CheckEntry(3050336, ctx, ram))
            return;

        // 002e8b60: SUBIU r29,r29,00000010
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)-16));
        // 002e8b64: ANDI r4,r4,$0000ffff
        ctx->SetS32(4, (int)(ctx->GetU32(4) & 65535u));
        // 002e8b68: SD r31,r29+0
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), (ulong)(ctx->GetU64(31)));
        // 002e8b6c: ADDIU r2,r0,$00000008
        ctx->SetS32(2, (int)(0 + 8));
        // 002e8b74: ANDI r5,r5,$0000ffff
        ctx->SetS32(5, (int)(ctx->GetU32(5) & 65535u));
        // 002e8b70: BNE r4,r2,$002e8b88
        if (ctx->GetU64(4) == ctx->GetU64(2))
        {
            // 002e8b78: JAL $002e8b98
            ctx->SetU64(31, 3050368u);
            // 002e8b7c: ADDU r4,r5,r0
            ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
            sub_002E8B98(ctx, ram);
            // 002e8b80: BEQ r0,r0,$002e8b90
            // 002e8b84: LD r31,r29+0
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        }
        else
        {
            // 002e8b88: ADDU r2,r0,r0
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            // 002e8b8c: LD r31,r29+0
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        }
        // 002e8b90: JR r31
        // 002e8b94: ADDIU r29,r29,$00000010
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)16));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// PS2 0x002e8b98..0x002e8ba8
    /// </summary>
    public static void sub_002E8B98(CpuContext* ctx, byte* ram)
    {
        // Returns 1 when any of the low six bits of r4 is set, else 0: 0x40 gives 0 and 0x41 gives
        // 1.
        if (RuntimeDispatcher.CheckEntry(3050392, ctx, ram))
            return;

        // 002e8b98: ANDI r2,r4,$0000003f
        ctx->SetS32(2, (int)(ctx->GetU32(4) & 63u));
        // 002e8b9c: SLTU r2,r0,r2
        ctx->SetU64(2, (ctx->GetU64(0) < ctx->GetU64(2)) ? 1UL : 0UL);
        // 002e8ba0: JR r31
        // 002e8ba4: NOP
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// PS2 0x002e8ba8..0x002e8bd8
    /// </summary>
    public static void sub_002E8BA8(CpuContext* ctx, byte* ram)
    {
        // Forwards the global word at 0x00510000 + 0x4EA4 = 0x00514EA4 as r4 to sub_001DD450 and
        // returns its r2. A zero word skips the call and returns 0.
        if (RuntimeDispatcher.CheckEntry(3050408, ctx, ram))
            return;

        // 002e8ba8: LUI r2,$00000051
        ctx->SetS32(2, (int)(81 << 16));
        // 002e8bac: SUBIU r29,r29,00000010
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)-16));
        // 002e8bb0: LW r4,r2+4ea4
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20132)));
        // 002e8bb4: BNE r4,r0,$002e8bc4
        // 002e8bb8: SD r31,r29+0
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), (ulong)(ctx->GetU64(31)));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            // 002e8bbc: BEQ r0,r0,$002e8bcc
            // 002e8bc0: ADDU r2,r0,r0
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // 002e8bc4: JAL $001dd450
            ctx->SetU64(31, 3050444u);
            // 002e8bc8: NOP
            sub_001DD450(ctx, ram);
        }
        // 002e8bcc: LD r31,r29+0
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        // 002e8bd0: JR r31
        // 002e8bd4: ADDIU r29,r29,$00000010
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)16));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// PS2 0x002e8bd8..0x002e8c08
    /// </summary>
    public static void sub_002E8BD8(CpuContext* ctx, byte* ram)
    {
        // Forwards the global word at 0x00510000 + 0x4F1C = 0x00514F1C as r4 to sub_002BB290 and
        // returns its r2. A zero word skips the call and returns 0.
        if (RuntimeDispatcher.CheckEntry(3050456, ctx, ram))
            return;

        // 002e8bd8: LUI r2,$00000051
        ctx->SetS32(2, (int)(81 << 16));
        // 002e8bdc: SUBIU r29,r29,00000010
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)-16));
        // 002e8be0: LW r4,r2+4f1c
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20252)));
        // 002e8be4: BNE r4,r0,$002e8bf4
        // 002e8be8: SD r31,r29+0
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), (ulong)(ctx->GetU64(31)));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            // 002e8bec: BEQ r0,r0,$002e8bfc
            // 002e8bf0: ADDU r2,r0,r0
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // 002e8bf4: JAL $002bb290
            ctx->SetU64(31, 3050492u);
            // 002e8bf8: NOP
            sub_002BB290(ctx, ram);
        }
        // 002e8bfc: LD r31,r29+0
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        // 002e8c00: JR r31
        // 002e8c04: ADDIU r29,r29,$00000010
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)16));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// PS2 0x002e8c08..0x002e8c10
    /// </summary>
    public static void sub_002E8C08(CpuContext* ctx, byte* ram)
    {
        // A leaf returning the constant 5 in r2.
        if (RuntimeDispatcher.CheckEntry(3050504, ctx, ram))
            return;

        // 002e8c08: JR r31
        // 002e8c0c: ADDIU r2,r0,$00000005
        ctx->SetS32(2, (int)(0 + 5));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// PS2 0x002e8c10..0x002e8c28
    /// </summary>
    public static void sub_002E8C10(CpuContext* ctx, byte* ram)
    {
        // Returns through f0 the single-precision bit pattern 0x3F000000, which is 0.5 under IEEE
        // 754. r1 is clobbered on the way.
        if (RuntimeDispatcher.CheckEntry(3050512, ctx, ram))
            return;

        // 002e8c10: LUI r1,$00003f00
        ctx->SetS32(1, (int)(16128 << 16));
        // 002e8c14: MTC1 r1,f0
        ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
        // 002e8c18: JR r31
        // 002e8c1c: NOP
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// PS2 0x002e8c28..0x002e8cc8
    /// </summary>
    public static void sub_002E8C28(CpuContext* ctx, byte* ram)
    {
        // Returns sub_0020FC98's value for the argument, halved when a record chain allows it. The
        // word at argument +236 is looked up with sub_001D9E48. The word at +56 of that result
        // names a record whose halfwords at +138 and +80 are tested as in sub_002E8B60. A zero
        // argument returns 0, and any zero link in the chain returns the value unscaled.
        if (RuntimeDispatcher.CheckEntry(3050536, ctx, ram))
            return;

        // 002e8c28: SUBIU r29,r29,00000020
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)-32));
        // 002e8c2c: SQ r16,r29+16
        {
            Ps2V128 __tmp_v = ctx->GetVec(16);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), __tmp_v);
        }
        // 002e8c30: ADDU r16,r4,r0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 002e8c34: BNE r16,r0,$002e8c44
        // 002e8c38: SD r31,r29+0
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), (ulong)(ctx->GetU64(31)));
        if (ctx->GetU64(16) == ctx->GetU64(0))
        {
            // 002e8c3c: BEQ r0,r0,$002e8cb8
            // 002e8c40: ADDU r2,r0,r0
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // 002e8c44: JAL $0020fc98
            ctx->SetU64(31, 3050572u);
            // 002e8c48: ADDU r4,r16,r0
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // The word at the argument +236 is read before the delay-slot ADDU moves the call
            // result into r16. Swapping the two would read through the returned value instead of
            // the argument.
            sub_0020FC98(ctx, ram);
            // 002e8c4c: LW r4,r16+ec
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 236)));
            // 002e8c54: ADDU r16,r2,r0
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // 002e8c50: BEQ r4,r0,$002e8cb8
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                // 002e8c58: JAL $001d9e48
                ctx->SetU64(31, 3050592u);
                // 002e8c5c: NOP
                sub_001D9E48(ctx, ram);
                // 002e8c60: BEQ r2,r0,$002e8cb4
                // 002e8c64: NOP
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    // 002e8cb4: ADDU r2,r16,r0
                    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                }
                else
                {
                    // 002e8c68: LW r4,r2+56
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 56)));
                    // 002e8c70: ADDIU r2,r0,$00000008
                    ctx->SetS32(2, (int)(0 + 8));
                    // 002e8c6c: BEQ r4,r0,$002e8cb4
                    if (ctx->GetU64(4) != ctx->GetU64(0))
                    {
                        // 002e8c74: LHU r3,r4+8a
                        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(4) + 138)));
                        // 002e8c78: BEQ r3,r2,$002e8c88
                        bool isMatch = ctx->GetU64(3) == ctx->GetU64(2);
                        // 002e8c7c: LHU r4,r4+50
                        ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(4) + 80)));
                        // The halfword at +80 is loaded on both paths because it sits in the
                        // branch delay slot. Only the match path uses it, as the argument to
                        // sub_002E8B98.
                        if (!isMatch)
                        {
                            // 002e8c80: BEQ r0,r0,$002e8c90
                            // 002e8c84: ADDU r2,r0,r0
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                        else
                        {
                            // 002e8c88: JAL $002e8b98
                            ctx->SetU64(31, 3050640u);
                            // 002e8c8c: NOP
                            sub_002E8B98(ctx, ram);
                        }
                        // 002e8c90: BEQ r2,r0,$002e8cb8
                        bool noScale = ctx->GetU64(2) == ctx->GetU64(0);
                        // 002e8c94: ADDU r2,r16,r0
                        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                        // noScale is taken before the delay-slot ADDU replaces r2 with the
                        // unscaled value. Testing below that line would test the value instead of
                        // the flag. Halving goes through single precision: a value of 10 becomes
                        // 10.0f * 0.5f = 5.0f and converts back to 5.
                        if (!noScale)
                        {
                            // 002e8c98: MTC1 r16,f0
                            ctx->SetFpuBits(0, (uint)ctx->GetU32(16));
                            // 002e8c9c: CVT.S.W f0,f0
                            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                            // 002e8ca0: LUI r1,$00003f00
                            ctx->SetS32(1, (int)(16128 << 16));
                            // 002e8ca4: MTC1 r1,f1
                            ctx->SetFpuBits(1, (uint)ctx->GetU32(1));
                            // 002e8ca8: MUL.S f0,f0,f1
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                            // 002e8cac: CVT.W.S f1,f0
                            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                            // 002e8cb0: MFC1 r16,f1
                            ctx->SetS32(16, (int)ctx->GetFpuBits(1));
                        }
                    }
                    // 002e8cb4: ADDU r2,r16,r0
                    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                }
            }
        }
        // 002e8cb8: LQ r16,r29+16
        {
            Ps2V128 __tmp_v = Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16));
            ctx->SetVec(16, __tmp_v);
        }
        // 002e8cbc: LD r31,r29+0
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        // 002e8cc0: JR r31
        // 002e8cc4: ADDIU r29,r29,$00000020
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)32));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    }
}
