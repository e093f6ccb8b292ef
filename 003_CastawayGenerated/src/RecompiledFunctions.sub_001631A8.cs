/*
 * Runs one routine against an emulated register file (ctx) and byte-addressed memory (ram).
 * Register 29 acts as the stack pointer, and register 31 holds the return address that is handed
 * to RuntimeDispatcher.OnReturn. Two integers in registers 7 and 8 become floats, are divided by
 * floats read through register 4, and go with a stack buffer to sub_0034A460. When sub_0034A420
 * then returns non-zero, the routine walks a list of entry pointers and fetches two 3-float bound
 * triples per entry through an indirect call. It runs a per-axis slab test of a ray against them
 * and returns, in register 2, the accepted entry with the smallest distance, or 0.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Inputs arrive in registers. Register 4 points at two divisor floats and register 5 at a
    /// begin/end pointer pair. Register 6 is handed to sub_003082F8 for each entry, and registers 7
    /// and 8 are integer numerators. Register 9 receives the best distance and register 10 receives
    /// the hit point. Registers 5, 6, 9 and 10 are read only through their stack copies.
    /// </summary>
    public static void sub_001631A8(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true for this entry address, the call ends here with no frame
        // built and no registers changed.
        if (RuntimeDispatcher.CheckEntry(0x001631A8u, ctx, ram)) return;
        // Reserves a 368-byte frame; every save slot below is an offset from this new stack
        // pointer, and the epilogue adds the same 368 back.
        ctx->SetS32(29, ctx->GetS32(29) + -368);
        // Saves the 128-bit registers 16-23 and 30, the return address and F20-F25, because the
        // loop reuses all of them; they are read back from the same offsets before returning.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 360u, ctx->GetFpuBits(25));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 352u, ctx->GetFpuBits(24));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 344u, ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 328u, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetFpuBits(20));
        // Spills the arguments in registers 5, 6, 9 and 10 to slots 132, 136, 140 and 144, so
        // later calls may clobber those registers; the loop reloads them from here.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 140u, ctx->GetU32(9));
        // The sign test uses the full 64-bit register 7 while the conversion uses its low 32 bits,
        // so a non-negative value is converted directly as a signed int.
        var _br0 = ctx->GetS64(7) < 0;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU32(10));
        if (!_br0)
        {
            ctx->SetFpuBits(1, ctx->GetU32(7));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            { // J2F bdslot
            // F0 gets the first divisor word at register 4 on both paths, so the division after
            // the branch sees it either way.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            }
        }
        else
        {
            // This path treats the low 32 bits as unsigned: it halves them, ORs the dropped bit
            // back in so rounding is kept, converts, then doubles. For 0x80000001 the shift gives
            // 0x40000000, the OR gives 0x40000001, and converting and doubling yields roughly
            // 2.15e9.
            ctx->SetS32(3, (int)(ctx->GetU32(7) >> 1));
            ctx->SetU64(2, ctx->GetU64(7) & 1ul);
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
            ctx->SetFpuBits(1, ctx->GetU32(2));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[1]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        }
        // F2 holds the first quotient: register 7 = 3 with a divisor of 2.0 gives 1.5. It is
        // stored at sp+0 below.
        ctx->F[2] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
        var _br1 = ctx->GetS64(8) < 0;
        // The second numerator gets the same conversion; its halving is computed before the branch
        // but is used only on the negative path.
        ctx->SetS32(3, (int)(ctx->GetU32(8) >> 1));
        if (!_br1)
        {
            ctx->SetFpuBits(1, ctx->GetU32(8));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            { // J2F bdslot
            // F0 here is the second divisor word, at register 4 + 4.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            }
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(8) & 1ul);
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
            ctx->SetFpuBits(1, ctx->GetU32(2));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[1]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        }
        // Two constants build one address in preserved register 16, so it can be passed as
        // register 4 to both calls below without recomputing.
        ctx->SetS32(16, 5308416);
        ctx->SetS32(16, ctx->GetS32(16) + 19760);
        ctx->SetS32(6, ctx->GetS32(29) + 16);
        // F0 holds the second quotient, stored at sp+4 beside the first, so sp+0 holds the pair
        // passed as register 5.
        ctx->F[0] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // Register 31 is loaded with a return address before each call, mirroring how this method
        // ends by handing register 31 to OnReturn.
        ctx->SetU64(31, 1454756u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
        // The arguments are register 4 = the constant address, register 5 = sp (the two quotients)
        // and register 6 = sp+16, the three-float buffer read later as the ray direction.
        sub_0034A460(ctx, ram);
        ctx->SetU64(31, 1454764u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0034A420(ctx, ram);
        // A zero result in register 2 from sub_0034A420 ends the routine with 0 in register 2 via
        // L6.
        var _br2 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132u));
        if (!_br2)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            goto L6;
        }
        // Copies the three floats at result+640, +644 and +648 to sp+32..40; every entry pass
        // copies them again to sp+80 as the ray origin.
        ctx->SetS32(5, ctx->GetS32(2) + 640);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 640u));
        // Register 4 holds a fixed base address. The float at base+1500 becomes F22, the starting
        // best-distance limit, and base+1504 is read per entry as the starting lower bound.
        ctx->SetS32(4, 4915200);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(0));
        // Register 16 is the entry index and register 30 is the returned entry; both start at 0,
        // so an empty list returns 0.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1500u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(0));
        // Count = (end - begin) >> 2, the number of 4-byte entries; begin 0x1000 with end 0x1010
        // gives 4. A count of zero or less skips the loop.
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        ctx->SetS32(23, ctx->GetS32(2) >> 2);
        var _br3 = ctx->GetS64(23) <= 0;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(0));
        if (!_br3)
        {
            // Stashes the addresses of three stack buffers (origin copy at sp+80, bounds at sp+48,
            // distance slot at sp+128) in slots 148-156, so the loop can reload them after calls.
            ctx->SetS32(7, ctx->GetS32(29) + 80);
            ctx->SetS32(2, ctx->GetS32(29) + 48);
            ctx->SetS32(3, ctx->GetS32(29) + 128);
            // F25 takes a constant bit pattern as the threshold for each sub_0035D6E8 result. F24
            // takes zero bits as the floor for the upper bound. F23 keeps the base+1500 value as
            // each entry's starting upper bound.
            ctx->SetS32(1, (int)953221120);
            ctx->SetU64(1, ctx->GetU64(1) | 46871ul);
            ctx->SetFpuBits(25, ctx->GetU32(1));
            ctx->SetFpuBits(24, ctx->GetU32(0));
            ctx->SetFpuBits(23, ctx->GetFpuBits(22));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetU32(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 156u, ctx->GetU32(3));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132u));
            // Makes one pass per entry index in register 16 and leaves at the break once index+1
            // reaches the count.
            while (true)
            {
                // Register 22 = index+1 is kept for the loop test; the entry pointer read from
                // begin + index*4 goes into register 21, which is returned if this entry wins.
                ctx->SetS32(3, (int)(((uint)ctx->GetU32(16)) << 2));
                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 148u));
                ctx->SetS32(17, ctx->GetS32(29) + 16);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(22, ctx->GetS32(16) + 1);
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 152u));
                ctx->SetFpuBits(20, ctx->GetFpuBits(23));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                // Reads a table pointer at entry+24, a signed 16-bit adjustment at table+32 and a
                // call target at table+36, then calls the target with register 4 = entry+4 plus
                // the adjustment.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 24u));
                ctx->SetS32(5, ctx->GetS32(21) + 4);
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
                var _target = ctx->GetU32(2);
                ctx->SetU64(31, 1454960u);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_target, ctx, ram);
                // The call returns a pointer in register 2 to 24 bytes. They are copied as two
                // 12-byte groups, using an unaligned double-word move plus one word each, into
                // sp+48 (register 18) and sp+60 (register 16).
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 55u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 48u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(6));
                ctx->SetS32(3, 4915200);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 19u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 12u);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 67u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 60u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(6));
                ctx->SetS32(16, ctx->GetS32(29) + 60);
                // F21, the running lower bound, starts from base+1504. The origin triple goes to
                // sp+80, and the starting upper bound F23 goes to sp+128.
                ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1504u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(23));
                bool _br18;
                // Tests three axes with register 20 as the counter. Registers 17, 19, 18 and 16
                // point at the direction, origin, first-bound and second-bound components and
                // advance 4 bytes per axis.
                do
                {
                    ctx->SetU64(31, 1455056u);
                    // The direction component is passed in F12 to sub_0035D6E8. If the F0 it
                    // returns is below F25, the axis takes the origin-only check; otherwise it
                    // takes the division path.
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    sub_0035D6E8(ctx, ram);
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[25]);
                    if (!ctx->Cop1Condition)
                    {
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        // Computes t1 = (first bound - origin) / d and t2 = (second bound -
                        // origin) / d, swapping them so t1 <= t2. With origin 0, bounds 2 and 4,
                        // and d = -1, t1 = -2 and t2 = -4, which swap to -4 and -2.
                        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[3]);
                        ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
                        ctx->F[2] = Ps2Float.Div(ctx->F[2], ctx->F[0]);
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[1]);
                        var _br8 = !ctx->Cop1Condition;
                        // F0 keeps t1 from before the possible swap and serves as the temporary
                        // for the exchange.
                        ctx->SetFpuBits(0, ctx->GetFpuBits(1));
                        if (!_br8)
                        {
                            ctx->SetFpuBits(1, ctx->GetFpuBits(2));
                            ctx->SetFpuBits(2, ctx->GetFpuBits(0));
                        }
                        // Sets F21 = max(F21, t1) and F20 = min(F20, t2). In the example F20
                        // becomes at most -2, which is below F24 (0), so the entry is rejected.
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[1]);
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetFpuBits(21, ctx->GetFpuBits(1));
                        }
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[20]);
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetFpuBits(20, ctx->GetFpuBits(2));
                        }
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[24]);
                        if (ctx->Cop1Condition)
                        {
                            // Every rejection clears the hit flag in register 16 and jumps to L3,
                            // skipping the hit-point output.
                            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                            goto L3;
                        }
                        // An upper bound below the lower bound means the per-axis intervals share
                        // no overlap; this result feeds the test after the branch.
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[21]);
                    }
                    else
                    {
                        // The origin-only check rejects when the origin component lies below the
                        // first bound or above the second; otherwise the axis passes.
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                            goto L3;
                        }
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                    }
                    if (!ctx->Cop1Condition)
                    {
                        ctx->SetS32(20, ctx->GetS32(20) + 1);
                    }
                    else
                    {
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                        goto L3;
                    }
                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                    ctx->SetS32(19, ctx->GetS32(19) + 4);
                    ctx->SetS32(18, ctx->GetS32(18) + 4);
                    // Continues while the axis counter is below 3; the pointers advance first, so
                    // the next axis reads the next component.
                    ctx->SetU64(2, ctx->GetS64(20) < 3 ? 1ul : 0ul);
                    _br18 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(17, ctx->GetS32(17) + 4);
                }
                while (_br18);
                // All three axes passed: this sets the hit flag, stores upper bound F20 at sp+128
                // as the entry's distance, then scales the direction by it and adds the origin.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 156u));
                ctx->SetS32(16, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(20));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[20]);
                ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[20]);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[20]);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
                ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[2]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
                // The scaled direction goes to sp+112..120 and the point to sp+96..104; the
                // point's 12 bytes are then copied to the pointer passed in register 10.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(2));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(5));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 103u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 96u);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(6) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetU32(2));
                // Hit and miss paths meet here. F20 is reset to zero bits, and sub_003082F8 is
                // called for every entry with the caller's register 6.
                L3:;
                ctx->SetFpuBits(20, ctx->GetU32(0));
                ctx->SetU64(31, 1455400u);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u));
                sub_003082F8(ctx, ram);
                // Only a hit is ranked. Its distance in F1 must be below the best so far in F22,
                // not equal to 0.0 (F20 after the reset), and greater than F0 as left by
                // sub_003082F8.
                var _br4 = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
                if (!_br4)
                {
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[22]);
                    var _br5 = !ctx->Cop1Condition;
                    ctx->SetU64(16, ctx->GetU64(22) + ctx->GetU64(0));
                    if (_br5) goto L4;
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[20]);
                    var _br6 = ctx->Cop1Condition;
                    ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(23) ? 1ul : 0ul);
                    if (_br6) goto L5;
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                    var _br7 = !ctx->Cop1Condition;
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 140u));
                    if (_br7) goto L5;
                    // On acceptance, F22 becomes the new best, register 30 takes the entry
                    // pointer, and the distance is written through the pointer passed in register
                    // 9. With a best of 10.0, a hit at 4.0 that passes the F0 test replaces it.
                    ctx->SetFpuBits(22, ctx->GetFpuBits(1));
                    ctx->SetU64(30, ctx->GetU64(21) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(22));
                }
                // Every path advances the index to index+1 and loops while it is below the count.
                ctx->SetU64(16, ctx->GetU64(22) + ctx->GetU64(0));
                L4:;
                ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(23) ? 1ul : 0ul);
                L5:;
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                // Reloads the address of the pointer pair, because register 4 was overwritten by
                // the calls.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132u));
            }
        }
        // The return value is the winning entry pointer, or 0 when no entry was accepted or the
        // list was empty.
        ctx->SetU64(2, ctx->GetU64(30) + ctx->GetU64(0));
        L6:;
        // Restores the saved registers from the same offsets used at entry, pops the 368-byte
        // frame and returns through the address in register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetFpuBits(25, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 360u));
        ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 352u));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 344u));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 336u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 328u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 320u));
        ctx->SetS32(29, ctx->GetS32(29) + 368);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
