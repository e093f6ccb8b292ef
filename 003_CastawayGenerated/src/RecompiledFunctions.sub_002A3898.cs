/*
 * Recompiled guest routine that takes a base pointer in register 4 and a flag in register 5, and
 * checks four word slots at base+7336 through base+7348. If any slot is set and the flag is
 * nonzero, it passes the first word each slot points at, plus the halfword at base+176, to
 * sub_002A0EE8. When that call returns nonzero, it releases each slot, either through sub_002E8E60
 * and sub_0024E4B0 or by subtracting a product of two fields from base+7332, and then zeroes the
 * slot. It then stores fixed values at two fixed addresses and calls sub_002E90C0 with a 0/1
 * success flag. Registers 16–20 and 31 live in a 96-byte frame for the duration.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_002A3898(CpuContext* ctx, byte* ram)
        {
            // If the dispatcher handles this address itself, the routine returns before touching
            // the stack or any register.
            if (RuntimeDispatcher.CheckEntry(0x002A3898, ctx, ram)) return;
            // Offsets 16–80 of the new frame hold 128-bit copies of registers 16–20, and offset 0
            // holds register 31; the epilogue restores them from the same layout.
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
            // Register 16 keeps the base and register 19 keeps the incoming flag, because register
            // 4 is reused as a loop counter and register 5 as an argument.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
            ctx->SetS32(3, ctx->GetS32(16) + 7336);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            bool _d;
            do
            {
                // The scan jumps to L1 with register 2 = 1 at the first nonzero slot. After four
                // zero slots, register 2 ends as 0. Example: with slots 0,0,X,0, the scan exits on
                // the third read with the counter at 3.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                {
                    bool _c = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    if (_c) goto label_L1;
                    ctx->SetU64(2, ctx->GetS64(4) < 4 ? 1UL : 0UL);
                    _d = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                }
            } while (_d);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            label_L0:
            if (ctx->GetU64(2) == 0ul) ctx->SetU64(19, ctx->GetU64(0));
            bool _e = ctx->GetU64(19) == ctx->GetU64(0);
            // This 1 is overwritten at L5 because register 19 is zero on that path, so the early
            // branch always passes 0.
            ctx->SetS32(5, 1);
            if (_e) goto label_L5;
            // A nonzero slot is dereferenced to its first word and a zero slot passes 0, filling
            // registers 5–8 in slot order.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 7336));
            bool _f = !(ctx->GetU64(5) == ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 176));
            if (_f) goto label_L2;
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            goto label_L3;
            label_L1:
            ctx->SetS32(2, 1);
            goto label_L0;
            label_L2:
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            label_L3:
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 7340));
            if (!(ctx->GetU64(6) == ctx->GetU64(0))) ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            else ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 7344));
            if (!(ctx->GetU64(7) == ctx->GetU64(0))) ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            else ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 7348));
            if (!(ctx->GetU64(8) == ctx->GetU64(0))) ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
            else ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            // Register 31 gets the guest return address before each call, as a jal would.
            ctx->SetU64(31, 2767176UL);
            sub_002A0EE8(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            bool _i = ctx->GetU64(19) == ctx->GetU64(0);
            ctx->SetS32(17, ctx->GetS32(16) + 7336);
            if (!_i)
            {
                // The address base+7332 is captured now because register 16 is reused below for
                // each slot's object pointer.
                ctx->SetS32(18, ctx->GetS32(16) + 7332);
                // Register 20 counts 3 down to 0, and every path decrements it once, so exactly
                // four slots are visited.
                ctx->SetS32(20, 3);
                bool _l;
                do
                {
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    if (ctx->GetU64(16) == ctx->GetU64(0)) ctx->SetS32(20, ctx->GetS32(20) + -1);
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                        // When the object's word at +4 is zero, a nonzero first pointer p makes
                        // the code subtract (signed halfword at p+2) × (word at object+12) from
                        // base+7332. Example: 3 × 16 subtracts 48. A zero p subtracts nothing.
                        if (ctx->GetU64(2) == ctx->GetU64(0)) ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        else
                        {
                            ctx->SetU64(31, 2767232UL);
                            // A zero result just clears the slot. A nonzero result goes to
                            // sub_0024E4B0 in register 4, with the halfword at the first pointer
                            // in register 5 and the halfword at object+12 in register 6.
                            sub_002E8E60(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            if (ctx->GetU64(4) == ctx->GetU64(0))
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), (uint)(ctx->GetU32(0)));
                                goto label_L4;
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 12));
                            ctx->SetU64(31, 2767260UL);
                            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                            sub_0024E4B0(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), (uint)(ctx->GetU32(0)));
                            goto label_L4;
                        }
                        bool _k = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!_k)
                        {
                            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 2));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                            // Only the low 32 bits of the signed product are used, while LO and HI
                            // mirror the MIPS mult result.
                            long _b = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                            ctx->LO = (ulong)(int)_b;
                            ctx->HI = (ulong)(int)(_b >> 32);
                            ctx->SetS32(3, (int)_b);
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), (uint)(ctx->GetU32(2)));
                        // The slot is zeroed whichever branch released it.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), (uint)(ctx->GetU32(0)));
                        label_L4:
                        ctx->SetS32(20, ctx->GetS32(20) + -1);
                    }
                    _l = ctx->GetS64(20) >= 0;
                    ctx->SetS32(17, ctx->GetS32(17) + 4);
                } while (_l);
            }
            // Together with the check at L5, this leaves register 5 = 1 only when sub_002A0EE8
            // returned nonzero.
            ctx->SetS32(5, 1);
            label_L5:
            ctx->SetS32(6, 10);
            if (ctx->GetU64(19) == 0ul) ctx->SetU64(5, ctx->GetU64(0));
            ctx->SetS32(3, 4784128);
            ctx->SetU64(5, ctx->GetU64(5) & 65535UL);
            ctx->SetS32(2, 4784128);
            // The 32-bit constant is built in two steps, with its upper half set here and its low
            // bits ORed in below.
            ctx->SetS32(4, -1443233792);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10504, (uint)(ctx->GetU32(6)));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 10408, (ushort)(ctx->GetU32(5)));
            ctx->SetU64(31, 2767360UL);
            ctx->SetU64(4, ctx->GetU64(4) | 22524UL);
            sub_002E90C0(ctx, ram);
            // Register 2 is set to 1 after the call, so the routine always returns 1 whatever the
            // earlier results were.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetS32(2, 1);
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
