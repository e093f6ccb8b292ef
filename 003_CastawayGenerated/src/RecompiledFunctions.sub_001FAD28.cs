/*
 * Maps a small signed index to a pair of 16-bit values and stores them at the halfword addresses
 * held in registers 7 and 8. The low 16 bits of register 5 select a case through a table of code
 * addresses in emulated memory. The low 16 bits of register 6 act as a base that several cases add
 * a fixed offset to. Indices outside 0 to 16 store zero to both halfwords, and a table word that
 * matches no known case is passed to RuntimeDispatcher.JumpIndirect. Every local path ends by
 * returning to the address in register 31 through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_001FAD28(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001FAD28u, ctx, ram)) return;
            // Shifting left by 16 here and arithmetic-shifting right by 16 two lines below
            // sign-extends the low halfword, so 0x0001FFFF becomes -1 in register 3.
            ctx->SetS32(5, (int)(ctx->GetU32(5) << 16));
            ctx->SetS32(6, (int)(ctx->GetU32(6) << 16));
            ctx->SetS32(3, (int)(ctx->GetS32(5) >> 16));
            // The unsigned 64-bit compare is the whole range check: a negative index such as -1
            // compares as a huge unsigned value, so only 0 to 16 set register 2 to 1.
            ctx->SetU64(2, (ulong)((ctx->GetU64(3) < 17UL) ? 1 : 0));
            // Register 0 reads as zero, so this flag is true for an out-of-range index. Register 6
            // is sign-extended whichever way the branch then goes.
            bool _ctd0 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, (int)(ctx->GetS32(6) >> 16));
            if (!_ctd0)
            {
                // Table base is 4980736 plus -27856, which is 4952880. The index times 4 picks one
                // word, so index 5 reads the word at 4952900.
                ctx->SetS32(2, 4980736);
                ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + -27856));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                // The word read is a code address, not a value. The nested range tests only narrow
                // which switch searches for the matching local label.
                uint _sw0 = ctx->GetU32(4);
                if (_sw0 <= 2076084u)
                {
                    switch (_sw0)
                    {
                        case 2075996: goto L_0;
                        case 2076016: goto L_3;
                        case 2076024: goto L_4;
                        case 2076036: goto L_5;
                        case 2076048: goto L_6;
                        case 2076060: goto L_7;
                        case 2076072: goto L_8;
                        case 2076084: goto L_9;
                        default: break;
                    }
                }
                else if (_sw0 <= 2076132u)
                {
                    switch (_sw0)
                    {
                        case 2076096: goto L_10;
                        case 2076112: goto L_12;
                        case 2076124: goto L_13;
                        case 2076132: goto L_14;
                        default: break;
                    }
                }
                else if (_sw0 <= 2076152u)
                {
                    switch (_sw0)
                    {
                        case 2076144: goto L_15;
                        case 2076152: goto L_16;
                        default: break;
                    }
                }
                else
                {
                    switch (_sw0)
                    {
                        case 2076160: goto L_17;
                        case 2076168: goto L_18;
                        default: break;
                    }
                }
                {
                    // A table word that matches none of the known case addresses leaves through
                    // the dispatcher instead of a local label.
                    RuntimeDispatcher.JumpIndirect(_sw0, ctx, ram);
                    return;
                }
                // L_0 and L_3 to L_9 store register 6's base plus an offset to the first halfword
                // and a constant to the second. For example, with base 100, L_4 stores 104 and 7
                // and L_9 stores 120 and 22.
                L_0:
                ctx->SetS32(2, (int)(ctx->GetS32(6) + 15));
                // L_1 and L_2 are shared tails. The always-true _cgt flags below make each case
                // jump into them after loading its own values into registers 2 and 3.
                L_1:
                ctx->SetS32(3, 19);
                L_2:
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(7), (ushort)ctx->GetU32(2));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(8), (ushort)ctx->GetU32(3));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
                L_3:
                bool _cgt1 = true;
                ctx->SetS32(2, (int)(ctx->GetS32(6) + 17));
                if (_cgt1) goto L_1;
                L_4:
                ctx->SetS32(2, (int)(ctx->GetS32(6) + 4));
                bool _cgt2 = true;
                ctx->SetS32(3, 7);
                if (_cgt2) goto L_2;
                L_5:
                ctx->SetS32(2, (int)(ctx->GetS32(6) + 13));
                bool _cgt3 = true;
                ctx->SetS32(3, 15);
                if (_cgt3) goto L_2;
                L_6:
                ctx->SetS32(2, (int)(ctx->GetS32(6) + 7));
                bool _cgt4 = true;
                ctx->SetS32(3, 9);
                if (_cgt4) goto L_2;
                L_7:
                ctx->SetS32(2, (int)(ctx->GetS32(6) + 11));
                bool _cgt5 = true;
                ctx->SetS32(3, 13);
                if (_cgt5) goto L_2;
                L_8:
                ctx->SetS32(2, (int)(ctx->GetS32(6) + 9));
                bool _cgt6 = true;
                ctx->SetS32(3, 11);
                if (_cgt6) goto L_2;
                L_9:
                ctx->SetS32(2, (int)(ctx->GetS32(6) + 20));
                bool _cgt7 = true;
                ctx->SetS32(3, 22);
                if (_cgt7) goto L_2;
                // L_10, L_12, L_13 and L_15 to L_17 store one constant to both halfwords through
                // L_11. L_14 instead stores the fixed pair 22 and 24 through L_2, ignoring the
                // base.
                L_10:
                ctx->SetS32(2, 2);
                L_11:
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(7), (ushort)ctx->GetU32(2));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(8), (ushort)ctx->GetU32(2));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
                L_12:
                bool _cgt8 = true;
                ctx->SetS32(2, 3);
                if (_cgt8) goto L_11;
                L_13:
                bool _cgt9 = true;
                ctx->SetS32(2, 19);
                if (_cgt9) goto L_11;
                L_14:
                ctx->SetS32(2, 22);
                bool _cgt10 = true;
                ctx->SetS32(3, 24);
                if (_cgt10) goto L_2;
                L_15:
                bool _cgt11 = true;
                ctx->SetS32(2, 1);
                if (_cgt11) goto L_11;
                L_16:
                bool _cgt12 = true;
                ctx->SetS32(2, 160);
                if (_cgt12) goto L_11;
                L_17:
                bool _cgt13 = true;
                ctx->SetS32(2, 25);
                if (_cgt13) goto L_11;
            }
            // Reached for an out-of-range index or for the table word that maps to L_18. Register
            // 0 makes both stored halfwords zero.
            L_18:
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(7), (ushort)ctx->GetU32(0));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(8), (ushort)ctx->GetU32(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
