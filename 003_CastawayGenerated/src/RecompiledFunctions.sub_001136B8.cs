using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// All recompiled PS2 functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>PC 0x001136B8</summary>
    public static void sub_001136B8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry address the routine returns at once, before any
        // frame is built or any register is saved.
        if (RuntimeDispatcher.CheckEntry(0x001136B8, ctx, ram)) return;
        // 001136B8: ADDIU r29, r29, 0xFE60 [S32]
        ctx->SetS32(29u, (ctx->GetS32(29u) + -416));
        // 001136BC: SQ r17, 0x0170(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29u) + 368u, ctx->GetVec(17u));
        // 001136C0: DADDU r17, r4, r0
        ctx->SetU64(17u, (ctx->GetU64(4) + ctx->GetU64(0)));
        // 001136C4: SQ r22, 0x0120(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29u) + 288u, ctx->GetVec(22u));
        // 001136C8: ADDIU r4, r29, 0x0010 [S32]
        ctx->SetS32(4u, (ctx->GetS32(29u) + 16));
        // 001136CC: SQ r16, 0x0180(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29u) + 384u, ctx->GetVec(16u));
        // 001136D0: SQ r18, 0x0160(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29u) + 352u, ctx->GetVec(18u));
        // 001136D4: DADDU r22, r4, r0
        ctx->SetU64(22u, (ctx->GetU64(4) + ctx->GetU64(0)));
        // 001136D8: SQ r19, 0x0150(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29u) + 336u, ctx->GetVec(19u));
        // 001136DC: SQ r20, 0x0140(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29u) + 320u, ctx->GetVec(20u));
        // 001136E0: SQ r21, 0x0130(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29u) + 304u, ctx->GetVec(21u));
        // 001136E4: SQ r23, 0x0110(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29u) + 272u, ctx->GetVec(23u));
        // 001136E8: SD r31, 0x0100(r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29u) + 256u, ctx->GetU64(31u));
        // 001136EC: JAL sub_003ED010 (0x003ED010)
        ctx->SetU64(31u, 1128180UL);
        // 001136F0: SWC1 $f20, 0x0190(r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29u) + 400u, ctx->GetFpuBits(20u));
        
        // r31 holds 0x001136F4, the JAL address plus 8. The f20 save in the delay slot has already
        // run, since MIPS executes the instruction after a jump first. r4 is sp+16, the local area
        // also kept in r22.
        sub_003ED010(ctx, ram);
        // 001136F4: LW r3, 0x01B4(r17)
        ctx->SetS32(3u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17u) + 436u));
        // 001136F8: ADDIU r2, r0, 0x0003 [S32]
        ctx->SetS32(2u, 3);
        // 001136FC: BNE r3, r2, 0x00113710 (delay slot)
        bool _cond1 = !(ctx->GetU64(3) == ctx->GetU64(2));
        // 00113700: ADDIU r2, r0, 0x0004 [S32]
        ctx->SetS32(2u, 4);
        // For state 3 in the word at +0x1B4, r20 is set to r17+0x154 and r21 to mask 4.
        if (!_cond1)
        {
            // 00113704: ADDIU r20, r17, 0x0154 [S32]
            ctx->SetS32(20u, (ctx->GetS32(17u) + 340));
            // 00113708: BEQ r0, r0, 0x0011374C (delay slot)
            {
                // BEQ r0, r0 always branches, but the delay-slot instruction below still runs
                // first, so r21 is set before the jump.
                int _branchCond = 1;
                // 0011370C: ADDIU r21, r0, 0x0004 [S32]
                ctx->SetS32(21u, 4);
                if (_branchCond != 0) goto L_11374C;
            }
        }
        // 00113710: BNE r3, r2, 0x00113724 (delay slot)
        bool _cond2 = !(ctx->GetU64(3) == ctx->GetU64(2));
        // 00113714: ADDIU r2, r0, 0x0001 [S32]
        ctx->SetS32(2u, 1);
        // For state 4, r20 is set to r17+0x158 and r21 to mask 8. r2 was set to 4 in the previous
        // delay slot.
        if (!_cond2)
        {
            // 00113718: ADDIU r20, r17, 0x0158 [S32]
            ctx->SetS32(20u, (ctx->GetS32(17u) + 344));
            // 0011371C: BEQ r0, r0, 0x0011374C (delay slot)
            {
                int _branchCond = 1;
                // 00113720: ADDIU r21, r0, 0x0008 [S32]
                ctx->SetS32(21u, 8);
                if (_branchCond != 0) goto L_11374C;
            }
        }
        // 00113724: BEQ r3, r2, 0x0011373C (delay slot)
        bool _cond3 = ctx->GetU64(3) == ctx->GetU64(2);
        // 00113728: ADDIU r2, r0, 0x0009 [S32]
        ctx->SetS32(2u, 9);
        // States 1 and 9 go straight to the shared slot at r17+0x144 with mask 2.
        if (!_cond3)
        {
            // 0011372C: BEQ r3, r2, 0x0011373C (delay slot)
            bool _cond4 = ctx->GetU64(3) == ctx->GetU64(2);
            // 00113730: ADDIU r2, r0, 0x0002 [S32]
            ctx->SetS32(2u, 2);
            // r20 = r17+0x140 is set in the delay slot on both outcomes. State 2 falls through and
            // overwrites it with r17+0x144.
            if (!_cond4)
            {
                // 00113734: BNE r3, r2, 0x00113748 (delay slot)
                bool _cond5 = !(ctx->GetU64(3) == ctx->GetU64(2));
                // 00113738: ADDIU r20, r17, 0x0140 [S32]
                ctx->SetS32(20u, (ctx->GetS32(17u) + 320));
                // Any state other than 1, 2, 3, 4 or 9 ends with r17+0x140 and mask 1.
                if (_cond5) goto L_113748;
            }
        }
        // 0011373C: ADDIU r20, r17, 0x0144 [S32]
        ctx->SetS32(20u, (ctx->GetS32(17u) + 324));
        // 00113740: BEQ r0, r0, 0x0011374C (delay slot)
        {
            int _branchCond = 1;
            // 00113744: ADDIU r21, r0, 0x0002 [S32]
            ctx->SetS32(21u, 2);
            if (_branchCond != 0) goto L_11374C;
        }
// This label is reached only with r20 = r17+0x140 from the delay slot above.
L_113748:
        // 00113748: ADDIU r21, r0, 0x0001 [S32]
        ctx->SetS32(21u, 1);
// From here r20 holds the address of the float written by the scaling step, and r21 holds a
// one-bit mask for the status word at r17+0xE0.
L_11374C:
        // 0011374C: LW r2, 0x00E0(r17)
        ctx->SetS32(2u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17u) + 224u));
        // 00113750: AND r2, r2, r21
        ctx->SetU64(2u, (ctx->GetU64(2) & ctx->GetU64(21)));
        // 00113754: BNE r2, r0 (delay slot)
        bool _cond6 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // 00113758: ADDIU r18, r29, 0x00AC [S32]
        ctx->SetS32(18u, (ctx->GetS32(29u) + 172));
        // The body runs only while the selected bit is still clear. When it is already set, r18
        // keeps sp+172 from the delay slot and control drops to the closing calls.
        if (!_cond6)
        {
            // 0011375C: LW r3, 0x01B4(r17)
            ctx->SetS32(3u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17u) + 436u));
            // 00113760: ADDIU r18, r29, 0x00F0 [S32]
            ctx->SetS32(18u, (ctx->GetS32(29u) + 240));
            // 00113764: ADDIU r19, r29, 0x00F4 [S32]
            ctx->SetS32(19u, (ctx->GetS32(29u) + 244));
            // 00113768: ADDIU r2, r0, 0x0003 [S32]
            ctx->SetS32(2u, 3);
            // 0011376C: BNE r3, r2, 0x001137B4 (delay slot)
            bool _cond7 = !(ctx->GetU64(3) == ctx->GetU64(2));
            // 00113770: SW r0, 0x00F4(r29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29u) + 244u, ctx->GetU32(0));
            // For state 3 the test yields bit 2 of the halfword at +0xC0 of the object reached
            // through +0x90 and then +0x5B0. When the signed halfword at +0x560 is zero the result
            // is 0 and +0x5B0 is never read. For example, 0x0006 >> 2 = 1 and & 1 = 1, while
            // 0x0003 gives 0.
            if (!_cond7)
            {
                // 00113774: LW r3, 0x0090(r17)
                ctx->SetS32(3u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17u) + 144u));
                // 00113778: LH r2, 0x0560(r3)
                ctx->SetS32(2u, ((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 1376u)));
                // 0011377C: BEQ r2, r0, 0x00113794 (delay slot)
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    // 00113780: ADDU r2, r0, r0
                    ctx->SetU64(2u, (ctx->GetU64(0) + ctx->GetU64(0)));
                }
                else
                {
                    // 00113784: LW r3, 0x05B0(r3)
                    ctx->SetS32(3u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1424u));
                    // 00113788: LHU r2, 0x00C0(r3)
                    ctx->SetZ32(2u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192u));
                    // 0011378C: SRL r2, r2, 2
                    ctx->SetS32(2u, ((int)ctx->GetU32(2) >>> 2));
                    // 00113790: ANDI r2, r2, 0x0001 [U64]
                    ctx->SetU64(2u, (ctx->GetU64(2) & 1UL));
                }
                // 00113794: BEQ r2, r0, 0x001137AC (delay slot)
                bool _cond8 = ctx->GetU64(2) == ctx->GetU64(0);
                // 00113798: DADDU r4, r17, r0
                ctx->SetU64(4u, (ctx->GetU64(17) + ctx->GetU64(0)));
                if (!_cond8)
                {
                    // 0011379C: JAL sub_001210E8 (0x001210E8)
                    ctx->SetU64(31u, 1128356UL);
                    // 001137A0: ADDIU r5, r0, 0x004A [S32]
                    ctx->SetS32(5u, 74);
                    
                    // When the bit is set the code is 74. The result in r2 becomes r5 for
                    // sub_001C0238 at L_113904.
                    sub_001210E8(ctx, ram);
                    // 001137A4: BEQ r0, r0, 0x00113904 (delay slot)
                    {
                        int _branchCond = 1;
                        // 001137A8: LUI r23, 0x0058
                        ctx->SetS32(23u, 5767168);
                        // r23 = 0x00580000 is loaded in the delay slot, and L_113944 adds 0x5560
                        // to it.
                        if (_branchCond != 0) goto L_113904;
                    }
                }
                // 001137AC: BEQ r0, r0, 0x001138C0 (delay slot)
                {
                    int _branchCond = 1;
                    // 001137B0: ADDIU r5, r0, 0x0012 [S32]
                    ctx->SetS32(5u, 18);
                    // When the bit is clear the code is 18, via L_1138C0, with r4 = r17 already in
                    // place.
                    if (_branchCond != 0) goto L_1138C0;
                }
            }
            // 001137B4: ADDIU r2, r0, 0x0004 [S32]
            ctx->SetS32(2u, 4);
            // 001137B8: BNE r3, r2, 0x001137F8 (delay slot)
            bool _cond9 = !(ctx->GetU64(3) == ctx->GetU64(2));
            // 001137BC: ADDIU r2, r0, 0x0001 [S32]
            ctx->SetS32(2u, 1);
            // State 4 uses the same bit test: a set bit gives code 74, a clear bit gives 59 via
            // L_1138B8.
            if (!_cond9)
            {
                // 001137C0: LW r3, 0x0090(r17)
                ctx->SetS32(3u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17u) + 144u));
                // 001137C4: LH r2, 0x0560(r3)
                ctx->SetS32(2u, ((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 1376u)));
                // 001137C8: BEQ r2, r0, 0x001137E0 (delay slot)
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    // 001137CC: ADDU r2, r0, r0
                    ctx->SetU64(2u, (ctx->GetU64(0) + ctx->GetU64(0)));
                }
                else
                {
                    // 001137D0: LW r3, 0x05B0(r3)
                    ctx->SetS32(3u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1424u));
                    // 001137D4: LHU r2, 0x00C0(r3)
                    ctx->SetZ32(2u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192u));
                    // 001137D8: SRL r2, r2, 2
                    ctx->SetS32(2u, ((int)ctx->GetU32(2) >>> 2));
                    // 001137DC: ANDI r2, r2, 0x0001 [U64]
                    ctx->SetU64(2u, (ctx->GetU64(2) & 1UL));
                }
                // 001137E0: BEQ r2, r0, 0x001138B8 (delay slot)
                bool _cond10 = ctx->GetU64(2) == ctx->GetU64(0);
                // 001137E4: DADDU r4, r17, r0
                ctx->SetU64(4u, (ctx->GetU64(17) + ctx->GetU64(0)));
                if (_cond10) goto L_1138B8;
                // 001137E8: JAL sub_001210E8 (0x001210E8)
                ctx->SetU64(31u, 1128432UL);
                // 001137EC: ADDIU r5, r0, 0x004A [S32]
                ctx->SetS32(5u, 74);
                
                sub_001210E8(ctx, ram);
                // 001137F0: BEQ r0, r0, 0x00113904 (delay slot)
                {
                    int _branchCond = 1;
                    // 001137F4: LUI r23, 0x0058
                    ctx->SetS32(23u, 5767168);
                    if (_branchCond != 0) goto L_113904;
                }
            }
            // 001137F8: BEQ r3, r2, 0x00113810 (delay slot)
            bool _cond11 = ctx->GetU64(3) == ctx->GetU64(2);
            // 001137FC: ADDIU r2, r0, 0x0009 [S32]
            ctx->SetS32(2u, 9);
            // r2 was set to 1 in the delay slot above, so this checks for state 1. States 1, 9 and
            // 2 share the block at 0x113810.
            if (!_cond11)
            {
                // 00113800: BEQ r3, r2, 0x00113810 (delay slot)
                bool _cond12 = ctx->GetU64(3) == ctx->GetU64(2);
                // 00113804: ADDIU r2, r0, 0x0002 [S32]
                ctx->SetS32(2u, 2);
                // 00113808: BNE r3, r2, 0x00113858 (delay slot)
                if (!_cond12 && !(ctx->GetU64(3) == ctx->GetU64(2)))
                {
                    // 0011380C: LW r3, 0x0090(r17)
                    ctx->SetS32(3u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17u) + 144u));
                    // The pointer at +0x90 is loaded here because L_113858 reads +0x560 through r3
                    // without loading it again.
                    goto L_113858;
                }
            }
            // 00113810: LW r3, 0x0090(r17)
            ctx->SetS32(3u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17u) + 144u));
            // 00113814: LH r2, 0x0560(r3)
            ctx->SetS32(2u, ((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 1376u)));
            // 00113818: BEQ r2, r0, 0x00113830 (delay slot)
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // 0011381C: ADDU r2, r0, r0
                ctx->SetU64(2u, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            else
            {
                // 00113820: LW r3, 0x05B0(r3)
                ctx->SetS32(3u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1424u));
                // 00113824: LHU r2, 0x00C0(r3)
                ctx->SetZ32(2u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192u));
                // 00113828: SRL r2, r2, 2
                ctx->SetS32(2u, ((int)ctx->GetU32(2) >>> 2));
                // 0011382C: ANDI r2, r2, 0x0001 [U64]
                ctx->SetU64(2u, (ctx->GetU64(2) & 1UL));
            }
            // 00113830: BEQ r2, r0, 0x00113848 (delay slot)
            bool _cond13 = ctx->GetU64(2) == ctx->GetU64(0);
            // 00113834: DADDU r4, r17, r0
            ctx->SetU64(4u, (ctx->GetU64(17) + ctx->GetU64(0)));
            // For states 1, 2 and 9 a set bit sends code 73 and a clear bit sends code 21. Both
            // continue at L_113904.
            if (!_cond13)
            {
                // 00113838: JAL sub_001210E8 (0x001210E8)
                ctx->SetU64(31u, 1128512UL);
                // 0011383C: ADDIU r5, r0, 0x0049 [S32]
                ctx->SetS32(5u, 73);
                
                sub_001210E8(ctx, ram);
                // 00113840: BEQ r0, r0, 0x00113904 (delay slot)
                {
                    int _branchCond = 1;
                    // 00113844: LUI r23, 0x0058
                    ctx->SetS32(23u, 5767168);
                    if (_branchCond != 0) goto L_113904;
                }
            }
            // 00113848: JAL sub_001210E8 (0x001210E8)
            ctx->SetU64(31u, 1128528UL);
            // 0011384C: ADDIU r5, r0, 0x0015 [S32]
            ctx->SetS32(5u, 21);
            
            sub_001210E8(ctx, ram);
            // 00113850: BEQ r0, r0, 0x00113904 (delay slot)
            {
                int _branchCond = 1;
                // 00113854: LUI r23, 0x0058
                ctx->SetS32(23u, 5767168);
                if (_branchCond != 0) goto L_113904;
            }
// For the remaining states a set bit sends code 74; otherwise the byte at +0x665 decides.
L_113858:
            // 00113858: LH r2, 0x0560(r3)
            ctx->SetS32(2u, ((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 1376u)));
            // 0011385C: BEQ r2, r0, 0x00113874 (delay slot)
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // 00113860: ADDU r2, r0, r0
                ctx->SetU64(2u, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            else
            {
                // 00113864: LW r3, 0x05B0(r3)
                ctx->SetS32(3u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1424u));
                // 00113868: LHU r2, 0x00C0(r3)
                ctx->SetZ32(2u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192u));
                // 0011386C: SRL r2, r2, 2
                ctx->SetS32(2u, ((int)ctx->GetU32(2) >>> 2));
                // 00113870: ANDI r2, r2, 0x0001 [U64]
                ctx->SetU64(2u, (ctx->GetU64(2) & 1UL));
            }
            // 00113874: BEQ r2, r0, 0x0011388C (delay slot)
            bool _cond14 = ctx->GetU64(2) == ctx->GetU64(0);
            // 00113878: DADDU r4, r17, r0
            ctx->SetU64(4u, (ctx->GetU64(17) + ctx->GetU64(0)));
            if (!_cond14)
            {
                // 0011387C: JAL sub_001210E8 (0x001210E8)
                ctx->SetU64(31u, 1128580UL);
                // 00113880: ADDIU r5, r0, 0x004A [S32]
                ctx->SetS32(5u, 74);
                
                sub_001210E8(ctx, ram);
                // 00113884: BEQ r0, r0, 0x00113904 (delay slot)
                {
                    int _branchCond = 1;
                    // 00113888: LUI r23, 0x0058
                    ctx->SetS32(23u, 5767168);
                    if (_branchCond != 0) goto L_113904;
                }
            }
            // 0011388C: LBU r3, 0x0665(r17)
            ctx->SetZ32(3u, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17u) + 1637u));
            // 00113890: ADDIU r2, r0, 0x0005 [S32]
            ctx->SetS32(2u, 5);
            // 00113894: BEQ r3, r2, 0x001138AC (delay slot)
            bool _cond15 = ctx->GetU64(3) == ctx->GetU64(2);
            // 00113898: ADDIU r2, r0, 0x0009 [S32]
            ctx->SetS32(2u, 9);
            // Byte value 5 gives code 18 via L_1138C0, 9 gives 59 via L_1138B8, and anything else
            // gives 20 via L_113920.
            if (!_cond15)
            {
                // 0011389C: BEQ r3, r2, 0x001138B8 (delay slot)
                bool _cond16 = ctx->GetU64(3) == ctx->GetU64(2);
                // 001138A0: DADDU r4, r17, r0
                ctx->SetU64(4u, (ctx->GetU64(17) + ctx->GetU64(0)));
                // r4 = r17 was loaded in the delay slot, so both targets receive it.
                if (_cond16) goto L_1138B8;
                // 001138A4: BEQ r0, r0, 0x00113920
                goto L_113920;
            }
            // 001138AC: DADDU r4, r17, r0
            ctx->SetU64(4u, (ctx->GetU64(17) + ctx->GetU64(0)));
            // 001138B0: BEQ r0, r0, 0x001138C0 (delay slot)
            {
                int _branchCond = 1;
                // 001138B4: ADDIU r5, r0, 0x0012 [S32]
                ctx->SetS32(5u, 18);
                if (_branchCond != 0) goto L_1138C0;
            }
L_1138B8:
            // 001138B8: DADDU r4, r17, r0
            ctx->SetU64(4u, (ctx->GetU64(17) + ctx->GetU64(0)));
            // 001138BC: ADDIU r5, r0, 0x003B [S32]
            ctx->SetS32(5u, 59);
// This label is entered with r4 = r17 and r5 = 18 or 59. r16 = 0x00580000 is loaded in the delay
// slot and copied to r23 after the next call.
L_1138C0:
            // 001138C0: JAL sub_001210E8 (0x001210E8)
            ctx->SetU64(31u, 1128648UL);
            // 001138C4: LUI r16, 0x0058
            ctx->SetS32(16u, 5767168);
            
            sub_001210E8(ctx, ram);
            // 001138C8: LW r4, 0x0090(r17)
            ctx->SetS32(4u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17u) + 144u));
            // 001138CC: DADDU r5, r2, r0
            ctx->SetU64(5u, (ctx->GetU64(2) + ctx->GetU64(0)));
            // 001138D0: DADDU r6, r18, r0
            ctx->SetU64(6u, (ctx->GetU64(18) + ctx->GetU64(0)));
            // 001138D4: JAL sub_001C0238 (0x001C0238)
            ctx->SetU64(31u, 1128668UL);
            // 001138D8: DADDU r7, r19, r0
            ctx->SetU64(7u, (ctx->GetU64(19) + ctx->GetU64(0)));
            
            // The arguments are the pointer at +0x90, the sub_001210E8 result, sp+240 and sp+244.
            // sp+244 was zeroed before the body's first call.
            sub_001C0238(ctx, ram);
            // 001138DC: DADDU r23, r16, r0
            ctx->SetU64(23u, (ctx->GetU64(16) + ctx->GetU64(0)));
            // 001138E0: LW r2, 0x0000(r18)
            ctx->SetS32(2u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            // 001138E4: ADDIU r4, r16, 0x5560 [S32]
            ctx->SetS32(4u, (ctx->GetS32(16) + 21856));
            // 001138E8: JAL sub_0040D9C0 (0x0040D9C0)
            ctx->SetU64(31u, 1128688UL);
            // 001138EC: LW r5, 0x0000(r2)
            ctx->SetS32(5u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            
            // r4 = 0x00580000 + 0x5560 = 0x00585560. r5 is the first word at the address held in
            // sp+240.
            sub_0040D9C0(ctx, ram);
            // 001138F0: BNE r2, r0, 0x00113944 (delay slot)
            bool _cond17 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // 001138F4: LW r2, 0x00F0(r29)
            ctx->SetS32(2u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29u) + 240u));
            // r2 is reloaded from sp+240 in the delay slot, so L_113944 always finds that word in
            // r2.
            if (_cond17) goto L_113944;
            // 001138F8: DADDU r4, r17, r0
            ctx->SetU64(4u, (ctx->GetU64(17) + ctx->GetU64(0)));
            // 001138FC: JAL sub_001210E8 (0x001210E8)
            ctx->SetU64(31u, 1128708UL);
            // 00113900: ADDIU r5, r0, 0x0014 [S32]
            ctx->SetS32(5u, 20);
            
            // On a zero result, sub_001210E8 is called with code 20 and then sub_001C0238 is
            // called again below with its result.
            sub_001210E8(ctx, ram);
// Every path reaching here has r2 = the sub_001210E8 result and r23 = 0x00580000.
L_113904:
            // 00113904: LW r4, 0x0090(r17)
            ctx->SetS32(4u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17u) + 144u));
            // 00113908: DADDU r5, r2, r0
            ctx->SetU64(5u, (ctx->GetU64(2) + ctx->GetU64(0)));
            // 0011390C: DADDU r6, r18, r0
            ctx->SetU64(6u, (ctx->GetU64(18) + ctx->GetU64(0)));
            // 00113910: JAL sub_001C0238 (0x001C0238)
            ctx->SetU64(31u, 1128728UL);
            // 00113914: DADDU r7, r19, r0
            ctx->SetU64(7u, (ctx->GetU64(19) + ctx->GetU64(0)));
            
            sub_001C0238(ctx, ram);
            // 00113918: BEQ r0, r0, 0x00113944 (delay slot)
            {
                int _branchCond = 1;
                // 0011391C: LW r2, 0x00F0(r29)
                ctx->SetS32(2u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29u) + 240u));
                if (_branchCond != 0) goto L_113944;
            }
// This label is reached with r4 = r17 from the delay slot at 0x1138A0.
L_113920:
            // 00113920: JAL sub_001210E8 (0x001210E8)
            ctx->SetU64(31u, 1128744UL);
            // 00113924: ADDIU r5, r0, 0x0014 [S32]
            ctx->SetS32(5u, 20);
            
            sub_001210E8(ctx, ram);
            // 00113928: LW r4, 0x0090(r17)
            ctx->SetS32(4u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17u) + 144u));
            // 0011392C: DADDU r5, r2, r0
            ctx->SetU64(5u, (ctx->GetU64(2) + ctx->GetU64(0)));
            // 00113930: DADDU r6, r18, r0
            ctx->SetU64(6u, (ctx->GetU64(18) + ctx->GetU64(0)));
            // 00113934: JAL sub_001C0238 (0x001C0238)
            ctx->SetU64(31u, 1128764UL);
            // 00113938: DADDU r7, r19, r0
            ctx->SetU64(7u, (ctx->GetU64(19) + ctx->GetU64(0)));
            
            // No delay slot on this path sets r23, so the base is loaded here.
            sub_001C0238(ctx, ram);
            // 0011393C: LUI r23, 0x0058
            ctx->SetS32(23u, 5767168);
            // 00113940: LW r2, 0x00F0(r29)
            ctx->SetS32(2u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29u) + 240u));
// r19 becomes 0x00585560, replacing sp+244. It is reused as r4 for sub_0040DFA0 when the ratio
// below is zero.
L_113944:
            // 00113944: ADDIU r19, r23, 0x5560 [S32]
            ctx->SetS32(19u, (ctx->GetS32(23) + 21856));
            // 00113948: DADDU r4, r19, r0
            ctx->SetU64(4u, (ctx->GetU64(19) + ctx->GetU64(0)));
            // 0011394C: DADDU r6, r0, r0
            ctx->SetU64(6u, (ctx->GetU64(0) + ctx->GetU64(0)));
            // 00113950: LW r5, 0x0000(r2)
            ctx->SetS32(5u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            // 00113954: JAL sub_004127D8 (0x004127D8)
            ctx->SetU64(31u, 1128796UL);
            // 00113958: DADDU r7, r0, r0
            ctx->SetU64(7u, (ctx->GetU64(0) + ctx->GetU64(0)));
            
            // The arguments are the base, the first word at the address in sp+240, and two zeros.
            sub_004127D8(ctx, ram);
            // 0011395C: DADDU r16, r2, r0
            ctx->SetU64(16u, (ctx->GetU64(2) + ctx->GetU64(0)));
            // A zero result skips the rest of the body, so the status bit stays clear.
            bool _cond18 = ctx->GetU64(16) == ctx->GetU64(0);
            // This is set on both outcomes, so sub_003DD8C0 always receives sp+172.
            ctx->SetS32(18u, (ctx->GetS32(29u) + 172));
            if (!_cond18)
            {
                // With n the word at r16+24 and x the float at r16+112, f0 = (n-2)/(n-1) and f20 =
                // (n-1)/x * f0, which is (n-2)/x up to rounding. For n = 5 and x = 2.0, f0 = 0.75
                // and f20 = 2.0 * 0.75 = 1.5.
                ctx->SetS32(2u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16u) + 24u));
                ctx->SetFpuBits(4u, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16u) + 112u));
                ctx->SetS32(3u, (ctx->GetS32(2) + -2));
                // The bits of r0 put +0.0 in f3, the value f20 is compared against.
                ctx->SetFpuBits(3u, ctx->GetU32(0));
                ctx->SetS32(2u, (ctx->GetS32(2) + -1));
                ctx->SetFpuBits(0u, ctx->GetU32(3));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0u));
                ctx->SetFpuBits(1u, ctx->GetU32(2));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1u));
                // f2 is a bit copy of the already converted f1, so it also holds (float)(n-1).
                ctx->SetFpuBits(2u, ctx->GetFpuBits(1u));
                ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                ctx->F[20] = Ps2Float.Div(ctx->F[2], ctx->F[4]);
                ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
                // n = 2 makes f0 = 0 and, for a finite nonzero x, f20 = 0. That takes the path
                // that calls sub_0040DFA0 instead of scaling.
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[20], ctx->F[3]);
                bool _cond19 = ctx->Cop1Condition;
                // In the delay slot r4 becomes 0x00585560 for sub_0040DFA0. The other path
                // overwrites r4 before using it.
                ctx->SetU64(4u, (ctx->GetU64(19) + ctx->GetU64(0)));
                if (!_cond19)
                {
                    // A nonzero value in sp+156 is passed to sub_004525B8 and cleared before r16
                    // is stored there. The closing code does the same, so this routine never
                    // overwrites a nonzero value in that slot, or drops it with the frame, without
                    // that call.
                    ctx->SetS32(4u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29u) + 156u));
                    if (ctx->GetU64(4) == ctx->GetU64(0))
                    {
                        ctx->SetS32(4u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17u) + 148u));
                    }
                    else
                    {
                        // 001139D0: JAL sub_004525B8 (0x004525B8)
                        ctx->SetU64(31u, 1128920UL);
                        
                        sub_004525B8(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29u) + 156u, ctx->GetU32(0));
                        ctx->SetS32(4u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17u) + 148u));
                    }
                    // These are the same arguments later given to sub_003F1188: the pointer at
                    // r17+0x94 plus 924, and sp+16.
                    ctx->SetU64(5u, (ctx->GetU64(22) + ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29u) + 156u, ctx->GetU32(16));
                    // 001139E8: JAL sub_003F0CF8 (0x003F0CF8)
                    ctx->SetU64(31u, 1128944UL);
                    ctx->SetS32(4u, (ctx->GetS32(4) + 924));
                    
                    sub_003F0CF8(ctx, ram);
                    ctx->SetS32(3u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16u) + 52u));
                    ctx->SetU64(2u, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetS32(5u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29u) + 184u));
                    bool _loop;
                    do
                    {
                        ctx->SetS32(3u, (ctx->GetS32(3) + 36));
                        ctx->SetS32(2u, (ctx->GetS32(2) + -1));
                        // r2 starts at 0 and becomes -1 on the first pass, so the body runs
                        // exactly once: r3 and r5 each advance by 36.
                        _loop = ctx->GetS64(2) >= 0L;
                        ctx->SetS32(5u, (ctx->GetS32(5) + 36));
                    } while (_loop);
                    // This reads the word 48 bytes past the pointer at r16+52.
                    ctx->SetS32(3u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                    // A zero here skips the record and the scaling, but the paired sub_003F1188
                    // call still runs.
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        ctx->SetS32(4u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17u) + 148u));
                    }
                    else
                    {
                        // The sign is tested before the shift, which turns the index into a byte
                        // offset; index 3 gives offset 12.
                        bool _cond20 = ctx->GetS64(3) <= 0L;
                        ctx->SetS32(3u, ((int)ctx->GetU32(3) << 2));
                        if (!_cond20)
                        {
                            ctx->SetS32(2u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16u) + 80u));
                            ctx->SetS32(2u, (ctx->GetS32(2) + ctx->GetS32(3)));
                            // The LDL/LDR pair does an unaligned 8-byte load from the table at the
                            // pointer in r16+80 plus the offset. With the word at +8, this copies
                            // a 12-byte entry to sp+0.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2));
                            ctx->SetS32(4u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29u) + 7u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29u));
                            {
                                int _branchCond = 1;
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29u) + 8u, ctx->GetU32(4));
                                if (_branchCond != 0) goto L_113A88;
                            }
                        }
                        // For a negative index, sub_003D2C30 is called with sp+224, f12 =
                        // (float)(n-2) and the word at *(sp+184)+44. The 12 bytes at sp+224 are
                        // then copied to sp+0, so both paths leave the record there.
                        ctx->SetS32(2u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16u) + 24u));
                        ctx->SetS32(4u, (ctx->GetS32(29u) + 224));
                        ctx->SetS32(2u, (ctx->GetS32(2) + -2));
                        ctx->SetFpuBits(12u, ctx->GetU32(2));
                        ctx->F[12] = Ps2Float.CvtSW((int)ctx->GetFpuBits(12u));
                        // 00113A68: JAL sub_003D2C30 (0x003D2C30)
                        ctx->SetU64(31u, 1129072UL);
                        ctx->SetS32(5u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                        
                        sub_003D2C30(ctx, ram);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29u) + 231u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29u) + 224u);
                        ctx->SetS32(3u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29u) + 232u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29u) + 7u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29u) + 8u, ctx->GetU32(3));
L_113A88:
                        ctx->SetS32(2u, 4784128);
                        // f1 is the second word of the 12-byte record at sp+0.
                        ctx->SetFpuBits(1u, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29u) + 4u));
                        // The address is 0x00490000 + 7824 = 0x00491E90.
                        ctx->SetFpuBits(0u, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 7824u));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                        // Scaling happens only when that constant is less than the record's second
                        // float.
                        if (!ctx->Cop1Condition)
                        {
                            ctx->SetS32(4u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17u) + 148u));
                        }
                        else
                        {
                            // 0x41800000 is the IEEE-754 single-precision bit pattern of 16.0.
                            ctx->SetS32(1u, 1098907648);
                            ctx->SetFpuBits(0u, ctx->GetU32(1));
                            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                            // This path is reached only when f20 compared unequal to 0.0. The
                            // stored value is the record's second float * 16 / f20; with 3.0 and
                            // f20 = 1.5 the float written at r20 is 32.0.
                            ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[20]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetFpuBits(1u));
                            ctx->SetS32(4u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17u) + 148u));
                        }
                    }
                    // This pairs with the sub_003F0CF8 call above and uses the same two arguments.
                    ctx->SetU64(5u, (ctx->GetU64(22) + ctx->GetU64(0)));
                    // 00113ACC: JAL sub_003F1188 (0x003F1188)
                    ctx->SetU64(31u, 1129172UL);
                    ctx->SetS32(4u, (ctx->GetS32(4) + 924));
                    
                    sub_003F1188(ctx, ram);
                    {
                        int _branchCond = 1;
                        ctx->SetS32(2u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17u) + 224u));
                        if (_branchCond != 0) goto L_113B08;
                    }
                }
                // When the ratio is 0.0, sub_0040DFA0 gets 0x00585560, r16 and 1. r16 is not kept
                // in sp+156 on this path.
                ctx->SetU64(5u, (ctx->GetU64(16) + ctx->GetU64(0)));
                // 00113AE0: JAL sub_0040DFA0 (0x0040DFA0)
                ctx->SetU64(31u, 1129192UL);
                ctx->SetS32(6u, 1);
                
                sub_0040DFA0(ctx, ram);
                ctx->SetS32(4u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29u) + 156u));
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29u) + 156u, ctx->GetU32(0));
                }
                else
                {
                    // 00113AF4: JAL sub_004525B8 (0x004525B8)
                    ctx->SetU64(31u, 1129212UL);
                    
                    sub_004525B8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29u) + 156u, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29u) + 156u, ctx->GetU32(0));
                }
                ctx->SetS32(2u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17u) + 224u));
L_113B08:
                ctx->SetU64(2u, (ctx->GetU64(2) | ctx->GetU64(21)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17u) + 224u, ctx->GetU32(2));
            }
        }
        // This runs on every path: sub_00124A28 with sp+188 and 2, then sub_003DD8C0 with sp+172.
        ctx->SetS32(4u, (ctx->GetS32(29u) + 188));
        // 00113B14: JAL sub_00124A28 (0x00124A28)
        ctx->SetU64(31u, 1129244UL);
        ctx->SetS32(5u, 2);
        
        sub_00124A28(ctx, ram);
        // 00113B1C: JAL sub_003DD8C0 (0x003DD8C0)
        ctx->SetU64(31u, 1129252UL);
        ctx->SetU64(4u, (ctx->GetU64(18) + ctx->GetU64(0)));
        
        sub_003DD8C0(ctx, ram);
        ctx->SetS32(4u, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29u) + 156u));
        bool _cond21 = ctx->GetU64(4) == ctx->GetU64(0);
        // r16 is restored in the delay slot whether or not the release call runs.
        ctx->SetVec(16u, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29u) + 384u));
        if (!_cond21)
        {
            // 00113B30: JAL sub_004525B8 (0x004525B8)
            ctx->SetU64(31u, 1129272UL);
            
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29u) + 156u, ctx->GetU32(0));
            // r16 is reloaded after sub_004525B8 so that it holds the saved value whatever that
            // call left in it.
            ctx->SetVec(16u, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29u) + 384u));
        }
        ctx->SetVec(17u, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29u) + 368u));
        ctx->SetVec(18u, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29u) + 352u));
        ctx->SetVec(19u, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29u) + 336u));
        ctx->SetVec(20u, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29u) + 320u));
        ctx->SetVec(21u, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29u) + 304u));
        ctx->SetVec(22u, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29u) + 288u));
        ctx->SetVec(23u, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29u) + 272u));
        // r31 comes back from sp+256, and OnReturn receives that caller address.
        ctx->SetU64(31u, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29u) + 256u));
        // Only the 32 bits of f20 saved at sp+400 are restored.
        ctx->SetFpuBits(20u, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29u) + 400u));
        // This pops the 416-byte frame allocated at entry.
        ctx->SetS32(29u, (ctx->GetS32(29u) + 416));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31u));
    }
}
