/*
 * Picks an entry from a list of 4-byte words owned by the object passed in register 4 and stores
 * it on that object. It then fills the object's fields at offsets 8, 32, 36 and 44 through direct
 * and indirect calls, and returns 1 in register 2, or 0 when the list is empty. The object pointer
 * is kept in register 18 throughout. The word at object offset 4 points to a descriptor: its list
 * bounds at 36 and 40 and its bytes at 25, 26, 31, 32 and 33 steer each step. Indirect calls read
 * a signed 16-bit adjustment and a code address from a table reached through an object's first
 * word, add the adjustment to that object's address to form register 4, and run the code through
 * RuntimeDispatcher.CallIndirect.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// sub_001E6DE8 @ 0x001E6DE8 (2432 bytes)
    /// </summary>
    public static unsafe void sub_001E6DE8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled this entry address, the whole body is
        // skipped, including the frame setup, so nothing is pushed or popped.
        if (RuntimeDispatcher.CheckEntry(0x001E6DE8u, ctx, ram)) return;
        // Opens a 96-byte frame on the stack pointer in register 29, and the +96 at the end must
        // match it. Bytes 0–15 of the frame are scratch space later passed to sub_00248B50,
        // sub_001CA1C8 and sub_00248BE0.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // Saves registers 16, 18 and 17 in 16-byte slots at 64, 32 and 48. The restores at the end
        // use the same offsets, so moving a slot means moving its restore too.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetVec(17));
        // Copies the object pointer from register 4 into register 18, because register 4 is
        // overwritten as the first argument of every later call.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // Register 31 is saved because each call below first writes its own return address into
        // it. The saved value is reloaded before OnReturn.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetU64(31));
        // f21 and f20 are saved because they hold a constant and a computed angle-like value that
        // are read again after later calls.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)88, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)80, ctx->GetFpuBits(20));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)4));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)36));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)40));
        // The byte distance between the descriptor's words at 36 and 40 becomes an entry count
        // through the arithmetic shift by 2. For example, bounds 4096 and 4112 give 16 bytes, so 4
        // entries.
        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
        ctx->SetS32(16, ctx->GetS32(3) >> 2);
        bool c1 = ctx->GetU64(16) == ctx->GetU64(0);
        // Register 2 is zeroed before the test, so an empty list (count 0) skips every step and
        // returns 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!c1)
        {
            ctx->SetU64(31, 1994284UL);
            sub_00262AF0(ctx, ram);
            // Divides sub_00262AF0's register 2 result, unsigned, by the entry count. Only the
            // remainder in HI is used below, giving an index below the count.
            uint dividend = ctx->GetU32(2);
            uint divisor = ctx->GetU32(16);
            if (divisor == 0u)
            {
                ctx->LO = ulong.MaxValue;
                ctx->HI = (ulong)(int)dividend;
            }
            else
            {
                ctx->LO = (ulong)(int)(dividend / divisor);
                ctx->HI = (ulong)(int)(dividend % divisor);
            }
            // Raises break code 7 through the dispatcher when the divisor register is zero; LO and
            // HI have already been written by then.
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                RuntimeDispatcher.Break(ctx, ram, 7u);
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)4));
            ctx->SetS32(3, (int)5308416u);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)2292));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)36));
            // The remainder times 4 is added to the list base at descriptor offset 36. With a
            // result of 10 and 4 entries, the remainder 2 gives byte offset 8, the third entry,
            // whose word is stored at object offset 40.
            ctx->SetU64(4, ctx->HI);
            ctx->SetS32(4, (int)((uint)ctx->GetU32(4) << 2));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)0));
            // A zero word at 5308416 + 2292 skips both indirect calls and clears object offset 8,
            // which later makes the function return 1 without the final calls.
            bool c2 = ctx->GetU64(7) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)40, ctx->GetU32(3));
            if (!c2)
            {
                // Register 6 gets the object stored at 4849664 + 1656. Its table entry at 40 and
                // 44 supplies the adjustment and code address for the first indirect call, with
                // register 5 set to 5767168 − 19736.
                ctx->SetS32(2, (int)4849664u);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + (uint)0));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)1656));
                ctx->SetS32(5, (int)5767168u);
                ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + (uint)32));
                ctx->SetS32(5, ctx->GetS32(5) + -19736);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)0));
                // Advancing register 16 by 32 makes the later read at +4 fetch offset 36. That
                // pairs the code address with the 16-bit adjustment already read from offset 32
                // into register 17.
                ctx->SetS32(16, ctx->GetS32(16) + 32);
                ctx->SetS32(17, ctx->GetS32(7) + ctx->GetS32(17));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)40));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)44));
                uint indirectTarget1 = ctx->GetU32(2);
                ctx->SetU64(31, 1994388UL);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(indirectTarget1, ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)4));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)40));
                // The float left in FPU register 0 by the first indirect call is handed on in f12.
                // Registers 4, 5 and 6 carry the adjusted pointer, the chosen entry from object
                // offset 40, and zero.
                ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                uint indirectTarget2 = ctx->GetU32(2);
                ctx->SetU64(31, 1994412UL);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                RuntimeDispatcher.CallIndirect(indirectTarget2, ctx, ram);
                // The second call's register 2 result is kept at object offset 8 and decides the
                // final branch.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)8, ctx->GetU32(2));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)8, ctx->GetU32(0));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)4));
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + (uint)33));
            // When descriptor byte 33 is zero, the float fields at object offsets 32 and 36 are
            // cleared and the block computing them is skipped.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)32, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)36, ctx->GetU32(0));
            }
            else
            {
                // Descriptor byte 32 is converted to float, multiplied by the constant bit pattern
                // placed in f1, and converted back to an integer N. Register 16 becomes N + 1, the
                // divisor for the next remainder.
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + (uint)32));
                ctx->SetS32(1, (int)1101004800u);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetFpuBits(0, ctx->GetU32(2));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                ctx->SetS32(2, (int)ctx->GetFpuBits(1));
                ctx->SetS32(16, ctx->GetS32(2) + 1);
                // N + 1 is zero only when N is −1. In that case the offset is 0 and no division is
                // done.
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetU64(31, 1994496UL);
                    sub_00262AF0(ctx, ram);
                    // The remainder of sub_00262AF0's result divided by N + 1 lies in 0..N. For
                    // example, N = 4 gives 0 to 4, which is then converted to float in f0.
                    uint randomValue = ctx->GetU32(2);
                    uint range = ctx->GetU32(16);
                    if (range == 0u)
                    {
                        ctx->LO = ulong.MaxValue;
                        ctx->HI = (ulong)(int)randomValue;
                    }
                    else
                    {
                        ctx->LO = (ulong)(int)(randomValue / range);
                        ctx->HI = (ulong)(int)(randomValue % range);
                    }
                    if (ctx->GetU64(16) == ctx->GetU64(0))
                    {
                        RuntimeDispatcher.Break(ctx, ram, 7u);
                    }
                    ctx->SetU64(3, ctx->HI);
                    ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)4));
                ctx->SetFpuBits(0, ctx->GetU32(2));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                ctx->SetS32(5, 360);
                ctx->SetS32(3, 255);
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + (uint)31));
                // The break check tests register 3, which was just loaded with 255, the divisor
                // used below.
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    RuntimeDispatcher.Break(ctx, ram, 7u);
                }
                ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + (uint)32));
                // Computes byte 31 × 360 in LO, then divides by 255 and subtracts byte 32. Byte 31
                // = 128 gives 46080, the signed division truncates that to 180, and byte 32 = 10
                // leaves 170.
                long product = (long)ctx->GetS32(2) * (long)ctx->GetS32(5);
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(2, (int)ctx->LO);
                // Two float constants are built from an upper half plus an OR of the lower half.
                // f21 keeps the first for all later scalings, and f1 holds the second.
                ctx->SetS32(1, (int)1036779520u);
                ctx->SetU64(1, ctx->GetU64(1) | 52429UL);
                ctx->SetFpuBits(21, ctx->GetU32(1));
                ctx->SetS32(1, (int)1015939072u);
                ctx->SetU64(1, ctx->GetU64(1) | 64054UL);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
                (ctx->LO, ctx->HI) = ctx->GetS32(3) == 0 ? ((ulong)(ctx->GetS32(2) < 0 ? 1L : -1L), (ulong)(long)ctx->GetS32(2)) : (ctx->GetS32(2) == -2147483648 && ctx->GetS32(3) == -1 ? (18446744071562067968UL, 0UL) : ((ulong)(ctx->GetS32(2) / ctx->GetS32(3)), (ulong)(ctx->GetS32(2) % ctx->GetS32(3))));
                // LO holds the quotient of the signed division above, which treats a zero divisor
                // and minimum-int over −1 separately. With the divisor 255, the ordinary
                // truncating path applies.
                ctx->SetU64(2, ctx->LO);
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(6));
                // f20 = (integer result + offset × f21) × f1, with the offset from the remainder
                // step already converted in f0.
                ctx->SetFpuBits(20, ctx->GetU32(2));
                ctx->F[20] = Ps2Float.CvtSW((int)ctx->GetFpuBits(20));
                ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[0]);
                ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[1]);
                ctx->SetU64(31, 1994628UL);
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                // sub_0035D7F0 and sub_0035D600 are each given the same f20 value in f12. Their
                // FPU register 0 results go to object offsets 36 and 32.
                sub_0035D7F0(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)36, ctx->GetFpuBits(0));
                ctx->SetU64(31, 1994640UL);
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                sub_0035D600(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)32, ctx->GetFpuBits(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)4));
                // f0 still holds sub_0035D600's result, so offset 32 is rescaled without
                // reloading. Both fields are then multiplied by f21 and by descriptor byte 33 as a
                // float.
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)36));
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + (uint)33));
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[21]);
                ctx->SetFpuBits(1, ctx->GetU32(2));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)32, ctx->GetFpuBits(0));
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + (uint)33));
                ctx->SetFpuBits(0, ctx->GetU32(2));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)36, ctx->GetFpuBits(2));
            }
            ctx->SetU64(31, 1994724UL);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // sub_001E71A0 receives the object pointer, after which the descriptor pointer at
            // offset 4 is read again.
            sub_001E71A0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)4));
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + (uint)25));
            // The bit with mask 2 in descriptor byte 25 decides offset 44. When it is clear,
            // offset 44 gets −1 from register 2. When it is set, offset 44 gets 0 and may then be
            // replaced by sub_001CA1C8's result.
            ctx->SetU64(2, ctx->GetU64(2) & 2UL);
            bool c5 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, -1);
            if (!c5)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)44, ctx->GetU32(0));
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + (uint)26));
                bool c6 = ctx->GetS64(3) < 0;
                // Descriptor byte 26 below 3, or equal to 5, enables the global check. Register 16
                // is set to 5308416 on both routes.
                ctx->SetU64(2, ctx->GetS64(3) < 3 ? 1UL : 0UL);
                if (!c6)
                {
                    bool c7 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(16, (int)5308416u);
                    bool checkTarget = c7;
                    if (!c7)
                    {
                        ctx->SetS32(2, 5);
                        if (ctx->GetU64(3) == ctx->GetU64(2))
                        {
                            ctx->SetS32(16, (int)5308416u);
                            checkTarget = true;
                        }
                    }
                    if (checkTarget)
                    {
                        // The offset 4294944416 wraps in 32-bit addition, so this reads the word
                        // 22880 bytes below 5308416. A zero word there skips the rest.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)4294944416));
                        if (ctx->GetU64(4) != ctx->GetU64(0))
                        {
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)20));
                            // f20 takes register 0's bits as the lower bound, and the float at
                            // object offset 20 must not be below it.
                            ctx->SetFpuBits(20, ctx->GetU32(0));
                            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[20], ctx->F[0]);
                            if (ctx->Cop1Condition)
                            {
                                ctx->SetU64(31, 1994832UL);
                                // sub_001E4380's integer result, converted to float, must exceed
                                // the float at offset 20. Offset 24 must then pass the same
                                // lower-bound test.
                                sub_001E4380(ctx, ram);
                                ctx->SetFpuBits(1, ctx->GetU32(2));
                                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)20));
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                                if (ctx->Cop1Condition)
                                {
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)24));
                                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[20], ctx->F[0]);
                                    if (ctx->Cop1Condition)
                                    {
                                        ctx->SetU64(31, 1994892UL);
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)4294944416));
                                        // sub_001E4378's result, converted to float, must exceed
                                        // the float at offset 24, still held in f12, for the
                                        // scratch-buffer sequence to run.
                                        sub_001E4378(ctx, ram);
                                        ctx->SetFpuBits(0, ctx->GetU32(2));
                                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)24));
                                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[0]);
                                        bool c10 = !ctx->Cop1Condition;
                                        // Register 4 points at the scratch bytes at the bottom of
                                        // the frame. It is set before the test so the following
                                        // call receives it.
                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                        if (!c10)
                                        {
                                            ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)20));
                                            ctx->SetU64(31, 1994936UL);
                                            ctx->SetS32(5, 1);
                                            // sub_00248B50 gets the scratch buffer, 1, and offsets
                                            // 24 and 20 in f12 and f13. sub_001CA1C8 then gets the
                                            // global word and the buffer, and its result is stored
                                            // at offset 44. sub_00248BE0 is then called on the
                                            // buffer with 2.
                                            sub_00248B50(ctx, ram);
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)4294944416));
                                            ctx->SetU64(31, 1994948UL);
                                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                                            sub_001CA1C8(ctx, ram);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)44, ctx->GetU32(2));
                                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                            ctx->SetU64(31, 1994964UL);
                                            ctx->SetS32(5, 2);
                                            sub_00248BE0(ctx, ram);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)44, ctx->GetU32(2));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)8));
            // A zero at object offset 8 returns 1 at once. Otherwise sub_001E7F78 runs on the
            // object and offset 8 is read again after it.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, 1);
            }
            else
            {
                ctx->SetU64(31, 1994996UL);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_001E7F78(ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)8));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)16));
                // Indirect call through the table of the object at offset 8: the adjustment is at
                // 120 and the code address at 124, with object offset 16 in register 5.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)8));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)120));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)124));
                uint indirectTarget3 = ctx->GetU32(2);
                ctx->SetU64(31, 1995024UL);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(indirectTarget3, ctx, ram);
                ctx->SetU64(31, 1995032UL);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_00245A40(ctx, ram);
                // Repeats the first dispatch, using the object at 4849664 + 1656 with entries 40
                // and 44 and register 5 = 5767168 − 19736.
                ctx->SetS32(2, (int)4849664u);
                ctx->SetS32(5, (int)5767168u);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)1656));
                ctx->SetS32(5, ctx->GetS32(5) + -19736);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)40));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)44));
                uint indirectTarget4 = ctx->GetU32(3);
                ctx->SetU64(31, 1995068UL);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(indirectTarget4, ctx, ram);
                // The call's FPU result is moved to f1 and compared with the constant whose bits
                // are loaded into f0. Only when they differ is it written at offset 4 of the
                // object at offset 8.
                ctx->SetFpuBits(1, ctx->GetFpuBits(0));
                ctx->SetS32(1, -1082130432);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                bool c12 = ctx->Cop1Condition;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)8));
                if (!c12)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)4, ctx->GetFpuBits(1));
                }
                // The last indirect call uses the offset-8 object's table entries 32 and 36, with
                // that object's address plus the adjustment in register 4. The function then
                // returns 1.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)8));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)8));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)32));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)36));
                uint indirectTarget5 = ctx->GetU32(2);
                ctx->SetU64(31, 1995128UL);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(indirectTarget5, ctx, ram);
                ctx->SetS32(2, 1);
            }
        }
        // Restores from the same slots used at entry, then releases the frame and hands the saved
        // return address to OnReturn, leaving register 2 as the result.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)16));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)88));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)80));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
