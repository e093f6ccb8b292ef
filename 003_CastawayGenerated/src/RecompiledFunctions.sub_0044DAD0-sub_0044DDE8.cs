/*
 * Three guest routines work on a three-word record at A0 that holds a word buffer at offset 0.
 * sub_0044DAD0 resizes the record and treats offsets 4 and 8 as element counts for size and
 * capacity. sub_0044DCC8 grows capacity and sub_0044DDE8 inserts one word at a position; both
 * treat offsets 4 and 8 as end and capacity-end addresses. Each routine first lets
 * RuntimeDispatcher.CheckEntry take over, then saves callee-saved registers and RA in a stack
 * frame, works on guest registers in ctx and guest memory in ram, restores the registers and
 * passes the restored RA to RuntimeDispatcher.OnReturn. Storage comes from sub_003C0748 or
 * sub_003BFB58, data moves through sub_00463750, sub_0047C384 or a word loop, and the old block
 * goes to sub_003C0540 or sub_003BFF60. sub_0044DCC0 pops 128 bytes of stack and runs straight
 * into sub_0044DCC8.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        // sub_0044DAD0 @ 0x0044DAD0
        public static unsafe void sub_0044DAD0(CpuContext* ctx, byte* ram)
        {
            // When RuntimeDispatcher.CheckEntry returns true for this entry address, the routine
            // returns at once and does none of its own work.
            if (RuntimeDispatcher.CheckEntry(0x0044DAD0, ctx, ram)) return;
            // Opens a 128-byte frame: S0 to S6 get 16-byte slots at 0x10 through 0x70, and RA gets
            // the 8 bytes at offset 0.
            ctx->SetS32(Reg.SP, ctx->GetS32(Reg.SP) + -128);
            // Each register is saved before it is overwritten: S1 before it takes A0, S2 before
            // A1, and S3 before its copy of A1. This is why the caller's values come back intact
            // at the end.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.SP) + 0x60, ctx->GetVec(Reg.S1));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.SP) + 0x50, ctx->GetVec(Reg.S2));
            // Adding ZERO is a plain register copy. S1 keeps the record address from A0 for the
            // whole routine.
            ctx->SetU64(Reg.S1, ctx->GetU64(Reg.A0) + ctx->GetU64(Reg.ZERO));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.SP) + 0x40, ctx->GetVec(Reg.S3));
            // S2 holds the requested size from A1, which ends up in the word at offset 4.
            ctx->SetU64(Reg.S2, ctx->GetU64(Reg.A1) + ctx->GetU64(Reg.ZERO));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.SP) + 0x70, ctx->GetVec(Reg.S0));
            ctx->SetU64(Reg.S3, ctx->GetU64(Reg.S2) + ctx->GetU64(Reg.ZERO));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.SP) + 0x30, ctx->GetVec(Reg.S4));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.SP) + 0x10, ctx->GetVec(Reg.S6));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(Reg.SP) + 0x00, ctx->GetU64(Reg.RA));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.SP) + 0x20, ctx->GetVec(Reg.S5));
            // S5 is the current size from offset 4. A signed comparison with S2 decides between
            // shrinking (S2 < S5) and not shrinking.
            ctx->SetS32(Reg.S5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1) + 4));
            ctx->SetU64(Reg.V0, (ulong)(ctx->GetS64(Reg.S2) < ctx->GetS64(Reg.S5) ? 1 : 0));
            bool notShrinking = ((ctx->GetU64(Reg.V0)) == (ctx->GetU64(Reg.ZERO)));
            // Capacity S3 defaults to the requested size and is replaced by A2 only when A2 is
            // nonzero. A1 = 5 with A2 = 0 gives 5; A1 = 5 with A2 = 16 gives 16.
            if (ctx->GetU64(Reg.A2) != 0) ctx->SetU64(Reg.S3, ctx->GetU64(Reg.A2));
            if (!notShrinking)
            {
                // On a shrink, V1 counts down from S5 - S2 - 1 to -1, which is S5 - S2 steps (size
                // 5 to 3 gives two). The loop reads and writes no memory; only V1 and V0 change.
                ctx->SetS32(Reg.V1, ctx->GetS32(Reg.S5) - ctx->GetS32(Reg.S2));
                ctx->SetS32(Reg.V0, -1);
                ctx->SetS32(Reg.V1, ctx->GetS32(Reg.V1) + -1);
                while (ctx->GetU64(Reg.V1) != ctx->GetU64(Reg.V0))
                {
                    ctx->SetS32(Reg.V1, ctx->GetS32(Reg.V1) + -1);
                }
            }
            // A zero capacity drops the storage, whatever the requested size.
            if ((ctx->GetU64(Reg.S3)) == (ctx->GetU64(Reg.ZERO)))
            {
                // S0 keeps the buffer address from offset 0. S6 records whether the size grew, and
                // the count-down at the end of the routine depends on it.
                ctx->SetS32(Reg.S0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1)));
                // Before each call, RA is loaded with the guest address just past the call site,
                // as a real jump-and-link would do, because the callee runs as a direct C# call.
                ctx->SetU64(Reg.RA, 0x0044DB4CUL);
                ctx->SetU64(Reg.S6, (ulong)(ctx->GetS64(Reg.S5) < ctx->GetS64(Reg.S2) ? 1 : 0));
                sub_003BD250(ctx, ram);
                // The result of sub_003BD250 becomes A0, and the old buffer becomes A1, for
                // sub_003BFF60.
                ctx->SetU64(Reg.A0, ctx->GetU64(Reg.V0) + ctx->GetU64(Reg.ZERO));
                ctx->SetU64(Reg.RA, 0x0044DB58UL);
                ctx->SetU64(Reg.A1, ctx->GetU64(Reg.S0) + ctx->GetU64(Reg.ZERO));
                sub_003BFF60(ctx, ram);
                // Afterwards all three words are zeroed, so buffer, size and capacity all read
                // zero.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.S1) + 4, ctx->GetU32(Reg.ZERO));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.S1), ctx->GetU32(Reg.ZERO));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.S1) + 8, ctx->GetU32(Reg.ZERO));
            }
            else
            {
                // When the stored capacity at offset 8 already equals S3, only the size word is
                // rewritten and no storage is touched.
                ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1) + 8));
                bool capacityChanged = !((ctx->GetU64(Reg.V0)) == (ctx->GetU64(Reg.S3)));
                // S0 is the capacity in bytes, four per element: capacity 16 gives 64.
                ctx->SetS32(Reg.S0, (int)((ctx->GetU32(Reg.S3)) << 0x2));
                if (!capacityChanged)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.S1) + 4, ctx->GetU32(Reg.S2));
                    ctx->SetU64(Reg.S6, (ulong)(ctx->GetS64(Reg.S5) < ctx->GetS64(Reg.S2) ? 1 : 0));
                }
                else
                {
                    ctx->SetU64(Reg.S6, (ulong)(ctx->GetS64(Reg.S5) < ctx->GetS64(Reg.S2) ? 1 : 0));
                    // Shifting S0 left and then logically right by 32 clears its upper half,
                    // leaving the zero-extended 32-bit byte count.
                    ctx->SetU64(Reg.S0, ctx->GetU64(Reg.S0) << 32);
                    ctx->SetU64(Reg.RA, 0x0044DB8CUL);
                    ctx->SetU64(Reg.S0, ctx->GetU64(Reg.S0) >> 32);
                    // A0 is the sub_003BD250 result, A1 is the byte count sign-extended from 32
                    // bits by the left and arithmetic-right shift pair, and A2 is zero. The V0
                    // result of sub_003BFB58 is kept as the new buffer S4.
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(Reg.A0, ctx->GetU64(Reg.V0) + ctx->GetU64(Reg.ZERO));
                    ctx->SetU64(Reg.A1, ctx->GetU64(Reg.S0) << 32);
                    ctx->SetS64(Reg.A1, ctx->GetS64(Reg.A1) >> 32);
                    ctx->SetU64(Reg.RA, 0x0044DBA0UL);
                    ctx->SetU64(Reg.A2, ctx->GetU64(Reg.ZERO) + ctx->GetU64(Reg.ZERO));
                    sub_003BFB58(ctx, ram);
                    ctx->SetU64(Reg.S4, ctx->GetU64(Reg.V0) + ctx->GetU64(Reg.ZERO));
                    // A zero result skips every write, so the record keeps its old buffer, size
                    // and capacity.
                    if (!((ctx->GetU64(Reg.S4)) == (ctx->GetU64(Reg.ZERO))))
                    {
                        // When offset 0 holds no old buffer, nothing is copied or handed back;
                        // only the capacity, then the buffer and size, are stored.
                        ctx->SetS32(Reg.S0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1)));
                        if ((ctx->GetU64(Reg.S0)) == (ctx->GetU64(Reg.ZERO)))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.S1) + 8, ctx->GetU32(Reg.S3));
                        }
                        else
                        {
                            // The copy length A2 is the smaller of the old size and the requested
                            // size: old 6 with new 4 gives 4, and old 2 with new 4 gives 2.
                            ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1) + 4));
                            ctx->SetU64(Reg.V0, (ulong)(ctx->GetS64(Reg.V1) < ctx->GetS64(Reg.S2) ? 1 : 0));
                            ctx->SetU64(Reg.A2, ctx->GetU64(Reg.V1) + ctx->GetU64(Reg.ZERO));
                            if (ctx->GetU64(Reg.V0) == 0) ctx->SetU64(Reg.A2, ctx->GetU64(Reg.S2));
                            bool countIsZero = ctx->GetU64(Reg.A2) == ctx->GetU64(Reg.ZERO);
                            // This count-down over A2 runs in registers only and touches no
                            // memory. It is skipped when A2 is zero.
                            ctx->SetS32(Reg.V0, ctx->GetS32(Reg.A2) + -1);
                            if (!countIsZero)
                            {
                                ctx->SetS32(Reg.V1, -1);
                                ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) + -1);
                                bool more;
                                do
                                {
                                    more = !((ctx->GetU64(Reg.V0)) == (ctx->GetU64(Reg.V1)));
                                    ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) + -1);
                                } while (more);
                            }
                            // Copies A2 words one at a time from the old buffer (A1) to the new
                            // one (A0), advancing both by four bytes. V1 counts down to -1, so
                            // exactly A2 words move, or none when A2 is zero.
                            ctx->SetU64(Reg.A1, ctx->GetU64(Reg.S0) + ctx->GetU64(Reg.ZERO));
                            ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S4) + ctx->GetU64(Reg.ZERO));
                            bool copyIsEmpty = ctx->GetU64(Reg.A2) == ctx->GetU64(Reg.ZERO);
                            ctx->SetS32(Reg.V1, ctx->GetS32(Reg.A2) + -1);
                            if (!copyIsEmpty)
                            {
                                ctx->SetS32(Reg.A2, -1);
                                bool copying;
                                do
                                {
                                    ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.A1)));
                                    ctx->SetS32(Reg.V1, ctx->GetS32(Reg.V1) + -1);
                                    ctx->SetS32(Reg.A1, ctx->GetS32(Reg.A1) + 4);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.A0), ctx->GetU32(Reg.V0));
                                    copying = !((ctx->GetU64(Reg.V1)) == (ctx->GetU64(Reg.A2)));
                                    ctx->SetS32(Reg.A0, ctx->GetS32(Reg.A0) + 4);
                                } while (copying);
                            }
                            // The old size is reloaded from offset 4 and counted down in V1 to -1,
                            // in registers only. The do-while makes one pass even for size zero,
                            // where V1 starts at -1.
                            ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1) + 4));
                            ctx->SetS32(Reg.V0, -1);
                            ctx->SetS32(Reg.S0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1)));
                            ctx->SetS32(Reg.V1, ctx->GetS32(Reg.V1) + -1);
                            bool pending;
                            do
                            {
                                pending = !((ctx->GetU64(Reg.V1)) == (ctx->GetU64(Reg.V0)));
                                ctx->SetS32(Reg.V1, ctx->GetS32(Reg.V1) + -1);
                            } while (pending);
                            // S0 holds the old buffer, which goes to sub_003BFF60 together with
                            // the sub_003BD250 result, the same pairing used on the zero-capacity
                            // path.
                            ctx->SetU64(Reg.RA, 0x0044DC50UL);
                            sub_003BD250(ctx, ram);
                            ctx->SetU64(Reg.A0, ctx->GetU64(Reg.V0) + ctx->GetU64(Reg.ZERO));
                            ctx->SetU64(Reg.RA, 0x0044DC5CUL);
                            ctx->SetU64(Reg.A1, ctx->GetU64(Reg.S0) + ctx->GetU64(Reg.ZERO));
                            sub_003BFF60(ctx, ram);
                            // Capacity is stored only after the old buffer has been handed on.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.S1) + 8, ctx->GetU32(Reg.S3));
                        }
                        // Offsets 0 and 4 take the new buffer and the requested size, whether or
                        // not an old buffer existed.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.S1), ctx->GetU32(Reg.S4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.S1) + 4, ctx->GetU32(Reg.S2));
                    }
                }
            }
            // S6 was set on every path to (old size < new size). When it is clear, only S0 needs
            // restoring here.
            if (ctx->GetU64(Reg.S6) == ctx->GetU64(Reg.ZERO))
            {
                ctx->SetVec(Reg.S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 0x70));
            }
            else
            {
                // On growth, A1 counts down from S2 - S5 - 1 to -1 in registers only, which is S2
                // - S5 steps (size 3 to 7 gives four).
                ctx->SetS32(Reg.A1, ctx->GetS32(Reg.S2) - ctx->GetS32(Reg.S5));
                ctx->SetS32(Reg.V0, -1);
                ctx->SetS32(Reg.A1, ctx->GetS32(Reg.A1) + -1);
                while (ctx->GetU64(Reg.A1) != ctx->GetU64(Reg.V0))
                {
                    ctx->SetS32(Reg.A1, ctx->GetS32(Reg.A1) + -1);
                }
                ctx->SetVec(Reg.S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 0x70));
            }
            // The restores read the same offsets the prologue wrote. SP is raised only after the
            // last read, because every read is relative to SP.
            ctx->SetVec(Reg.S1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 0x60));
            ctx->SetVec(Reg.S2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 0x50));
            ctx->SetVec(Reg.S3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 0x40));
            ctx->SetVec(Reg.S4, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 0x30));
            ctx->SetVec(Reg.S5, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 0x20));
            ctx->SetVec(Reg.S6, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 0x10));
            ctx->SetU64(Reg.RA, Ps2Memory.Read64(ctx, ram, ctx->GetU32(Reg.SP) + 0x00));
            ctx->SetS32(Reg.SP, ctx->GetS32(Reg.SP) + 128);
            // JR (not a call) - RA was restored above
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Reg.RA));
        }
        // sub_0044DCC0 @ 0x0044DCC0
        public static unsafe void sub_0044DCC0(CpuContext* ctx, byte* ram)
        {
            // Returns at once when the dispatcher takes this entry.
            if (RuntimeDispatcher.CheckEntry(0x0044DCC0, ctx, ram)) return;
            // Releases 128 bytes of stack and runs sub_0044DCC8 directly, which opens its own
            // 96-byte frame below the raised SP. The OnReturn in that routine ends this path, and
            // nothing runs after the call.
            ctx->SetS32(Reg.SP, ctx->GetS32(Reg.SP) + 128);
            sub_0044DCC8(ctx, ram);
        }
        // sub_0044DCC8 @ 0x0044DCC8
        public static unsafe void sub_0044DCC8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0044DCC8, ctx, ram)) return;
            // A 96-byte frame: S0 to S4 in 16-byte slots at 0x10 through 0x50, and RA at offset 0.
            ctx->SetS32(Reg.SP, ctx->GetS32(Reg.SP) + -96);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.SP) + 0x50, ctx->GetVec(Reg.S0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.SP) + 0x40, ctx->GetVec(Reg.S1));
            // S0 holds the record address from A0, with begin at offset 0, end at 4 and capacity
            // end at 8, all stored as addresses.
            ctx->SetU64(Reg.S0, ctx->GetU64(Reg.A0) + ctx->GetU64(Reg.ZERO));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.SP) + 0x30, ctx->GetVec(Reg.S2));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.SP) + 0x20, ctx->GetVec(Reg.S3));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.SP) + 0x10, ctx->GetVec(Reg.S4));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(Reg.SP) + 0x00, ctx->GetU64(Reg.RA));
            // Capacity in elements is (capacity end - begin) >> 2, so begin 0x1000 with capacity
            // end 0x1010 gives 4. It is compared unsigned with the requested count in A1, and only
            // a smaller capacity leads to reallocation.
            ctx->SetS32(Reg.S3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S0)));
            ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S0) + 8));
            ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) - ctx->GetS32(Reg.S3));
            ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) >> 2);
            ctx->SetU64(Reg.V0, (ulong)(ctx->GetU64(Reg.V0) < ctx->GetU64(Reg.A1) ? 1 : 0));
            // When capacity already covers the request, only S0 is restored here and the shared
            // epilogue restores the rest.
            if (ctx->GetU64(Reg.V0) == ctx->GetU64(Reg.ZERO))
            {
                ctx->SetVec(Reg.S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 0x50));
            }
            else
            {
                bool requestIsZero = ctx->GetU64(Reg.A1) == ctx->GetU64(Reg.ZERO);
                // S4 keeps the old end, so the used byte span S4 - S3 can still be formed after
                // the call overwrites the argument registers.
                ctx->SetS32(Reg.S4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S0) + 4));
                if (!requestIsZero)
                {
                    // The new block is A1 * 4 bytes, kept in S2 for the capacity end. sub_003C0748
                    // gets the byte size in A0, zeros in A2 and A3, and fixed values in A1, T0 and
                    // T1; its V0 result becomes the new buffer S1.
                    ctx->SetS32(Reg.V0, (int)((ctx->GetU32(Reg.A1)) << 0x2));
                    ctx->SetS32(Reg.T0, 0x00500000);
                    ctx->SetS32(Reg.A1, 0x00500000);
                    ctx->SetS32(Reg.T0, ctx->GetS32(Reg.T0) + 0x4878);
                    ctx->SetS32(Reg.A1, ctx->GetS32(Reg.A1) + 0x4870);
                    ctx->SetU64(Reg.A0, ctx->GetU64(Reg.V0) + ctx->GetU64(Reg.ZERO));
                    ctx->SetU64(Reg.A2, ctx->GetU64(Reg.ZERO) + ctx->GetU64(Reg.ZERO));
                    ctx->SetU64(Reg.A3, ctx->GetU64(Reg.ZERO) + ctx->GetU64(Reg.ZERO));
                    ctx->SetS32(Reg.T1, 0xd1);
                    ctx->SetU64(Reg.RA, 0x0044DD38UL);
                    ctx->SetU64(Reg.S2, ctx->GetU64(Reg.V0) + ctx->GetU64(Reg.ZERO));
                    sub_003C0748(ctx, ram);
                    ctx->SetU64(Reg.S1, ctx->GetU64(Reg.V0) + ctx->GetU64(Reg.ZERO));
                }
                else
                {
                    ctx->SetU64(Reg.S1, ctx->GetU64(Reg.ZERO) + ctx->GetU64(Reg.ZERO));
                    ctx->SetU64(Reg.S2, ctx->GetU64(Reg.ZERO) + ctx->GetU64(Reg.ZERO));
                }
                // sub_00463750 gets the new buffer in A0, the old begin in A1 and the used byte
                // count in A2.
                ctx->SetU64(Reg.A1, ctx->GetU64(Reg.S3) + ctx->GetU64(Reg.ZERO));
                ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S1) + ctx->GetU64(Reg.ZERO));
                ctx->SetU64(Reg.RA, 0x0044DD58UL);
                ctx->SetS32(Reg.A2, ctx->GetS32(Reg.S4) - ctx->GetS32(Reg.A1));
                sub_00463750(ctx, ram);
                // When begin < end, V1 steps in 4-byte increments from begin + 4 until it is no
                // longer below end. This walk changes only V0 and V1 and touches no memory.
                ctx->SetS32(Reg.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S0) + 4));
                ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S0)));
                ctx->SetU64(Reg.V0, (ulong)(ctx->GetU64(Reg.V1) < ctx->GetU64(Reg.A0) ? 1 : 0));
                if ((ctx->GetU64(Reg.V0)) == (ctx->GetU64(Reg.ZERO)))
                {
                    ctx->SetS32(Reg.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S0)));
                }
                else
                {
                    ctx->SetS32(Reg.V1, ctx->GetS32(Reg.V1) + 4);
                    bool walking;
                    do
                    {
                        ctx->SetU64(Reg.V0, (ulong)(ctx->GetU64(Reg.V1) < ctx->GetU64(Reg.A0) ? 1 : 0));
                        walking = !((ctx->GetU64(Reg.V0)) == (ctx->GetU64(Reg.ZERO)));
                        ctx->SetS32(Reg.V1, ctx->GetS32(Reg.V1) + 4);
                    } while (walking);
                    ctx->SetS32(Reg.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S0)));
                }
                // A nonzero old begin is passed to sub_003C0540 in A0, and a null begin skips the
                // call. Either way, V0 is then reloaded with the old end.
                if ((ctx->GetU64(Reg.A0)) == (ctx->GetU64(Reg.ZERO)))
                {
                    ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S0) + 4));
                }
                else
                {
                    ctx->SetU64(Reg.RA, 0x0044DD9CUL);
                    sub_003C0540(ctx, ram);
                    ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S0) + 4));
                }
                // The new capacity end is the new buffer plus its byte size, S1 + S2.
                ctx->SetS32(Reg.V1, ctx->GetS32(Reg.S1) + ctx->GetS32(Reg.S2));
                // The old begin is read from offset 0 before S1 replaces it there, because the old
                // span is needed to place the new end.
                ctx->SetS32(Reg.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S0)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.S0) + 8, ctx->GetU32(Reg.V1));
                // The new end keeps the element count: old end - old begin, rounded down to whole
                // words by the shift pair, added to the new buffer. For example, begin 0x1000, end
                // 0x100C and a request of 10 give capacity end S1 + 40 and end S1 + 12.
                ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) - ctx->GetS32(Reg.A0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.S0), ctx->GetU32(Reg.S1));
                ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) >> 2);
                ctx->SetS32(Reg.V0, (int)((ctx->GetU32(Reg.V0)) << 0x2));
                ctx->SetS32(Reg.V0, ctx->GetS32(Reg.S1) + ctx->GetS32(Reg.V0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.S0) + 4, ctx->GetU32(Reg.V0));
                ctx->SetVec(Reg.S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 0x50));
            }
            // Shared epilogue: all restores are read before SP is raised by 96, and the restored
            // RA goes to OnReturn.
            ctx->SetVec(Reg.S1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 0x40));
            ctx->SetVec(Reg.S2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 0x30));
            ctx->SetVec(Reg.S3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 0x20));
            ctx->SetVec(Reg.S4, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 0x10));
            ctx->SetU64(Reg.RA, Ps2Memory.Read64(ctx, ram, ctx->GetU32(Reg.SP) + 0x00));
            ctx->SetS32(Reg.SP, ctx->GetS32(Reg.SP) + 96);
            // JR (not a call) - RA was restored above
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Reg.RA));
        }
        // sub_0044DDE8 @ 0x0044DDE8
        public static unsafe void sub_0044DDE8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0044DDE8, ctx, ram)) return;
            // A 112-byte frame holds S0 to S5 at 0x10 through 0x60 and RA at offset 0.
            ctx->SetS32(Reg.SP, ctx->GetS32(Reg.SP) + -112);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.SP) + 0x50, ctx->GetVec(Reg.S1));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.SP) + 0x40, ctx->GetVec(Reg.S2));
            // S1 is the record (begin, end and capacity end at offsets 0, 4 and 8), S2 is the
            // insert position address, and S3 takes the address of the value from A2.
            ctx->SetU64(Reg.S1, ctx->GetU64(Reg.A0) + ctx->GetU64(Reg.ZERO));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.SP) + 0x30, ctx->GetVec(Reg.S3));
            ctx->SetU64(Reg.S2, ctx->GetU64(Reg.A1) + ctx->GetU64(Reg.ZERO));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.SP) + 0x60, ctx->GetVec(Reg.S0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.SP) + 0x20, ctx->GetVec(Reg.S4));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.SP) + 0x10, ctx->GetVec(Reg.S5));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(Reg.SP) + 0x00, ctx->GetU64(Reg.RA));
            ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1) + 4));
            ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1) + 8));
            // Equal end and capacity end means there is no free slot, which selects the
            // reallocating branch.
            bool isFull = ((ctx->GetU64(Reg.V1)) == (ctx->GetU64(Reg.V0)));
            ctx->SetU64(Reg.S3, ctx->GetU64(Reg.A2) + ctx->GetU64(Reg.ZERO));
            if (!isFull)
            {
                // S0 is where the value will be read after the shift. If the value's address is
                // below the position, or at or past end, it stays put and S0 = S3. If it lies in
                // [position, end), it moves up one word, so S0 = S3 + 4. For example, position
                // 0x2004, end 0x2010 and value 0x2008 give S0 = 0x200C.
                ctx->SetU64(Reg.V0, (ulong)(ctx->GetU64(Reg.S3) < ctx->GetU64(Reg.S2) ? 1 : 0));
                bool valueBefore = ((ctx->GetU64(Reg.V0)) != (ctx->GetU64(Reg.ZERO)));
                ctx->SetU64(Reg.S0, ctx->GetU64(Reg.S3) + ctx->GetU64(Reg.ZERO));
                if (!valueBefore)
                {
                    ctx->SetU64(Reg.V0, (ulong)(ctx->GetU64(Reg.S3) < ctx->GetU64(Reg.V1) ? 1 : 0));
                    ctx->SetS32(Reg.S0, ctx->GetS32(Reg.S3) + 4);
                    if (ctx->GetU64(Reg.V0) == 0) ctx->SetU64(Reg.S0, ctx->GetU64(Reg.S3));
                }
                // The last element, at end - 4, is first copied into the free slot at end.
                ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V1) + 0xFFFFFFFCu));
                ctx->SetU64(Reg.A1, ctx->GetU64(Reg.S2) + ctx->GetU64(Reg.ZERO));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.V1), ctx->GetU32(Reg.V0));
                // A2 is the number of bytes from the position to the old last element, end - 4 -
                // position, and A0 = end - A2 = position + 4. In the example, A2 = 8 and A0 =
                // 0x2008. sub_0047C384 also gets the position in A1.
                ctx->SetS32(Reg.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1) + 4));
                ctx->SetS32(Reg.A2, ctx->GetS32(Reg.A0) + -4);
                ctx->SetS32(Reg.A2, ctx->GetS32(Reg.A2) - ctx->GetS32(Reg.S2));
                ctx->SetU64(Reg.RA, 0x0044DE58UL);
                ctx->SetS32(Reg.A0, ctx->GetS32(Reg.A0) - ctx->GetS32(Reg.A2));
                sub_0047C384(ctx, ram);
                // The value is read through S0 only after that call and is stored at the position.
                // End then advances by one word.
                ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S0)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.S2), ctx->GetU32(Reg.V1));
                ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1) + 4));
                ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.S1) + 4, ctx->GetU32(Reg.V0));
            }
            else
            {
                // The new element count is double the current count, or 1 when the buffer is
                // empty: 4 elements give 8, and 0 gives 1. The byte size in V0 is count * 4.
                ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1)));
                ctx->SetS32(Reg.A0, 1);
                ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V1) - ctx->GetS32(Reg.V0));
                ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) >> 2);
                ctx->SetS32(Reg.V1, (int)((ctx->GetU32(Reg.V0)) << 0x1));
                if (!((ctx->GetU64(Reg.V0)) == (ctx->GetU64(Reg.ZERO)))) ctx->SetU64(Reg.A0, ctx->GetU64(Reg.V1));
                bool newCountIsZero = (ctx->GetU64(Reg.A0)) == (ctx->GetU64(Reg.ZERO));
                ctx->SetS32(Reg.V0, (int)((ctx->GetU32(Reg.A0)) << 0x2));
                if (!newCountIsZero)
                {
                    // Allocation uses the same sub_003C0748 argument pattern as sub_0044DCC8. S4
                    // keeps the new buffer and S5 its byte size.
                    ctx->SetS32(Reg.A1, 0x00500000);
                    ctx->SetS32(Reg.T0, 0x00500000);
                    ctx->SetS32(Reg.A1, ctx->GetS32(Reg.A1) + 0x4870);
                    ctx->SetS32(Reg.T0, ctx->GetS32(Reg.T0) + 0x4878);
                    ctx->SetU64(Reg.A0, ctx->GetU64(Reg.V0) + ctx->GetU64(Reg.ZERO));
                    ctx->SetU64(Reg.A2, ctx->GetU64(Reg.ZERO) + ctx->GetU64(Reg.ZERO));
                    ctx->SetU64(Reg.A3, ctx->GetU64(Reg.ZERO) + ctx->GetU64(Reg.ZERO));
                    ctx->SetS32(Reg.T1, 0xd1);
                    ctx->SetU64(Reg.RA, 0x0044DEB8UL);
                    ctx->SetU64(Reg.S5, ctx->GetU64(Reg.V0) + ctx->GetU64(Reg.ZERO));
                    sub_003C0748(ctx, ram);
                    ctx->SetU64(Reg.S4, ctx->GetU64(Reg.V0) + ctx->GetU64(Reg.ZERO));
                }
                else
                {
                    // A zero size leaves S4 and S5 at zero, and no allocation call is made.
                    ctx->SetU64(Reg.S4, ctx->GetU64(Reg.ZERO) + ctx->GetU64(Reg.ZERO));
                    ctx->SetU64(Reg.S5, ctx->GetU64(Reg.ZERO) + ctx->GetU64(Reg.ZERO));
                }
                // First copy: S0 = position - begin bytes go from the old begin to the new buffer
                // through sub_00463750.
                ctx->SetS32(Reg.A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1)));
                ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S4) + ctx->GetU64(Reg.ZERO));
                ctx->SetS32(Reg.S0, ctx->GetS32(Reg.S2) - ctx->GetS32(Reg.A1));
                ctx->SetU64(Reg.RA, 0x0044DEDCUL);
                ctx->SetU64(Reg.A2, ctx->GetU64(Reg.S0) + ctx->GetU64(Reg.ZERO));
                sub_00463750(ctx, ram);
                // The value is read from S3 after that copy but before the old buffer goes to
                // sub_003C0540, because S3 may address a word inside it. It is stored at the
                // sub_00463750 result plus S0, which is the new slot for the position.
                ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S3)));
                ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) + ctx->GetS32(Reg.S0));
                // Second copy: the tail from the position to the old end, end - position bytes,
                // goes to just past the new slot. Again the V0 result is used as the base.
                ctx->SetS32(Reg.A0, ctx->GetS32(Reg.V0) + 4);
                ctx->SetU64(Reg.A1, ctx->GetU64(Reg.S2) + ctx->GetU64(Reg.ZERO));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.V0), ctx->GetU32(Reg.V1));
                ctx->SetS32(Reg.S0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1) + 4));
                ctx->SetS32(Reg.S0, ctx->GetS32(Reg.S0) - ctx->GetS32(Reg.S2));
                ctx->SetU64(Reg.RA, 0x0044DF00UL);
                ctx->SetU64(Reg.A2, ctx->GetU64(Reg.S0) + ctx->GetU64(Reg.ZERO));
                sub_00463750(ctx, ram);
                ctx->SetS32(Reg.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1) + 4));
                // S0 becomes the new end: the second call's result plus the tail length.
                ctx->SetS32(Reg.S0, ctx->GetS32(Reg.V0) + ctx->GetS32(Reg.S0));
                // The walk from begin + 4 toward end changes only V0 and V1 and reads no memory.
                ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1)));
                ctx->SetU64(Reg.V0, (ulong)(ctx->GetU64(Reg.V1) < ctx->GetU64(Reg.A0) ? 1 : 0));
                if ((ctx->GetU64(Reg.V0)) == (ctx->GetU64(Reg.ZERO)))
                {
                    ctx->SetS32(Reg.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1)));
                }
                else
                {
                    ctx->SetS32(Reg.V1, ctx->GetS32(Reg.V1) + 4);
                    while (true)
                    {
                        ctx->SetU64(Reg.V0, (ulong)(ctx->GetU64(Reg.V1) < ctx->GetU64(Reg.A0) ? 1 : 0));
                        if (ctx->GetU64(Reg.V0) == ctx->GetU64(Reg.ZERO)) break;
                        ctx->SetS32(Reg.V1, ctx->GetS32(Reg.V1) + 4);
                    }
                    ctx->SetS32(Reg.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1)));
                }
                // A nonzero old begin goes to sub_003C0540. V0 is recomputed as S4 + S5 after that
                // call, because the call can change V0.
                bool oldIsNull = (ctx->GetU64(Reg.A0)) == (ctx->GetU64(Reg.ZERO));
                ctx->SetS32(Reg.V0, ctx->GetS32(Reg.S4) + ctx->GetS32(Reg.S5));
                if (!oldIsNull)
                {
                    ctx->SetU64(Reg.RA, 0x0044DF4CUL);
                    sub_003C0540(ctx, ram);
                    ctx->SetS32(Reg.V0, ctx->GetS32(Reg.S4) + ctx->GetS32(Reg.S5));
                }
                // Record update: end, then capacity end as new buffer plus byte size, then begin
                // as the new buffer.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.S1) + 4, ctx->GetU32(Reg.S0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.S1) + 8, ctx->GetU32(Reg.V0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.S1), ctx->GetU32(Reg.S4));
            }
            // The epilogue restores S0 to S5 and RA from the frame before raising SP by 112.
            ctx->SetVec(Reg.S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 0x60));
            ctx->SetVec(Reg.S1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 0x50));
            ctx->SetVec(Reg.S2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 0x40));
            ctx->SetVec(Reg.S3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 0x30));
            ctx->SetVec(Reg.S4, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 0x20));
            ctx->SetVec(Reg.S5, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 0x10));
            ctx->SetU64(Reg.RA, Ps2Memory.Read64(ctx, ram, ctx->GetU32(Reg.SP) + 0x00));
            ctx->SetS32(Reg.SP, ctx->GetS32(Reg.SP) + 112);
            // JR (not a call) - RA was restored above
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Reg.RA));
        }
    }
}
