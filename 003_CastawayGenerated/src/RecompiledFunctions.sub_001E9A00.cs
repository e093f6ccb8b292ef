/*
 * Zeroes four caller-supplied 32-bit output words, may add offsets into them from two helper
 * calls, caps two of them at 1024, and returns a 0/1 flag in register 2, following MIPS register
 * conventions. Callee-saved registers 16-23, the return address and float registers 20/21 are
 * spilled to a 208-byte stack frame and restored before returning through the dispatcher. All work
 * after the zeroing is skipped when a global record reached through 0x00510000+19376 has a nonzero
 * word at +156 that points to a nonzero word at +32. Otherwise sub_001EB8F8 and then sub_001E9C68
 * run on scratch space in the frame, and four ints read back from sp+32..44 are added to the
 * outputs, either as they are or scaled by a float read from 0x490000+9312.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001E9A00(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this address, the body is skipped entirely and no
        // frame is built.
        if (RuntimeDispatcher.CheckEntry(0x001E9A00u, ctx, ram)) return;
        // Register 29 is the stack pointer; this opens the 208-byte frame that the restores at the
        // end read from and then pop.
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + -208));
        ctx->SetS32(2, 0x00510000);
        Ps2Memory.Write128(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(29)) + 144u)), ctx->GetVec(18));
        ctx->SetU64(3, (ulong)((ulong)(ulong)(ulong)(ulong)(ulong)ctx->GetU64(2) + (ulong)(ulong)(ulong)(ulong)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(29)) + 160u)), ctx->GetVec(17));
        // Interleaved with the spills, the arguments are moved into callee-saved registers so they
        // survive both helper calls: 18 takes register 5, 17 takes 6, 19 takes 7, 20 takes 8, 21
        // takes 4 and 22 takes 9. Registers 18, 17, 19 and 20 are the four output addresses.
        ctx->SetU64(18, (ulong)((ulong)(ulong)(ulong)(ulong)(ulong)ctx->GetU64(5) + (ulong)(ulong)(ulong)(ulong)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(29)) + 128u)), ctx->GetVec(19));
        ctx->SetU64(17, (ulong)((ulong)(ulong)(ulong)(ulong)(ulong)ctx->GetU64(6) + (ulong)(ulong)(ulong)(ulong)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(29)) + 112u)), ctx->GetVec(20));
        ctx->SetU64(19, (ulong)((ulong)(ulong)(ulong)(ulong)(ulong)ctx->GetU64(7) + (ulong)(ulong)(ulong)(ulong)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(29)) + 96u)), ctx->GetVec(21));
        ctx->SetU64(20, (ulong)((ulong)(ulong)(ulong)(ulong)(ulong)ctx->GetU64(8) + (ulong)(ulong)(ulong)(ulong)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(29)) + 80u)), ctx->GetVec(22));
        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + 19376));
        Ps2Memory.Write128(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(29)) + 64u)), ctx->GetVec(23));
        ctx->SetU64(21, (ulong)((ulong)(ulong)(ulong)(ulong)(ulong)ctx->GetU64(4) + (ulong)(ulong)(ulong)(ulong)ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(29)) + 200u)), ctx->GetFpuBits(21));
        ctx->SetU64(22, (ulong)((ulong)(ulong)(ulong)(ulong)(ulong)ctx->GetU64(9) + (ulong)(ulong)(ulong)(ulong)ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(29)) + 192u)), ctx->GetFpuBits(20));
        // Float arguments 12 and 13 are copied into 20 and 21, whose own values were saved at
        // sp+192 and sp+200 just before.
        ctx->SetFpuBits(21, ctx->GetFpuBits(13));
        Ps2Memory.Write128(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(29)) + 176u)), ctx->GetVec(16));
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        // The return address must be saved because each helper call below overwrites register 31.
        Ps2Memory.Write64(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(29)) + 48u)), ctx->GetU64(31));
        // All four outputs are zeroed before any early exit, so a caller sees zeros even when the
        // rest of the work is skipped.
        Ps2Memory.Write32(ctx, ram, (uint)(((uint)(int)(ctx->GetU32(18)))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(((uint)(int)(ctx->GetU32(17)))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(((uint)(int)(ctx->GetU32(19)))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(((uint)(int)(ctx->GetU32(20)))), ctx->GetU32(0));
        // The word at record+156 is read and checked for nonzero; only a nonzero value leads to
        // the second read at +32.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(2)) + 156u))));
        bool hasEntry = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 23 holds the result and starts at 0; it becomes 1 only on a helper hit.
        ctx->SetU64(23, (ulong)((ulong)(ulong)(ulong)(ulong)(ulong)ctx->GetU64(0) + (ulong)(ulong)(ulong)(ulong)ctx->GetU64(0)));
        bool done = false;
        if (hasEntry)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(2)) + 32u))));
            // A nonzero word at +32 ends the routine early, and register 2 is set to 0 as the
            // return value.
            done = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(2, (ulong)((ulong)(ulong)(ulong)(ulong)(ulong)ctx->GetU64(0) + (ulong)(ulong)(ulong)(ulong)ctx->GetU64(0)));
        }
        if (!done)
        {
            // 0x40000000 is the single-precision bit pattern of 2.0, loaded into float register 0
            // through register 1.
            ctx->SetS32(1, 0x40000000);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // If the lower bound in float 20 is below 2.0, it is raised to 2.0.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
            if (ctx->Cop1Condition)
            {
                ctx->SetFpuBits(20, ctx->GetFpuBits(0));
            }
            // The upper bound in float 21 is then raised to at least the lower bound plus 2.0.
            // Example: f12=1.0, f13=2.5 gives f20=2.0, f0=4.0, f21=4.0.
            ctx->F[0] = Ps2Float.Add(ctx->F[20], ctx->F[0]);
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[0]);
            if (ctx->Cop1Condition)
            {
                ctx->SetFpuBits(21, ctx->GetFpuBits(0));
            }
            ctx->SetS32(2, (int)((int)(ctx->GetS32(3)) + 19376));
            // A zero word at record+208 skips both helper calls, so the outputs stay zero and only
            // the clamps below run.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(2)) + 208u))));
            bool hasHandler = ctx->GetU64(4) != ctx->GetU64(0);
            // Register 16 is set before the branch and points at the second scratch area, sp+16,
            // which both calls use.
            ctx->SetS32(16, (int)((int)(ctx->GetS32(29)) + 16));
            if (hasHandler)
            {
                ctx->SetU64(5, (ulong)((ulong)(ulong)(ulong)(ulong)(ulong)ctx->GetU64(29) + (ulong)(ulong)(ulong)(ulong)ctx->GetU64(0)));
                // Register 31 is loaded with the guest address after the call, as a MIPS jal would
                // do. The first helper gets the word from +208, sp and sp+16.
                ctx->SetU64(31, 0x001E9AD0u);
                ctx->SetU64(6, (ulong)((ulong)(ulong)(ulong)(ulong)(ulong)ctx->GetU64(16) + (ulong)(ulong)(ulong)(ulong)ctx->GetU64(0)));
                sub_001EB8F8(ctx, ram);
                // Arguments for the second helper: sp, sp+16, the caller's register 4, the
                // adjusted bounds in floats 12/13, and four addresses sp+32, +36, +40 and +44 in
                // registers 7 to 10.
                ctx->SetU64(5, (ulong)((ulong)(ulong)(ulong)(ulong)(ulong)ctx->GetU64(16) + (ulong)(ulong)(ulong)(ulong)ctx->GetU64(0)));
                ctx->SetU64(6, (ulong)((ulong)(ulong)(ulong)(ulong)(ulong)ctx->GetU64(21) + (ulong)(ulong)(ulong)(ulong)ctx->GetU64(0)));
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                ctx->SetFpuBits(13, ctx->GetFpuBits(21));
                ctx->SetU64(4, (ulong)((ulong)(ulong)(ulong)(ulong)(ulong)ctx->GetU64(29) + (ulong)(ulong)(ulong)(ulong)ctx->GetU64(0)));
                ctx->SetS32(7, (int)((int)(ctx->GetS32(29)) + 32));
                ctx->SetS32(8, (int)((int)(ctx->GetS32(29)) + 36));
                ctx->SetS32(9, (int)((int)(ctx->GetS32(29)) + 40));
                ctx->SetU64(31, 0x001E9AF8u);
                ctx->SetS32(10, (int)((int)(ctx->GetS32(29)) + 44));
                sub_001E9C68(ctx, ram);
                // A nonzero return from sub_001E9C68 makes the result 1 and adds the four stack
                // ints into the outputs.
                bool hit = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, 0x00510000);
                if (hit)
                {
                    ctx->SetS32(23, 1);
                    // A global pointer at 0x00510000+20132 is read. If it is null, register 3
                    // stays 0, which selects the unscaled path.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(2)) + 20132u))));
                    bool hasObject = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(3, (ulong)((ulong)(ulong)(ulong)(ulong)(ulong)ctx->GetU64(0) + (ulong)(ulong)(ulong)(ulong)ctx->GetU64(0)));
                    if (hasObject)
                    {
                        // The halfword at +1394 is sign-extended before it is compared.
                        ctx->SetS32(3, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(2)) + 1394u)))));
                    }
                    bool scaled = false;
                    if ((ctx->GetU64(3) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(29)) + 32u))));
                    }
                    else
                    {
                        bool sameMode = ctx->GetU64(3) == ctx->GetU64(22);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(29)) + 32u))));
                        if (!sameMode)
                        {
                            ctx->SetS32(2, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(2)) + 192u)))));
                            bool sameSubMode = ctx->GetU64(2) == ctx->GetU64(22);
                            // Register 4 is the base of the scale factor at +9312; it is set
                            // before the branch but used only in the scaled path.
                            ctx->SetS32(4, 0x00490000);
                            if (!sameSubMode)
                            {
                                // Scaled path: each stack int is converted to float, multiplied by
                                // the factor, converted back to an integer and added to its
                                // output. Example: 10 with factor 0.5 gives 5.0, then 5, so the
                                // first output grows by 5.
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(29)) + 32u))));
                                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(4)) + 9312u))));
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(29)) + 36u))));
                                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetU32(18))))));
                                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(29)) + 40u))));
                                ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(29)) + 44u))));
                                ctx->F[4] = Ps2Float.CvtSW((int)ctx->GetFpuBits(4));
                                ctx->SetFpuBits(3, (uint)Ps2Float.CvtWS(ctx->F[0]));
                                ctx->SetS32(2, (int)ctx->GetFpuBits(3));
                                ctx->SetS32(3, (int)((int)(ctx->GetS32(3)) + (int)(ctx->GetS32(2))));
                                Ps2Memory.Write32(ctx, ram, (uint)(((uint)(int)(ctx->GetU32(18)))), ctx->GetU32(3));
                                // The factor is read from memory again before each of the
                                // remaining three products, after the previous output store.
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(4)) + 9312u))));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetU32(17))))));
                                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                                ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
                                ctx->SetS32(3, (int)ctx->GetFpuBits(0));
                                ctx->SetS32(2, (int)((int)(ctx->GetS32(2))) + (int)(int)(ctx->GetS32(3)));
                                Ps2Memory.Write32(ctx, ram, (uint)(((uint)(int)(ctx->GetU32(17)))), ctx->GetU32(2));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(4)) + 9312u))));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetU32(19))))));
                                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                                ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[2]));
                                ctx->SetS32(3, (int)ctx->GetFpuBits(0));
                                ctx->SetS32(2, (int)((int)(ctx->GetS32(2))) + (int)(int)(ctx->GetS32(3)));
                                Ps2Memory.Write32(ctx, ram, (uint)(((uint)(int)(ctx->GetU32(19)))), ctx->GetU32(2));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(4)) + 9312u))));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetU32(20))))));
                                ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                                ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[4]));
                                ctx->SetS32(3, (int)ctx->GetFpuBits(0));
                                // The fourth sum is left in register 2 for the store shared with
                                // the unscaled path.
                                ctx->SetS32(2, (int)((int)(ctx->GetS32(2))) + (int)(int)(ctx->GetS32(3)));
                                scaled = true;
                            }
                        }
                    }
                    // Unscaled path: the ints at sp+32, +36, +40 and +44 are added directly to the
                    // outputs at registers 18, 17, 19 and 20.
                    if (!scaled)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetU32(18))))));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(29)) + 36u))));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(29)) + 40u))));
                        ctx->SetS32(2, (int)((int)(ctx->GetS32(2))) + (int)(int)(ctx->GetS32(3)));
                        Ps2Memory.Write32(ctx, ram, (uint)(((uint)(int)(ctx->GetU32(18)))), ctx->GetU32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetU32(17))))));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(29)) + 44u))));
                        ctx->SetS32(2, (int)((int)(ctx->GetS32(2))) + (int)(int)(ctx->GetS32(4)));
                        Ps2Memory.Write32(ctx, ram, (uint)(((uint)(int)(ctx->GetU32(17)))), ctx->GetU32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetU32(19))))));
                        ctx->SetS32(3, (int)((int)(ctx->GetS32(3))) + (int)(int)(ctx->GetS32(5)));
                        Ps2Memory.Write32(ctx, ram, (uint)(((uint)(int)(ctx->GetU32(19)))), ctx->GetU32(3));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetU32(20))))));
                        ctx->SetS32(2, (int)((int)(ctx->GetS32(2))) + (int)(int)(ctx->GetS32(6)));
                    }
                    // Both paths finish here by storing the fourth output.
                    Ps2Memory.Write32(ctx, ram, (uint)(((uint)(int)(ctx->GetU32(20)))), ctx->GetU32(2));
                }
            }
            // The output at register 17 is capped with a signed compare against 1025, so values
            // above 1024 become 1024. Example: 1500 becomes 1024, while 1024 and negative values
            // stay as they are.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetU32(17))))));
            ctx->SetU64(2, (ulong)((ulong)(ulong)(ctx->GetS64(2) < 1025L ? 1UL : 0UL)));
            if ((ctx->GetU64(2) != ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetU32(18))))));
            }
            else
            {
                ctx->SetS32(2, 1024);
                Ps2Memory.Write32(ctx, ram, (uint)(((uint)(int)(ctx->GetU32(17)))), ctx->GetU32(2));
                // After the store, the output at register 18 is read in both branches so the same
                // cap can be applied to it.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetU32(18))))));
            }
            ctx->SetU64(2, (ulong)((ulong)(ulong)(ctx->GetS64(2) < 1025L ? 1UL : 0UL)));
            bool withinLimit = ctx->GetU64(2) != ctx->GetU64(0);
            // Register 2 is set to the result from register 23, 1 only after a helper hit. The
            // branch below sets it again because its cap value overwrote register 2.
            ctx->SetU64(2, (ulong)((ulong)(ulong)(ulong)(ulong)ctx->GetU64(23) + (ulong)(ulong)(ulong)(ulong)ctx->GetU64(0)));
            if (!withinLimit)
            {
                ctx->SetS32(2, 1024);
                Ps2Memory.Write32(ctx, ram, (uint)(((uint)(int)(ctx->GetU32(18)))), ctx->GetU32(2));
                ctx->SetU64(2, (ulong)((ulong)(ulong)(ulong)(ulong)ctx->GetU64(23) + (ulong)(ulong)(ulong)(ulong)ctx->GetU64(0)));
            }
        }
        // Restores come from the same offsets used for the saves, so every callee-saved register
        // and float 20/21 get back their values from entry.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(29)) + 176u))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(29)) + 160u))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(29)) + 144u))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(29)) + 128u))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(29)) + 112u))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(29)) + 96u))));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(29)) + 80u))));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(29)) + 64u))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(29)) + 48u))));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(29)) + 200u))));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(((uint)(int)(int)(ctx->GetS32(29)) + 192u))));
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + 208));
        // Control returns through the dispatcher to the restored return address.
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }
}
