// AUTO-GENERATED — do not edit
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_001BF480(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x1BF480u, ctx, ram)) return;
            // ADDIU
            ctx->SetS32(29, (ctx->GetS32(29) + -48));
            // LUI
            ctx->SetS32(3, 4784128);
            // SQ
            Write128(ctx, ram, ((ctx->GetU32(29) + 32)), ctx->GetVec(16));
            // SLL
            ctx->SetS32(5, (((int)ctx->GetU32(5)) << 16));
            // LW
            ctx->SetS32(2, ((int)Read32(ctx, ram, (ctx->GetU32(3) + 9228))));
            // SRA
            ctx->SetS32(5, (ctx->GetS32(5) >> 16));
            // SQ
            Write128(ctx, ram, ((ctx->GetU32(29) + 16)), ctx->GetVec(17));
            // ADDU
            ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
            // BEQ
            // BEQ_DELAY_SLOT — executed before both paths
            bool _beq_cond_0 = !((ctx->GetU64(2) == ctx->GetU64(0)));
            // SD
            Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!_beq_cond_0)
            {
                // BEQ delay slot
                // LHU
                ctx->SetZ32(2, ((uint)Read16(ctx, ram, (ctx->GetU32(16) + 68))));
                // ADDU
                ctx->SetS32(2, (ctx->GetS32(5) + ctx->GetS32(2)));
                int _beq_0 = (1);
                // SH
                Write16(ctx, ram, ((ctx->GetU32(16) + 68)), ((ushort)ctx->GetU32(2)));
                if (_beq_0 != 0)
                    goto L0;
            }
            // SW
            Write32(ctx, ram, ((ctx->GetU32(3) + 9228)), ctx->GetU32(0));
            L0:
            // LUI
            ctx->SetS32(2, 4915200);
            // LH
            ctx->SetS32(3, ((int)(short)Read16(ctx, ram, (ctx->GetU32(16) + 68))));
            // LH
            ctx->SetS32(4, ((int)(short)Read16(ctx, ram, ((ctx->GetU32(2) + 26384) & 0xFFFFFFFFu))));
            // LHU
            ctx->SetZ32(8, ((uint)Read16(ctx, ram, ((ctx->GetU32(2) + 26384) & 0xFFFFFFFFu))));
            // SLT
            ctx->SetU64(3, (ulong)((ctx->GetS64(3) < ctx->GetS64(4)) ? 1 : 0));
            // BEQ
            // BEQ_DELAY_SLOT — executed before both paths
            bool _beq_cond_1 = !((ctx->GetU64(3) == ctx->GetU64(0)));
            // LHU
            ctx->SetZ32(5, ((uint)Read16(ctx, ram, (ctx->GetU32(16) + 68))));
            if (!_beq_cond_1)
            {
                // BEQ delay slot
                // LHU
                ctx->SetZ32(2, ((uint)Read16(ctx, ram, (ctx->GetU32(16) + 66))));
                // SUBU
                ctx->SetS32(4, (ctx->GetS32(5) - ctx->GetS32(8)));
                // LUI
                ctx->SetS32(3, 4915200);
                // SH
                Write16(ctx, ram, ((ctx->GetU32(16) + 68)), ((ushort)ctx->GetU32(4)));
                // ADDIU
                ctx->SetS32(8, (ctx->GetS32(2) + 1));
                // LH
                ctx->SetS32(5, ((int)(short)Read16(ctx, ram, ((ctx->GetU32(3) + 26382) & 0xFFFFFFFFu))));
                // SLL
                ctx->SetS32(2, (((int)ctx->GetU32(8)) << 16));
                // LHU
                ctx->SetZ32(9, ((uint)Read16(ctx, ram, ((ctx->GetU32(3) + 26382) & 0xFFFFFFFFu))));
                // SRA
                ctx->SetS32(2, (ctx->GetS32(2) >> 16));
                // SLT
                ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(5)) ? 1 : 0));
                // BEQ
                // BEQ_DELAY_SLOT — executed before both paths
                bool _beq_cond_2 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                // SH
                Write16(ctx, ram, ((ctx->GetU32(16) + 66)), ((ushort)ctx->GetU32(8)));
                if (!_beq_cond_2)
                {
                    // BEQ delay slot
                    // LHU
                    ctx->SetZ32(3, ((uint)Read16(ctx, ram, (ctx->GetU32(16) + 56))));
                    // SUBU
                    ctx->SetS32(2, (ctx->GetS32(8) - ctx->GetS32(9)));
                    // SH
                    Write16(ctx, ram, ((ctx->GetU32(16) + 66)), ((ushort)ctx->GetU32(2)));
                    // ADDIU
                    ctx->SetS32(17, (1));
                    // ADDIU
                    ctx->SetS32(3, (ctx->GetS32(3) + 1));
                    // LUI
                    ctx->SetS32(4, 4915200);
                    // SH
                    Write16(ctx, ram, ((ctx->GetU32(16) + 56)), ((ushort)ctx->GetU32(3)));
                    // SW
                    Write32(ctx, ram, ((ctx->GetU32(6) + 0)), ctx->GetU32(17));
                    // LH
                    ctx->SetS32(3, ((int)(short)Read16(ctx, ram, ((ctx->GetU32(4) + 26380) & 0xFFFFFFFFu))));
                    // LH
                    ctx->SetS32(2, ((int)(short)Read16(ctx, ram, (ctx->GetU32(16) + 56))));
                    // LHU
                    ctx->SetZ32(6, ((uint)Read16(ctx, ram, ((ctx->GetU32(4) + 26380) & 0xFFFFFFFFu))));
                    // SLT
                    ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(3)) ? 1 : 0));
                    // BEQ
                    // BEQ_DELAY_SLOT — executed before both paths
                    bool _beq_cond_3 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                    // LHU
                    ctx->SetZ32(5, ((uint)Read16(ctx, ram, (ctx->GetU32(16) + 56))));
                    if (!_beq_cond_3)
                    {
                        // BEQ delay slot
                        // LHU
                        ctx->SetZ32(3, ((uint)Read16(ctx, ram, (ctx->GetU32(16) + 112))));
                        // SUBU
                        ctx->SetS32(4, (ctx->GetS32(5) - ctx->GetS32(6)));
                        // LHU
                        ctx->SetZ32(2, ((uint)Read16(ctx, ram, (ctx->GetU32(16) + 58))));
                        // LUI
                        ctx->SetS32(5, 5308416);
                        // ADDIU
                        ctx->SetS32(3, (ctx->GetS32(3) + 1));
                        // SH
                        Write16(ctx, ram, ((ctx->GetU32(16) + 56)), ((ushort)ctx->GetU32(4)));
                        // ADDIU
                        ctx->SetS32(2, (ctx->GetS32(2) + 1));
                        // SH
                        Write16(ctx, ram, ((ctx->GetU32(16) + 112)), ((ushort)ctx->GetU32(3)));
                        // SH
                        Write16(ctx, ram, ((ctx->GetU32(16) + 58)), ((ushort)ctx->GetU32(2)));
                        // SW
                        Write32(ctx, ram, ((ctx->GetU32(7) + 0)), ctx->GetU32(17));
                        // JAL
                        ctx->SetU64(31, 1832304UL);
                        // LW
                        ctx->SetS32(4, ((int)Read32(ctx, ram, ((ctx->GetU32(5) + 4294944388) & 0xFFFFFFFFu))));
                        sub_00255008(ctx, ram);
                        // LUI
                        ctx->SetS32(3, 4915200);
                        // LH
                        ctx->SetS32(4, ((int)(short)Read16(ctx, ram, (ctx->GetU32(16) + 58))));
                        // LH
                        ctx->SetS32(2, ((int)(short)Read16(ctx, ram, ((ctx->GetU32(3) + 26374) & 0xFFFFFFFFu))));
                        // SLT
                        ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(4)) ? 1 : 0));
                        // BEQ
                        // BEQ_DELAY_SLOT — executed before both paths
                        bool _beq_cond_4 = ((ctx->GetU64(2) == ctx->GetU64(0)));
                        // LHU
                        ctx->SetZ32(5, ((uint)Read16(ctx, ram, ((ctx->GetU32(3) + 26374) & 0xFFFFFFFFu))));
                        if (!_beq_cond_4)
                        {
                            // LHU
                            ctx->SetZ32(3, ((uint)Read16(ctx, ram, (ctx->GetU32(16) + 70))));
                            // LUI
                            ctx->SetS32(2, 4915200);
                            // LH
                            ctx->SetS32(4, ((int)(short)Read16(ctx, ram, ((ctx->GetU32(2) + 26376) & 0xFFFFFFFFu))));
                            // ADDIU
                            ctx->SetS32(3, (ctx->GetS32(3) + 1));
                            // SH
                            Write16(ctx, ram, ((ctx->GetU32(16) + 58)), ((ushort)ctx->GetU32(17)));
                            // SLL
                            ctx->SetS32(2, (((int)ctx->GetU32(3)) << 16));
                            // SRA
                            ctx->SetS32(2, (ctx->GetS32(2) >> 16));
                            // SLT
                            ctx->SetU64(4, (ulong)((ctx->GetS64(4) < ctx->GetS64(2)) ? 1 : 0));
                            // BEQ
                            // BEQ_DELAY_SLOT — executed before both paths
                            bool _beq_cond_5 = ((ctx->GetU64(4) == ctx->GetU64(0)));
                            // SH
                            Write16(ctx, ram, ((ctx->GetU32(16) + 70)), ((ushort)ctx->GetU32(3)));
                            if (!_beq_cond_5)
                            {
                                // LHU
                                ctx->SetZ32(2, ((uint)Read16(ctx, ram, (ctx->GetU32(16) + 72))));
                                // SH
                                Write16(ctx, ram, ((ctx->GetU32(16) + 70)), ((ushort)ctx->GetU32(17)));
                                // ADDIU
                                ctx->SetS32(2, (ctx->GetS32(2) + 1));
                                // SH
                                Write16(ctx, ram, ((ctx->GetU32(16) + 72)), ((ushort)ctx->GetU32(2)));
                            }
                            // SH
                            Write16(ctx, ram, ((ctx->GetU32(16) + 114)), ((ushort)ctx->GetU32(5)));
                        }
                    }
                }
            }
            // JAL
            ctx->SetU64(31, 1832396UL);
            // ADDIU
            ctx->SetS32(4, (ctx->GetS32(16) + 204));
            sub_001C20D8(ctx, ram);
            // LQ
            ctx->SetVec(16, Read128(ctx, ram, ((ctx->GetU32(29) + 32))));
            // LQ
            ctx->SetVec(17, Read128(ctx, ram, ((ctx->GetU32(29) + 16))));
            // LD
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
            // JR
            // JR_DELAY_SLOT — executed before return check
            // ADDIU
            ctx->SetS32(29, (ctx->GetS32(29) + 48));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }

        public static unsafe void sub_001BF5E0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x1BF5E0u, ctx, ram)) return;
            // ADDIU
            ctx->SetS32(29, (ctx->GetS32(29) + -64));
            // LUI
            ctx->SetS32(3, -859045888);
            // SQ
            Write128(ctx, ram, ((ctx->GetU32(29) + 48)), ctx->GetVec(16));
            // ORI
            ctx->SetU64(3, (ctx->GetU64(3) | 52429UL));
            // SD
            Write64(ctx, ram, ((ctx->GetU32(29) + 32)), ctx->GetU64(31));
            // ADDU
            ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
            // ANDI
            ctx->SetU64(5, (ctx->GetU64(5) & 65535UL));
            // ANDI
            ctx->SetU64(6, (ctx->GetU64(6) & 65535UL));
            // LW
            ctx->SetS32(10, ((int)Read32(ctx, ram, ((ctx->GetU32(16) + 16) & 0xFFFFFFFFu))));
            // ANDI
            ctx->SetU64(8, (ctx->GetU64(8) & 65535UL));
            // LW
            ctx->SetS32(2, ((int)Read32(ctx, ram, ((ctx->GetU32(16) + 20) & 0xFFFFFFFFu))));
            // SUBU
            ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(10)));
            // MULT
            {
                long _mult_result = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                ctx->LO = (ulong)(int)_mult_result;
                ctx->HI = (ulong)(int)(_mult_result >> 32);
                ctx->SetS32(2, (int)_mult_result);
            }
            // SRA
            ctx->SetS32(2, (ctx->GetS32(2) >> 2));
            // BEQ
            // BEQ_DELAY_SLOT — executed before both paths
            bool _beq_cond_6 = ((ctx->GetU64(2) == ctx->GetU64(0)));
            // ADDU
            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!_beq_cond_6)
            {
                // ADDU
                ctx->SetU64(9, (ctx->GetU64(2) + ctx->GetU64(0)));
                // ADDU
                ctx->SetU64(3, (ctx->GetU64(10) + ctx->GetU64(0)));
                bool _do_cond_7;
                do
                {
                    // LHU
                    ctx->SetZ32(2, ((uint)Read16(ctx, ram, ((ctx->GetU32(3) + 0) & 0xFFFFFFFFu))));
                    // BEQ
                    // BEQ_DELAY_SLOT — executed before both paths
                    bool _beq_cond_8 = !((ctx->GetU64(2) == ctx->GetU64(5)));
                    // ADDIU
                    ctx->SetS32(4, (ctx->GetS32(4) + 1));
                    if (!_beq_cond_8)
                    {
                        // BEQ delay slot
                        // LHU
                        ctx->SetZ32(2, ((uint)Read16(ctx, ram, ((ctx->GetU32(3) + 2) & 0xFFFFFFFFu))));
                        // BEQ
                        // BEQ_DELAY_SLOT — executed before both paths
                        bool _beq_cond_9 = !((ctx->GetU64(2) == ctx->GetU64(6)));
                        if (!_beq_cond_9)
                        {
                            // BEQ delay slot
                            // LW
                            ctx->SetS32(2, ((int)Read32(ctx, ram, ((ctx->GetU32(3) + 4) & 0xFFFFFFFFu))));
                            // BEQ
                            // BEQ_DELAY_SLOT — executed before both paths
                            bool _beq_cond_10 = !((ctx->GetU64(2) == ctx->GetU64(7)));
                            // ADDIU
                            ctx->SetS32(2, (1));
                            if (!_beq_cond_10)
                            {
                                // BEQ delay slot
                                goto L2;
                            }
                        }
                    }
                    // SLTU
                    ctx->SetU64(2, (ulong)((ctx->GetU64(4) < ctx->GetU64(9)) ? 1 : 0));
                    // BNE
                    _do_cond_7 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                    // ADDIU
                    ctx->SetS32(3, (ctx->GetS32(3) + 20));
                } while (_do_cond_7);
            }
            // LHU
            ctx->SetZ32(2, ((uint)Read16(ctx, ram, (ctx->GetU32(16) + 36))));
            // SH
            Write16(ctx, ram, ((ctx->GetU32(29) + 0)), ((ushort)ctx->GetU32(5)));
            // SW
            Write32(ctx, ram, ((ctx->GetU32(29) + 4)), ctx->GetU32(7));
            // SH
            Write16(ctx, ram, ((ctx->GetU32(29) + 8)), ((ushort)ctx->GetU32(8)));
            // SH
            Write16(ctx, ram, ((ctx->GetU32(29) + 2)), ((ushort)ctx->GetU32(6)));
            // SW
            Write32(ctx, ram, ((ctx->GetU32(29) + 12)), ctx->GetU32(0));
            // BEQ
            // BEQ_DELAY_SLOT — executed before both paths
            bool _beq_cond_11 = !((ctx->GetU64(6) == ctx->GetU64(2)));
            // SW
            Write32(ctx, ram, ((ctx->GetU32(29) + 16)), ctx->GetU32(0));
            if (!_beq_cond_11)
            {
                // BEQ delay slot
                // ADDU
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                // JAL
                ctx->SetU64(31, 1832580UL);
                // ADDU
                ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                sub_001E0EF0(ctx, ram);
                // BEQ
                // BEQ_DELAY_SLOT — executed before both paths
                bool _beq_cond_12 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                // ADDIU
                ctx->SetS32(4, (ctx->GetS32(16) + 16));
                if (_beq_cond_12)
                    goto L0;
                int _beq_12 = (1);
                // ADDU
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (_beq_12 != 0)
                    goto L2;
            }
            // ADDIU
            ctx->SetS32(4, (ctx->GetS32(16) + 16));
            L0:
            // LW
            ctx->SetS32(5, ((int)Read32(ctx, ram, ((ctx->GetU32(4) + 4) & 0xFFFFFFFFu))));
            // LW
            ctx->SetS32(2, ((int)Read32(ctx, ram, ((ctx->GetU32(4) + 8) & 0xFFFFFFFFu))));
            // SLTU
            ctx->SetU64(2, (ulong)((ctx->GetU64(5) < ctx->GetU64(2)) ? 1 : 0));
            // BEQ
            bool _beq_cond_13 = ((ctx->GetU64(2) == ctx->GetU64(0)));
            if (!_beq_cond_13)
            {
                // LW
                ctx->SetS32(2, ((int)Read32(ctx, ram, (ctx->GetU32(16) + 20))));
                // ADDU
                ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                // ADDIU
                ctx->SetS32(2, (ctx->GetS32(2) + 20));
                // SW
                Write32(ctx, ram, ((ctx->GetU32(16) + 20)), ctx->GetU32(2));
                // LDL
                LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 7));
                // LDR
                LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                // LDL
                LoadDoubleLeft(ctx, ram, 4, (ctx->GetU32(29) + 15));
                // LDR
                LoadDoubleRight(ctx, ram, 4, (ctx->GetU32(29) + 8));
                // LW
                ctx->SetS32(5, ((int)Read32(ctx, ram, (ctx->GetU32(29) + 16))));
                // SDL
                StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(3) + 7));
                // SDR
                StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3));
                // SDL
                StoreDoubleLeft(ctx, ram, 4, (ctx->GetU32(3) + 15));
                // SDR
                StoreDoubleRight(ctx, ram, 4, (ctx->GetU32(3) + 8));
                int _beq_13 = (1);
                // SW
                Write32(ctx, ram, ((ctx->GetU32(3) + 16)), ctx->GetU32(5));
                if (_beq_13 != 0)
                    goto L1;
            }
            // JAL
            ctx->SetU64(31, 1832688UL);
            // ADDU
            ctx->SetU64(6, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_001D5C08(ctx, ram);
            L1:
            // ADDIU
            ctx->SetS32(2, (1));
            L2:
            // LQ
            ctx->SetVec(16, Read128(ctx, ram, ((ctx->GetU32(29) + 48))));
            // LD
            ctx->SetU64(31, Read64(ctx, ram, ((ctx->GetU32(29) + 32))));
            // JR
            // JR_DELAY_SLOT — executed before return check
            // ADDIU
            ctx->SetS32(29, (ctx->GetS32(29) + 64));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }

        public static unsafe void sub_001BF708(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x1BF708u, ctx, ram)) return;
            // ADDIU
            ctx->SetS32(29, (ctx->GetS32(29) + -80));
            // LUI
            ctx->SetS32(2, -859045888);
            // SQ
            Write128(ctx, ram, ((ctx->GetU32(29) + 64)), ctx->GetVec(16));
            // ORI
            ctx->SetU64(2, (ctx->GetU64(2) | 52429UL));
            // SQ
            Write128(ctx, ram, ((ctx->GetU32(29) + 48)), ctx->GetVec(17));
            // ADDU
            ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
            // SQ
            Write128(ctx, ram, ((ctx->GetU32(29) + 32)), ctx->GetVec(18));
            // ADDIU
            ctx->SetS32(9, (ctx->GetS32(16) + 16));
            // SQ
            Write128(ctx, ram, ((ctx->GetU32(29) + 16)), ctx->GetVec(19));
            // ANDI
            ctx->SetU64(10, (ctx->GetU64(5) & 65535UL));
            // SD
            Write64(ctx, ram, ((ctx->GetU32(29) + 0)), ctx->GetU64(31));
            // ANDI
            ctx->SetU64(6, (ctx->GetU64(6) & 65535UL));
            // LW
            ctx->SetS32(4, ((int)Read32(ctx, ram, ((ctx->GetU32(16) + 16) & 0xFFFFFFFFu))));
            // LW
            ctx->SetS32(3, ((int)Read32(ctx, ram, ((ctx->GetU32(9) + 4) & 0xFFFFFFFFu))));
            // SUBU
            ctx->SetS32(3, (ctx->GetS32(3) - ctx->GetS32(4)));
            // MULT
            {
                long _mult_result = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)_mult_result;
                ctx->HI = (ulong)(int)(_mult_result >> 32);
                ctx->SetS32(3, (int)_mult_result);
            }
            // SRA
            ctx->SetS32(3, (ctx->GetS32(3) >> 2));
            // BEQ
            // BEQ_DELAY_SLOT — executed before both paths
            bool _beq_cond_29 = ((ctx->GetU64(3) == ctx->GetU64(0)));
            // ADDU
            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!_beq_cond_29)
            {
                // LUI
                ctx->SetS32(8, -859045888);
                // ADDU
                ctx->SetU64(17, (ctx->GetU64(9) + ctx->GetU64(0)));
                // ORI
                ctx->SetU64(8, (ctx->GetU64(8) | 52429UL));
                // ADDU
                ctx->SetU64(19, (ctx->GetU64(0) + ctx->GetU64(0)));
                bool _do_cond_30;
                do
                {
                    // LW
                    ctx->SetS32(2, ((int)Read32(ctx, ram, ((ctx->GetU32(16) + 16) & 0xFFFFFFFFu))));
                    // ADDU
                    ctx->SetS32(5, (ctx->GetS32(2) + ctx->GetS32(19)));
                    // LHU
                    ctx->SetZ32(3, ((uint)Read16(ctx, ram, ((ctx->GetU32(5) + 0) & 0xFFFFFFFFu))));
                    // BNE
                    if (ctx->GetU64(3) != ctx->GetU64(10))
                    {
                        // LW
                        ctx->SetS32(2, ((int)Read32(ctx, ram, ((ctx->GetU32(17) + 4) & 0xFFFFFFFFu))));
                    }
                    else
                    {
                        // LHU
                        ctx->SetZ32(2, ((uint)Read16(ctx, ram, ((ctx->GetU32(5) + 2) & 0xFFFFFFFFu))));
                        // BNE
                        if (ctx->GetU64(2) != ctx->GetU64(6))
                        {
                            // LW
                            ctx->SetS32(2, ((int)Read32(ctx, ram, ((ctx->GetU32(17) + 4) & 0xFFFFFFFFu))));
                        }
                        else
                        {
                            // LW
                            ctx->SetS32(2, ((int)Read32(ctx, ram, ((ctx->GetU32(5) + 4) & 0xFFFFFFFFu))));
                            // BNE
                            if (ctx->GetU64(2) != ctx->GetU64(7))
                            {
                                // LW
                                ctx->SetS32(2, ((int)Read32(ctx, ram, ((ctx->GetU32(17) + 4) & 0xFFFFFFFFu))));
                            }
                            else
                            {
                                // LW
                                ctx->SetS32(2, ((int)Read32(ctx, ram, ((ctx->GetU32(5) + 12) & 0xFFFFFFFFu))));
                                // ADDIU
                                ctx->SetS32(18, (1));
                                // BNE
                                if (ctx->GetU64(2) != ctx->GetU64(18))
                                {
                                    // LW
                                    ctx->SetS32(2, ((int)Read32(ctx, ram, ((ctx->GetU32(16) + 32) & 0xFFFFFFFFu))));
                                }
                                else
                                {
                                    // JAL
                                    ctx->SetU64(31, 1832876UL);
                                    // ADDU
                                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                                    sub_001E0F88(ctx, ram);
                                    // LW
                                    ctx->SetS32(2, ((int)Read32(ctx, ram, ((ctx->GetU32(16) + 32) & 0xFFFFFFFFu))));
                                }
                                // BEQ
                                bool _beq_cond_31 = ((ctx->GetU64(2) == ctx->GetU64(0)));
                                // LW
                                ctx->SetS32(2, ((int)Read32(ctx, ram, ((ctx->GetU32(16) + 16) & 0xFFFFFFFFu))));
                                if (!_beq_cond_31)
                                {
                                    // ADDU
                                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(19)));
                                    int _beq_31 = (1);
                                    // SW
                                    Write32(ctx, ram, ((ctx->GetU32(2) + 16) & 0xFFFFFFFFu), ctx->GetU32(18));
                                    if (_beq_31 != 0)
                                        break;
                                }
                                // LW
                                ctx->SetS32(5, ((int)Read32(ctx, ram, ((ctx->GetU32(17) + 4) & 0xFFFFFFFFu))));
                                // ADDU
                                ctx->SetS32(4, (ctx->GetS32(2) + ctx->GetS32(19)));
                                // ADDIU
                                ctx->SetS32(3, (ctx->GetS32(4) + 20));
                                // SLTU
                                ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
                                // BEQ
                                // BEQ_DELAY_SLOT — executed before both paths
                                bool _beq_cond_32 = ((ctx->GetU64(2) == ctx->GetU64(0)));
                                // ADDU
                                ctx->SetU64(2, (ctx->GetU64(3) + ctx->GetU64(0)));
                                if (!_beq_cond_32)
                                {
                                    // ADDU
                                    ctx->SetU64(3, (ctx->GetU64(4) + ctx->GetU64(0)));
                                    bool _do_cond_33;
                                    do
                                    {
                                        // LDL
                                        LoadDoubleLeft(ctx, ram, 4, (ctx->GetU32(2) + 7));
                                        // LDR
                                        LoadDoubleRight(ctx, ram, 4, ctx->GetU32(2));
                                        // LDL
                                        LoadDoubleLeft(ctx, ram, 6, (ctx->GetU32(2) + 15));
                                        // LDR
                                        LoadDoubleRight(ctx, ram, 6, (ctx->GetU32(2) + 8));
                                        // LW
                                        ctx->SetS32(7, ((int)Read32(ctx, ram, ((ctx->GetU32(2) + 16) & 0xFFFFFFFFu))));
                                        // SDL
                                        StoreDoubleLeft(ctx, ram, 4, (ctx->GetU32(3) + 7));
                                        // SDR
                                        StoreDoubleRight(ctx, ram, 4, ctx->GetU32(3));
                                        // SDL
                                        StoreDoubleLeft(ctx, ram, 6, (ctx->GetU32(3) + 15));
                                        // SDR
                                        StoreDoubleRight(ctx, ram, 6, (ctx->GetU32(3) + 8));
                                        // SW
                                        Write32(ctx, ram, ((ctx->GetU32(3) + 16) & 0xFFFFFFFFu), ctx->GetU32(7));
                                        // ADDIU
                                        ctx->SetS32(2, (ctx->GetS32(2) + 20));
                                        // BNE
                                        _do_cond_33 = !((ctx->GetU64(2) == ctx->GetU64(5)));
                                        // ADDIU
                                        ctx->SetS32(3, (ctx->GetS32(3) + 20));
                                    } while (_do_cond_33);
                                }
                                // LW
                                ctx->SetS32(2, ((int)Read32(ctx, ram, ((ctx->GetU32(17) + 4) & 0xFFFFFFFFu))));
                                // ADDIU
                                ctx->SetS32(2, (ctx->GetS32(2) + -20));
                                int _beq_34 = (1);
                                // SW
                                Write32(ctx, ram, ((ctx->GetU32(17) + 4) & 0xFFFFFFFFu), ctx->GetU32(2));
                                if (_beq_34 != 0)
                                    break;
                            }
                        }
                    }
                    // ADDIU
                    ctx->SetS32(4, (ctx->GetS32(4) + 1));
                    // LW
                    ctx->SetS32(3, ((int)Read32(ctx, ram, ((ctx->GetU32(16) + 16) & 0xFFFFFFFFu))));
                    // SUBU
                    ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
                    // MULT
                    {
                        long _mult_result = (long)ctx->GetS32(2) * (long)ctx->GetS32(8);
                        ctx->LO = (ulong)(int)_mult_result;
                        ctx->HI = (ulong)(int)(_mult_result >> 32);
                        ctx->SetS32(2, (int)_mult_result);
                    }
                    // SRA
                    ctx->SetS32(2, (ctx->GetS32(2) >> 2));
                    // SLTU
                    ctx->SetU64(2, (ulong)((ctx->GetU64(4) < ctx->GetU64(2)) ? 1 : 0));
                    // BNE
                    _do_cond_30 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                    // ADDIU
                    ctx->SetS32(19, (ctx->GetS32(19) + 20));
                } while (_do_cond_30);
            }
            // LW
            ctx->SetS32(2, ((int)Read32(ctx, ram, ((ctx->GetU32(16) + 20) & 0xFFFFFFFFu))));
            // LUI
            ctx->SetS32(3, -859045888);
            // LW
            ctx->SetS32(4, ((int)Read32(ctx, ram, ((ctx->GetU32(16) + 16) & 0xFFFFFFFFu))));
            // ORI
            ctx->SetU64(3, (ctx->GetU64(3) | 52429UL));
            // SUBU
            ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(4)));
            // MULT
            {
                long _mult_result = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                ctx->LO = (ulong)(int)_mult_result;
                ctx->HI = (ulong)(int)(_mult_result >> 32);
                ctx->SetS32(2, (int)_mult_result);
            }
            // SRA
            ctx->SetS32(2, (ctx->GetS32(2) >> 2));
            // BEQ
            bool _beq_cond_35 = !((ctx->GetU64(2) == ctx->GetU64(0)));
            if (_beq_cond_35)
            {
                // LQ
                ctx->SetVec(16, Read128(ctx, ram, ((ctx->GetU32(29) + 64))));
            }
            else
            {
                // JAL
                ctx->SetU64(31, 1833072UL);
                // ADDU
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_001E1178(ctx, ram);
                // SH
                Write16(ctx, ram, ((ctx->GetU32(16) + 36)), ((ushort)ctx->GetU32(0)));
                // LQ
                ctx->SetVec(16, Read128(ctx, ram, ((ctx->GetU32(29) + 64))));
            }
            // LQ
            ctx->SetVec(17, Read128(ctx, ram, ((ctx->GetU32(29) + 48))));
            // LQ
            ctx->SetVec(18, Read128(ctx, ram, ((ctx->GetU32(29) + 32))));
            // LQ
            ctx->SetVec(19, Read128(ctx, ram, ((ctx->GetU32(29) + 16))));
            // LD
            ctx->SetU64(31, Read64(ctx, ram, ((ctx->GetU32(29) + 0))));
            // JR
            // JR_DELAY_SLOT — executed before return check
            // ADDIU
            ctx->SetS32(29, (ctx->GetS32(29) + 80));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }
    }
}
