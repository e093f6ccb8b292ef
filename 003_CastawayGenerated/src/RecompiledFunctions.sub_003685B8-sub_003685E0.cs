using Castaway.Core;
using System;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;
#pragma warning disable CS0649 // Field 'RecompiledFunctions.tmp_f7fe8000' is never assigned to, and will always have its default value false (speculative var)
#pragma warning disable CS0219 // Variable is assigned but its value is never used
#pragma warning disable CS0162 // Unreachable code
public static unsafe partial class RecompiledFunctions {
    /// <summary>
    /// r0 always reads zero, so this branch is always taken. r29 is raised by 0x10 here, and
    /// sub_003685C0 lowers it by 0x10 again, so its frame starts at the caller's r29.
    /// </summary>
    public static void sub_003685B8(CpuContext* ctx, byte* ram) {
        // 0x003685B8
        if (RuntimeDispatcher.CheckEntry(0x003685B8, ctx, ram)) return;
        // 003685B8	daddiu r29, r29, 0x10                    | r29 = r29 + 0x10
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + (int)16));
        // 003685BC	bgezal r0, $FFFFFFFFFF6A0E10             | branch if r0 >= 0:  NONE,  pc = 0x003685C0  return-address = 0x003685C4
        sub_003685C0(ctx, ram);
    }
    
    /// <summary>
    /// Saves r31 at r29+0, calls sub_003AF520 and reloads r31. r29 ends where it started.
    /// </summary>
    public static void sub_003685C0(CpuContext* ctx, byte* ram) {
        // 0x003685C0
        if (RuntimeDispatcher.CheckEntry(0x003685C0, ctx, ram)) return;
        // 003685C0	daddiu r29, r29, 0xFFF0                  | r29 = r29 + 0xFFFFFFFFFFFFFFF0 = r29 - 0x10
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + (int)-16));
        // 003685C4	sd r31, 0x0000(r29)                      | mem[r29 + 0x00000000] = r31
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0), ctx->GetU64(31));
        // 003685C8	jal $003AF520                            | pc = 0x003AF520  return-address = 0x003685D0
        ctx->SetU64(31, 0x003685D0ul); sub_003AF520(ctx, ram);
        // 003685D0	ld r31, 0x0000(r29)                      | r31 = mem[r29 + 0x00000000]
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0)));
        // 003685D4	jr r31                                   | pc = r31
        // 003685D8	daddiu r29, r29, 0x0010                  | r29 = r29 + 0x0010
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + (int)16));
        // r29 is restored before returning, so the caller sees a balanced stack.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    
    /// <summary>
    /// r4 (an object base) is kept in r16 and r5 in r17 across all calls. The block guarded by the
    /// word at r16+0x54 is skipped when that word is zero; sub_003AF548 runs on both paths.
    /// </summary>
    public static void sub_003685E0(CpuContext* ctx, byte* ram) {
        // 0x003685E0
        if (RuntimeDispatcher.CheckEntry(0x003685E0, ctx, ram)) return;
        // 003685E0	daddiu r29, r29, 0xFFC0                  | r29 = r29 - 0x40
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + (int)-64));
        // r16 and r17 are saved as full 128-bit values because they are overwritten below. They
        // are reloaded from r29+0x30 and r29+0x20 just before returning.
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(17));
        // 003685E4	daddu r16, r4, r0                        | r16 = r4 + r0
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        // 003685E8	sd r31, 0x0010(r29)                      | mem[r29 + 0x00000010] = r31
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + (uint)16), ctx->GetU64(31));
        // 003685EC	lw r4, 0x0054(r16)                       | r4 = sign_extend(mem[r16 + 0x00000054])
        ctx->SetS32(4, (Int32)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 84u)));
        // 003685F4	daddu r17, r5, r0                        | r17 = r5 + r0
        ctx->SetU64(17, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        // r4 holds the word at r16+0x54. Only a nonzero value enters the block, and the block
        // stores zero back to it after the indirect call.
        if (ctx->GetU64(4) != ctx->GetU64(0)) {
        // 003685F8	lui r6, $00499800                        | r6 = 0x00499800
        ctx->SetS32(6, 4849664);
        // 003685FC	daddu r5, r29, r0                        | r5 = r29 + r0
        ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        // 00368600	lhu r3, $F628(r6)                        | r3 = zero_extend_16(mem[r6 + 0xFFFFF628])
        ctx->SetZ32(3, (UInt32)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(6) + 4294964776u)));
        // 00368604	addiu r2, r6, $F628                      | r2 = r6 - 0x9D8
        ctx->SetS32(2, unchecked(ctx->GetS32(6) + -2520));
        // 00368614	sw r2, 0x0000(r29)                       | mem[r29 + 0x00000000] = r2
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 0u), ctx->GetU32(2));
        // 00368618	daddiu r3, r3, $00000001                 | r3 = r3 + 0x1
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + (int)1));
        // Return address for sub_003A8AC8. The halfword counter is written before the call, so the
        // callee sees the incremented value.
        ctx->SetU64(31, 0x00368620ul);
        // 0036862C	sh r3, $F628(r6)                         | mem[r6 + 0xFFFFF628] = r3[15:0]
        Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(6) + 4294964776u), unchecked((UInt16)ctx->GetU64(3)));
        // r2 points at the counter halfword and is saved at r29+0. It is reloaded from there after
        // the calls, because the calls may overwrite r2 and r5.
        sub_003A8AC8(ctx, ram);
        // 00368630	lw r8, 0x0054(r16)                       | r8 = sign_extend(mem[0x00000054 + r16])
        ctx->SetS32(8, (Int32)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 84u)));
        // 00368634	lui r5, $004E8000                        | r5 = 0x004E8000
        ctx->SetS32(5, 5111808);
        // 00368638	lui r6, $004E8000                        | r6 = 0x004E8000
        ctx->SetS32(6, 5111808);
        // 0036863C	addiu r5, r5, $E3C8                      | r5 = sign_extend(0x004E8000 + 0xFFFFE3C8)
        ctx->SetS32(5, 5111808 + -7224);
        // 00368640	lw r3, 0x0008(r8)                        | r3 = sign_extend(mem[r8 + 0x00000008])
        ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(8) + 8u)));
        // 00368644	addiu r6, r6, $E370                      | r6 = sign_extend(0x004E8000 + 0xFFFFE370)
        ctx->SetS32(6, 5111808 + -7312);
        // 00368648	addiu r7, r0, $0000000000000297 # invalid| r7 = 0x0000000000000297
        ctx->SetS32(7, 663);
        // 0036864C	lh r4, 0x0010(r3)                        | r4 = sign_extend(mem[r3 + 0x00000010])
        ctx->SetS32(4, (Int32)(Int16)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 16u)));
        // 00368650	lw r2, 0x0014(r3)                        | r2 = sign_extend(mem[r3 + 0x00000014])
        ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 20u)));
        // The call target is the word at r3+0x14, where r3 is the pointer at r8+8. It is captured
        // before r4 is rebuilt. r4 becomes r8 plus the signed halfword at r3+0x10.
        UInt32 c = (UInt32)(ctx->GetU64(2));
        // 00368658	addu r4, r8, r4                          | r4 = r8 + r4
        ctx->SetS32(4, unchecked(ctx->GetS32(8) + (Int32)ctx->GetS32(4)));
        // 00368654 jalr r2
        ctx->SetU64(31, 0x0036864Cul); RuntimeDispatcher.CallIndirect(c, ctx, ram);
        // 0036865C	lw r5, 0x0000(r29)                       | r5 = sign_extend(mem[r29 + 0x00000000])
        ctx->SetS32(5, (Int32)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 0u)));
        // 	sw r0, 0x0054(r16)                       | mem[r16 + 0x00000054] = r0
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 84u), ctx->GetU32(0));
        // 00368660	lhu r2, 0x0000(r5)                       | r2 = 0000000000000000 | zero_extend_16(mem[r5 + 0x00000000])
        ctx->SetZ32(2, (UInt32)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(5) + 0u)));
        // 00368664	addiu r2, r2, $FFFFFFFF                  | r2 = r2 + 0xFFFFFFFFFFFFFFFF = r2 - 0x1
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + (Int32)(-1)));
        // 0036866C	andi r3, r2, $0000FFFF                   | r3 = 0000000000000000 | zero_extend_16(r2[15:0])
        ctx->SetU64(3, (UInt64)(ctx->GetU64(2) & 0xffffuL));
        // Computed from the low 16 bits of the decremented counter. A stored 1 becomes 0 and takes
        // the branch. A stored 0 wraps to 0xFFFF, is written back as 0xFFFF and does not take the
        // branch.
        bool d = ((ctx->GetU64(3) & 0xFFFFFFFFu) != (ctx->GetU64(0) & 0xFFFFFFFFu));
        // 	sh r2, $0000(r5)                         | mem[r5 + 0x00000000] = r2[15:0]
        Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(5) + 0u), unchecked((UInt16)ctx->GetU64(2)));
        // 00368668	beql r3, r0, $003686E4                   | if r3 == r0
        if (!d) {
        // 00368670	lhu r6, 0x0004(r5)                       | r6 = 0000000000000000 | zero_extend_16(mem[r5 + 0x00000004])
        ctx->SetZ32(6, (UInt32)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(5) + 4u)));
        // 00368674	lui r2, $00519800                        | r2 = 0x00530000
        ctx->SetS32(2, 5439488);
        // 00368678	lw r4, $9818(r2)                         | r4 = sign_extend(mem[r2 + 0xFFFF9818])
        ctx->SetS32(4, (Int32)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294940952u)));
        // Return address for sub_003AD7F8. r6 is the halfword at r5+4 plus 9, set before the call.
        // For example, 3 gives 12.
        ctx->SetU64(31, 0x0036867Cul);
        // 00368680	addiu r6, r6, $0009                      | r6 = r6 + 0x9
        ctx->SetS32(6, unchecked(ctx->GetS32(6) + (int)9));
        // 0036867C	jal $003AD7F8                            | pc = 0x003AD7F8
        sub_003AD7F8(ctx, ram);
        }
        }
        // Both paths join here, and r4 is reloaded from r17, the original r5 argument.
        ctx->SetU64(31, 0x00368684ul);
        // 00368684	daddu r4, r17, r0                        | r4 = r17 + r0
        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        // 00368688	jal $003AF548                            | pc = 0x003AF548
        sub_003AF548(ctx, ram);
        // 0036868C	lq r16, 0x0030(r29)                      | r16 = mem[r29 + 0x00000030]
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        // 	lq r17, 0x0020(r29)                      | r17 = mem[r29 + 0x00000020]
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        // 00368690	ld r31, 0x0010(r29)                      | r31 = mem[r29 + 0x00000010]
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        // 00368698	jr r31                                   | pc = r31
        // 0036869C	daddiu r29, r29, $0040                   | r29 = r29 + 0x0040
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + (int)64));
        // r31 comes from the frame at r29+0x10, and r29 is raised by 0x40 before control goes
        // back.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
#pragma warning restore CS0162 // Unreachable code
#pragma warning restore CS0219 // Variable is assigned but its value is never used
#pragma warning restore CS0649 // Field 'RecompiledFunctions.tmp_f7fe8000' is never assigned to, and will always have its default value false (speculative var)
