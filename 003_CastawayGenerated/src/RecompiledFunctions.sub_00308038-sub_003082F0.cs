using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Sets up the object whose address arrives in r4 (kept in r17) and returns that address in r2.
    /// It uses a 96-byte stack frame and saves r16-r19 as full 128-bit values plus r31, because the
    /// calls below may change them. The first 12 bytes of the frame are scratch space that is
    /// zeroed and then copied into the object.
    /// </summary>
    public static void sub_00308038(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled this entry address, the whole body is
        // skipped, including the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x00308038u, ctx, ram)) return;

        // addiu r29, r29, $ffa0
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // lui r2, $004e
        ctx->SetS32(2, 5111808);
        // sq r17, $0040(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(17));
        // addiu r2, r2, $b7f8
        ctx->SetS32(2, ctx->GetS32(2) + -18440);
        // daddu r17, r4, r0
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // sq r16, $0050(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(16));
        // sq r18, $0030(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(18));
        // daddiu r4, r17, $0008
        ctx->SetS32(4, ctx->GetS32(17) + 8);
        // sq r19, $0020(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(19));
        // daddiu r16, r17, $0098
        ctx->SetS32(16, ctx->GetS32(17) + 152);
        // sd r31, $0010(r29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
        // addiu r18, r0, $0005
        ctx->SetS32(18, 5);
        // sw r2, $0784(r17)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1924u), ctx->GetU32(2));
        // jal $0011D0E0
        ctx->SetU64(31, 3178612ul);
        // delay: daddiu r19, r0, $ffff
        ctx->SetS32(19, -1);
        // r4 is r17+8, set earlier. r31 holds the guest return address only so that the callee
        // sees real MIPS state. The host call returns by itself.
        sub_0011D0E0(ctx, ram);
        // jal $0011D0E0
        ctx->SetU64(31, 3178620ul);
        // delay: daddiu r4, r17, $0038
        ctx->SetS32(4, ctx->GetS32(17) + 56);
        // The r4 argument is computed in the delay slot, so it is already set when the call runs.
        sub_0011D0E0(ctx, ram);
        // jal $0011D0E0
        ctx->SetU64(31, 3178628ul);
        // delay: daddiu r4, r17, $0068
        ctx->SetS32(4, ctx->GetS32(17) + 104);
        // Third helper call on the subobject at r17+0x68.
        sub_0011D0E0(ctx, ram);
        // This runs six times, not five. r18 starts at 5 and drops before each call, and the loop
        // stops after the call where it reaches -1 (r19). The calls cover r17+0x98, +0xC8, +0xF8,
        // +0x128, +0x158 and +0x188, which are 0x30 bytes apart.
        do
        {
        // daddu r4, r16, r0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // jal $0011D0E0
        ctx->SetU64(31, 3178644ul);
        // delay: daddiu r18, r18, $ffff
        ctx->SetS32(18, ctx->GetS32(18) + -1);
        // r16 moves 0x30 forward only after the call, so the callee gets the current element.
        sub_0011D0E0(ctx, ram);
        // bne r18, r19
        // delay: daddiu r16, r16, $0030
        ctx->SetS32(16, ctx->GetS32(16) + 48);
        }
        while (!(ctx->GetU64(18) == ctx->GetU64(19)));
        // daddiu r4, r17, $0200
        ctx->SetS32(4, ctx->GetS32(17) + 512);
        // jal $003EA0E0
        ctx->SetU64(31, 3178668ul);
        // delay: daddiu r16, r17, $0550
        ctx->SetS32(16, ctx->GetS32(17) + 1360);
        // r16 is set to r17+0x550 in the delay slot. It stays valid across this call because this
        // routine itself preserves r16-r19 for its caller.
        sub_003EA0E0(ctx, ram);
        // jal $003ED128
        ctx->SetU64(31, 3178676ul);
        // delay: daddu r4, r16, r0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // After this call, r4 is set again to r17+0x550. It then stays unchanged until
        // sub_003ED388, which takes it as its argument.
        sub_003ED128(ctx, ram);
        // daddu r4, r16, r0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // addiu r3, r0, $ffff
        ctx->SetS32(3, -1);
        // addiu r2, r0, $0003
        ctx->SetS32(2, 3);
        // addiu r2, r2, $ffff
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        // This is a delay loop. r2 runs through 2, 1, 0 and -1, so it loops four times, and it
        // changes only r2, which is reloaded just after. Removing it changes timing, not state.
        bool __cond_spin1;
        do
        {
        // bne r2, r3
        __cond_spin1 = !(ctx->GetU64(2) == ctx->GetU64(3));
        // delay: addiu r2, r2, $ffff
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        }
        while (__cond_spin1);
        // addiu r2, r0, $0003
        ctx->SetS32(2, 3);
        // addiu r3, r0, $ffff
        ctx->SetS32(3, -1);
        // addiu r2, r2, $ffff
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        // A second identical four-pass delay loop. It also leaves only r2 changed.
        bool __cond_spin2;
        do
        {
        // bne r2, r3
        __cond_spin2 = !(ctx->GetU64(2) == ctx->GetU64(3));
        // delay: addiu r2, r2, $ffff
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        }
        while (__cond_spin2);
        // lui r2, $0051
        ctx->SetS32(2, 5308416);
        // sw r0, $0008(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8u), ctx->GetU32(0));
        // sw r0, $0004(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), ctx->GetU32(0));
        // addiu r2, r2, $3a40
        ctx->SetS32(2, ctx->GetS32(2) + 14912);
        // sw r0, $0000(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU32(0));
        // addiu r16, r0, $0001
        ctx->SetS32(16, 1);
        // sw r2, $0000(r17)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 0u), ctx->GetU32(2));
        // lui r12, $8803
        ctx->SetS32(12, -2013069312);
        // sw r0, $06e4(r17)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1764u), ctx->GetU32(0));
        // lui r11, $ff04
        ctx->SetS32(11, -16515072);
        // ldl r2, $0007(r29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 7u));
        // ldr r2, $0000(r29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(29) + 0u));
        // lw r3, $0008(r29)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8u))));
        // sdl r2, $068b(r17)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(17) + 1675u));
        // sdr r2, $0684(r17)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(17) + 1668u));
        // sw r3, $068c(r17)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1676u), ctx->GetU32(3));
        // lui r10, $660d
        ctx->SetS32(10, 1712128000);
        // sw r0, $0008(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8u), ctx->GetU32(0));
        // lui r9, $110a
        ctx->SetS32(9, 285868032);
        // sw r0, $0004(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), ctx->GetU32(0));
        // lui r8, $6ffe
        ctx->SetS32(8, 1878917120);
        // sw r0, $0000(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU32(0));
        // lui r3, $6f85
        ctx->SetS32(3, 1870987264);
        // lui r2, $ad04
        ctx->SetS32(2, -1392246784);
        // ori r12, r12, $40c4
        ctx->SetU64(12, (ctx->GetU64(12) | 16580ul));
        // ldl r7, $0007(r29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (ctx->GetU32(29) + 7u));
        // ldr r7, $0000(r29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (ctx->GetU32(29) + 0u));
        // lw r13, $0008(r29)
        ctx->SetS32(13, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8u))));
        // sdl r7, $0697(r17)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (ctx->GetU32(17) + 1687u));
        // sdr r7, $0690(r17)
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (ctx->GetU32(17) + 1680u));
        // sw r13, $0698(r17)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1688u), ctx->GetU32(13));
        // ori r11, r11, $7052
        ctx->SetU64(11, (ctx->GetU64(11) | 28754ul));
        // sw r0, $0008(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8u), ctx->GetU32(0));
        // ori r10, r10, $21e8
        ctx->SetU64(10, (ctx->GetU64(10) | 8680ul));
        // sw r0, $0004(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), ctx->GetU32(0));
        // ori r9, r9, $117e
        ctx->SetU64(9, (ctx->GetU64(9) | 4478ul));
        // sw r0, $0000(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU32(0));
        // ori r8, r8, $7e2e
        ctx->SetU64(8, (ctx->GetU64(8) | 32302ul));
        // ori r3, r3, $52f4
        ctx->SetU64(3, (ctx->GetU64(3) | 21236ul));
        // ori r2, r2, $db0a
        ctx->SetU64(2, (ctx->GetU64(2) | 56074ul));
        // ldl r6, $0007(r29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (ctx->GetU32(29) + 7u));
        // ldr r6, $0000(r29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (ctx->GetU32(29) + 0u));
        // lw r7, $0008(r29)
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8u))));
        // sdl r6, $06a3(r17)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (ctx->GetU32(17) + 1699u));
        // sdr r6, $069c(r17)
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (ctx->GetU32(17) + 1692u));
        // sw r7, $06a4(r17)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1700u), ctx->GetU32(7));
        // addiu r13, r0, $ffff
        ctx->SetS32(13, -1);
        // sw r16, $0744(r17)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1860u), ctx->GetU32(16));
        // lui r5, $feac
        ctx->SetS32(5, -22282240);
        // sw r0, $06b8(r17)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1720u), ctx->GetU32(0));
        // ori r5, r5, $e9cb
        ctx->SetU64(5, (ctx->GetU64(5) | 59851ul));
        // sw r0, $06bc(r17)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1724u), ctx->GetU32(0));
        // addiu r6, r0, $0002
        ctx->SetS32(6, 2);
        // sh r0, $06f0(r17)
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(17) + 1776u), (ushort)(ctx->GetU32(0)));
        // daddu r7, r0, r0
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // sw r0, $0748(r17)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1864u), ctx->GetU32(0));
        // sw r13, $0734(r17)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1844u), ctx->GetU32(13));
        // sw r12, $06c8(r17)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1736u), ctx->GetU32(12));
        // sw r11, $06cc(r17)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1740u), ctx->GetU32(11));
        // sw r10, $06d0(r17)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1744u), ctx->GetU32(10));
        // sw r9, $06d4(r17)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1748u), ctx->GetU32(9));
        // sw r8, $06d8(r17)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1752u), ctx->GetU32(8));
        // sw r3, $06dc(r17)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1756u), ctx->GetU32(3));
        // jal $003ED388
        ctx->SetU64(31, 3179020ul);
        // delay: sw r2, $06e0(r17)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1760u), ctx->GetU32(2));
        // Three 12-byte fields at +0x684, +0x690 and +0x69C are zeroed by copying the zeroed stack
        // scratch with ldl/ldr and sdl/sdr pairs. Two of these offsets are 4 mod 8, so the
        // doubleword store may be unaligned. Seven constant words fill +0x6C8 to +0x6E0, and the
        // last one is stored in the delay slot, so all seven are in place before this call. r4 is
        // still r17+0x550, and r5, r6 and r7 are loaded only for this call.
        sub_003ED388(ctx, ram);
        // sw r16, $0760(r17)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1888u), ctx->GetU32(16));
        // daddu r2, r17, r0
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        // sw r16, $0740(r17)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1856u), ctx->GetU32(16));
        // sw r0, $0714(r17)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1812u), ctx->GetU32(0));
        // sw r0, $0718(r17)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1816u), ctx->GetU32(0));
        // sw r0, $06a8(r17)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1704u), ctx->GetU32(0));
        // sw r0, $073c(r17)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1852u), ctx->GetU32(0));
        // sw r0, $0754(r17)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1876u), ctx->GetU32(0));
        // sw r0, $0758(r17)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1880u), ctx->GetU32(0));
        // sw r0, $0764(r17)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1892u), ctx->GetU32(0));
        // sw r0, $0768(r17)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 1896u), ctx->GetU32(0));
        // lq r16, $0050(r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        // lq r17, $0040(r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        // lq r18, $0030(r29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        // lq r19, $0020(r29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        // ld r31, $0010(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
        // jr r31
        // delay: addiu r29, r29, $0060
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        // r2 was set to r17, so the object address is returned. Saved registers are reloaded
        // before sp is restored by 96 in the delay slot.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns in f0 a progress ratio clamped to [0, 1]. It is computed between two floats of the
    /// object referenced at r4+0. If that object's word at +0x1B8 is 1, the endpoints are +0x30 and
    /// +0x34; otherwise they are +0x20 and +0x24. The current position is at r4+0x708. Example:
    /// start 10, end 30, position 15 gives (15-10)/20 = 0.25. Position 35 gives 1.25, which is
    /// clamped to 1.0, and position 5 gives 0.
    /// </summary>
    public static void sub_00308258(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00308258u, ctx, ram)) return;

        // daddu r6, r4, r0
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        // addiu r3, r0, $0001
        ctx->SetS32(3, 1);
        // lw r4, $0000(r6)
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 0u))));
        // lw r2, $01b8(r4)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 440u))));
        // bne r2, r3
        // delay: lwc1 f1, $0034(r4)
        if ((ctx->GetU64(2) == ctx->GetU64(3))) { ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(4) + 52u) + 0u)));
        } else {
        // Any flag value other than 1 selects the +0x24 end point.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 36u)));
        }
        // lw r2, $0000(r6)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 0u))));
        // addiu r4, r0, $0001
        ctx->SetS32(4, 1);
        // lw r3, $01b8(r2)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 440u))));
        // The flag is compared before r5 takes the pointer, matching the order of the branch
        // operands.
        bool __cond_93 = !(ctx->GetU64(3) == ctx->GetU64(4));
        // daddu r5, r2, r0
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        // beq r3, r4
        if (__cond_93)
        {
        // lwc1 f0, $0020(r5)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 32u)));
        }
        else
        {
        // lwc1 f0, $0030(r5)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(5) + 48u) + 0u)));
        }
        // lw r3, $01b8(r5)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 440u))));
        // addiu r2, r0, $0001
        ctx->SetS32(2, 1);
        // The flag is tested before the delay-slot subtraction runs. That subtraction always
        // executes and gives f3 = end - start.
        bool __cond_95 = ctx->GetU64(3) == ctx->GetU64(2);
        // beq r3, r2
        // delay: sub.s f3, f1, f0
        ctx->F[3] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
        // Nothing is written between the two flag reads, so f1 gets the same start value that f0
        // held. f0 is needed next for the position.
        if (__cond_95)
        {
        // lwc1 f1, $0030(r5)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 48u)));
        }
        else
        {
        // lwc1 f1, $0020(r5)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 32u)));
        }
        // lwc1 f0, $0708(r6)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 1800u)));
        // mtc1 r0, f2
        ctx->SetFpuBits(2, ctx->GetU32(0));
        // sub.s f0, f0, f1
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        // div.s f1, f0, f3
        ctx->F[1] = Ps2Float.Div(ctx->F[0], ctx->F[3]);
        // c.le.s f2, f1
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[1]);
        // bc1fl
        if (ctx->Cop1Condition)
        {
        // lui r1, 3f80
        ctx->SetS32(1, 1065353216);
        // mtc1 r1, f0
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // min.s f0, f1, f0
        ctx->F[0] = Ps2Float.Min(ctx->F[1], ctx->F[0]);
        // 0x3F800000 is 1.0f, so a ratio of 0 or more is capped at 1.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        }
        else
        {
        // mov.s f0, f2
        ctx->SetFpuBits(0, ctx->GetFpuBits(2));
        // A negative ratio returns 0, taken from f2, which was set from r0.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        }
    }

    /// <summary>
    /// Copies f2 into f0, then runs straight on into sub_003082F8. This routine makes no OnReturn
    /// call of its own.
    /// </summary>
    public static void sub_003082F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003082F0u, ctx, ram)) return;
        // mov.s f0, f2
        ctx->SetFpuBits(0, ctx->GetFpuBits(2));
        sub_003082F8(ctx, ram);
        return;
    }
}
