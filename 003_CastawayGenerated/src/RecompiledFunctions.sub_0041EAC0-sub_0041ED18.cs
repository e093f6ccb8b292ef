/*
 * Two routines that work on guest memory through a CpuContext register file and a raw RAM pointer;
 * each first offers its entry address to RuntimeDispatcher.CheckEntry and ends with
 * RuntimeDispatcher.OnReturn on register 31. sub_0041EAC0 takes an object in register 4 and a
 * second structure in register 5, walks a linked list of 16-byte records, and appends 80-byte and
 * 16-byte packets to an output buffer whose write and start pointers sit at +1572 and +1568 of the
 * register-4 object. When that buffer lacks room it calls sub_0041D198 and resets those fields.
 * sub_0041ED18 converts four floats to integers, clamps them to two 16-bit limits of the
 * register-4 object, and stores them twice as halfwords while setting the low two bits of the +512
 * word, the same word sub_0041EAC0 tests.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0041EAC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0041EAC0, ctx, ram)) return;
        // Reserves a 144-byte frame on register 29. The stores below save registers 16 to 23 as
        // 128-bit values at +16..+128 and register 31 at +0, and the end of the method restores
        // them all, so callers see them unchanged.
        ctx->SetS32(29, ctx->GetS32(29) + (-144));
        ctx->SetS32(2, 5832704);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        // Loads a 64-bit value from the fixed address 5832704 + 28088; it is stored at +128 of the
        // register-5 structure before anything else reads that structure.
        ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(2) + 28088u));
        // Registers 17 and 16 keep the incoming register-5 and register-4 pointers across the
        // calls below; later code reuses register 17 as a counter.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(17) + 128u, ctx->GetU64(3));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96u)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1520u)));
        // sub_004347B8 runs only when the word at +96 of the register-5 structure differs from the
        // word at +1520 of the register-4 object; it receives register 4 unchanged and that +96
        // value in register 5.
        if (ctx->GetU64(2) == ctx->GetU64(5))
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 512u)));
        }
        else
        {
            ctx->SetU64(31, (ulong)(4320020u));
            sub_004347B8(ctx, ram);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 512u)));
        }
        // Bit 5 of the +512 word decides whether sub_00420158 runs, called with register 4 set to
        // the object and register 5 cleared.
        ctx->SetU64(2, (ctx->GetU64(2) & 32u));
        bool bCond0 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (bCond0)
        {
            ctx->SetU64(31, (ulong)(4320044u));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00420158(ctx, ram);
        }
        // The +512 word is reread because the call above may have changed it; any nonzero value
        // sends the object to sub_0041FEE8 before the list head at +120 is loaded.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 512u)));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 120u)));
        }
        else
        {
            ctx->SetU64(31, (ulong)(4320064u));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0041FEE8(ctx, ram);
            ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 120u)));
        }
        // Register 18 holds the address of the current record; a zero list head skips the whole
        // emission loop.
        bool bCond1 = ctx->GetU64(18) != ctx->GetU64(0);
        // Register 21 is a fixed base, and each record is copied to base + 16368 (register 19),
        // from where its fields are read. Registers 23, 20 and 22 hold 1, the base and 16368, the
        // values used to reset the buffer fields after a flush.
        ctx->SetS32(21, unchecked((int)(1879048192)));
        if (bCond1)
        {
            ctx->SetS32(23, 1);
            ctx->SetS32(19, ctx->GetS32(21) + 16368);
            ctx->SetS32(20, unchecked((int)(1879048192)));
            ctx->SetS32(22, 16368);
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(18) + 0u));
            while (true)
            {
                // Copies the current 16-byte record into the fixed slot. In the copy, +0 is read
                // later as the next-record pointer, +4 as an element count, bytes from +8 as
                // per-element indices, and +12 as a flag.
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(19) + 0u, ctx->GetVec(2));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u)));
                bool bCond2 = ctx->GetU64(3) != ctx->GetU64(0);
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 16368u)));
                if (bCond2)
                {
                    // Register 17 restarts at zero for each record and grows by 4 per element,
                    // feeding the fourth header word.
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u)));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u)));
                    // Space check: each element needs 80 bytes, computed as count*5 shifted left
                    // by 4. With 16000 bytes already used (+1572 minus +1568) and count 3, 16000 +
                    // 240 = 16240 is below 16337, so no flush; with count 5, 16400 is not below
                    // it, so sub_0041D198 runs first.
                    ctx->SetS32(3, (int)(((uint)ctx->GetU32(5)) << 2));
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1568u)));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                    ctx->SetS32(2, (int)(ctx->GetU64(2) - ctx->GetU64(4)));
                    ctx->SetS32(3, (int)(((uint)ctx->GetU32(3)) << 4));
                    ctx->SetS32(2, (int)(ctx->GetU64(2) + ctx->GetU64(3)));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 16337L ? 1 : 0));
                    bool bCond3 = ctx->GetU64(2) != ctx->GetU64(0);
                    if (bCond3)
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u)));
                    }
                    else
                    {
                        // After sub_0041D198 returns, the buffer is reset: +1580 = 1, the write
                        // and start pointers = base, and +1576 = 16368, so later writes begin at
                        // the base again.
                        ctx->SetU64(31, (ulong)(4320172u));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0041D198(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1580u, (uint)ctx->GetU32(23));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572u, (uint)ctx->GetU32(20));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1568u, (uint)ctx->GetU32(20));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1576u, (uint)ctx->GetU32(22));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u)));
                    }
                    bool bCond4 = ctx->GetU64(2) != ctx->GetU64(0);
                    // Register 6 is the element index. The inner loop runs only for a nonzero
                    // count and stops once the index reaches the count, which is reread from the
                    // copy each time and compared unsigned.
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    if (bCond4)
                    {
                        // Constants for each element's 16-byte header: register 9 becomes the
                        // first word, and registers 8 and 13 are ORed with the running register-17
                        // value to form the fourth word.
                        ctx->SetS32(2, (int)(1879048192u));
                        ctx->SetS32(9, (int)(268435456u));
                        ctx->SetS32(12, ctx->GetS32(2) + 16368);
                        ctx->SetS32(8, (int)(262144u));
                        ctx->SetS32(14, ctx->GetS32(12) + 8);
                        ctx->SetU64(9, ctx->GetU64(9) | 4u);
                        ctx->SetU64(8, ctx->GetU64(8) | 32768u);
                        ctx->SetS32(13, (int)(1811939328u));
                        while (true)
                        {
                            // Writes the header at the current write pointer, rereading +1572
                            // before each store, then moves +1572 forward by 80 and copies the
                            // 64-byte body into the space right after the header.
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u)));
                            ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(14));
                            ctx->SetS32(5, (int)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 0u)));
                            ctx->SetU64(4, ctx->GetU64(17) | ctx->GetU64(8));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, (uint)ctx->GetU32(9));
                            ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(13));
                            // The element's index byte times 64, added to the table pointer at +56
                            // of the object, selects the 64-byte source block; index 2 with the
                            // table at T reads T+128 through T+191.
                            ctx->SetS32(5, (int)(((uint)ctx->GetU32(5)) << 6));
                            ctx->SetS32(10, ctx->GetS32(6) + 1);
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u)));
                            ctx->SetS32(11, ctx->GetS32(17) + 4);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, 0u);
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, 0u);
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, (uint)ctx->GetU32(4));
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u)));
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56u)));
                            ctx->SetS32(3, ctx->GetS32(2) + 80);
                            ctx->SetS32(6, ctx->GetS32(2) + 16);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572u, (uint)ctx->GetU32(3));
                            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(4));
                            ctx->SetS32(7, 4);
                            // Copies four 16-byte quadwords; register 7 counts down from 4 and the
                            // loop ends when it reaches zero.
                            while (true)
                            {
                                ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5) + 0u));
                                ctx->SetS32(7, ctx->GetS32(7) + (-1));
                                ctx->SetS32(5, ctx->GetS32(5) + 16);
                                Ps2Memory.Write128(ctx, ram, ctx->GetU32(6) + 0u, ctx->GetVec(2));
                                bool bCond5 = ctx->GetS64(7) > 0L;
                                ctx->SetS32(6, ctx->GetS32(6) + 16);
                                if (!bCond5)
                                {
                                    break;
                                }
                            }
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 4u)));
                            ctx->SetU64(6, ctx->GetU64(10) + ctx->GetU64(0));
                            ctx->SetU64(2, (ulong)(ctx->GetU64(6) < ctx->GetU64(2) ? 1 : 0));
                            bool bCond6 = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetU64(17, ctx->GetU64(11) + ctx->GetU64(0));
                            if (!bCond6)
                            {
                                break;
                            }
                        }
                    }
                }
                // A nonzero +12 flag makes the loop append one more 16-byte packet that points at
                // the record's address plus 16; a zero flag goes straight to the next record.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u)));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 16368u)));
                }
                else
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u)));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1568u)));
                    // Same space test as above, with a fixed need of 16 bytes; on overflow the
                    // buffer is flushed and reset the same way.
                    ctx->SetS32(2, (int)(ctx->GetU64(2) - ctx->GetU64(3)));
                    ctx->SetS32(2, (int)(ctx->GetU64(2) + 16u));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 16337L ? 1 : 0));
                    bool bCond7 = ctx->GetU64(2) != ctx->GetU64(0);
                    if (bCond7)
                    {
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u)));
                    }
                    else
                    {
                        ctx->SetU64(31, (ulong)(4320412u));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0041D198(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1580u, (uint)ctx->GetU32(23));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572u, (uint)ctx->GetU32(20));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1568u, (uint)ctx->GetU32(20));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1576u, (uint)ctx->GetU32(22));
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u)));
                    }
                    // Packet words are 1342177280, the current record address (register 18, not
                    // yet advanced) plus 16, and then two zeros; +1572 then moves forward by 16.
                    ctx->SetS32(3, (int)(1342177280u));
                    ctx->SetS32(5, ctx->GetS32(18) + 16);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0u, (uint)ctx->GetU32(3));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, (uint)ctx->GetU32(5));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, 0u);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, 0u);
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u)));
                    ctx->SetS32(2, (int)(ctx->GetU64(2) + 16u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572u, (uint)ctx->GetU32(2));
                    // The next pointer is read from the copy at base + 16368, not from the
                    // original record; a zero pointer ends the loop.
                    ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 16368u)));
                }
                bool bCond8 = ctx->GetU64(18) != ctx->GetU64(0);
                if (!bCond8)
                {
                    break;
                }
                ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(18) + 0u));
            }
        }
        // Restores the saved registers and pops the frame before returning through register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0041ED18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0041ED18, ctx, ram)) return;
        // Loads a constant float bit pattern into F2; it is added to each of the four inputs
        // before Ps2Float.CvtWS converts them to integers.
        ctx->SetS32(1, unchecked((int)(1056964608u)));
        ctx->SetFpuBits(2, ctx->GetU32(1));
        // The inputs are four floats at +0, +4, +8 and +12 of the register-5 pointer, and their
        // integers end up in registers 8, 7, 5 and 6 in that order.
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[2]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[2]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
        ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[3]));
        ctx->SetS32(5, (int)(ctx->GetFpuBits(2)));
        ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[0]));
        ctx->SetS32(8, (int)(ctx->GetFpuBits(2)));
        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
        ctx->SetS32(7, (int)(ctx->GetFpuBits(0)));
        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[4]));
        ctx->SetS32(6, (int)(ctx->GetFpuBits(0)));
        // The range counts as inside only if the +8 value is at least 0, the +0 value is below the
        // halfword at +518, the +12 value is at least 0, and the +4 value is below the halfword at
        // +520. Once one test fails, the later ones are skipped, so registers 9 and 10 can stay
        // unset, but the outside branch never reads them. A limit of 0 always lands outside.
        bool bCond9 = ctx->GetS64(5) >= 0L;
        bool bInBounds = false;
        if (bCond9)
        {
            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 518u));
            ctx->SetU64(3, (ulong)(ctx->GetS64(8) < ctx->GetS64(2) ? 1 : 0));
            bool bCond10 = ctx->GetU64(3) != ctx->GetU64(0);
            ctx->SetU64(10, ctx->GetU64(2) + ctx->GetU64(0));
            if (bCond10 && ctx->GetS64(6) >= 0L)
            {
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 520u));
                ctx->SetU64(9, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(2, (ulong)(ctx->GetS64(7) < ctx->GetS64(2) ? 1 : 0));
                bInBounds = ctx->GetU64(2) != ctx->GetU64(0);
            }
        }
        if (!bInBounds)
        {
            // Outside the limits, the +0 and +4 results are forced to 1 and the +8 and +12 results
            // to 0, so each start exceeds its end.
            ctx->SetS32(7, 1);
            ctx->SetS32(8, 1);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // Each value is clamped into 0..limit-1: the +0 and +8 values use the +518 limit in
            // register 10, and the +4 and +12 values use the +520 limit in register 9. With a +518
            // limit of 640, a +0 value of -5 becomes 0 and a +8 value of 700 becomes 639.
            bool bCond14 = ctx->GetS64(8) >= 0L;
            ctx->SetS32(2, ctx->GetS32(10) + (-1));
            if (!bCond14)
            {
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else if (ctx->GetU64(3) == 0ul)
            {
                ctx->SetU64(8, ctx->GetU64(2));
            }
            bool bCond15 = ctx->GetS64(7) >= 0L;
            ctx->SetU64(3, (ulong)(ctx->GetS64(7) < ctx->GetS64(9) ? 1 : 0));
            if (!bCond15)
            {
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(2, ctx->GetS32(9) + (-1));
                if (ctx->GetU64(3) == 0ul)
                {
                    ctx->SetU64(7, ctx->GetU64(2));
                }
            }
            bool bCond16 = ctx->GetS64(5) >= 0L;
            ctx->SetS32(3, ctx->GetS32(10) + (-1));
            if (!bCond16)
            {
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(2, (ulong)(ctx->GetS64(5) < ctx->GetS64(10) ? 1 : 0));
                if (ctx->GetU64(2) == 0ul)
                {
                    ctx->SetU64(5, ctx->GetU64(3));
                }
            }
            bool bCond18 = ctx->GetS64(6) >= 0L;
            ctx->SetS32(3, ctx->GetS32(9) + (-1));
            if (!bCond18)
            {
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(9) ? 1 : 0));
                if (ctx->GetU64(2) == 0ul)
                {
                    ctx->SetU64(6, ctx->GetU64(3));
                }
            }
        }
        // Sets the low two bits of the +512 word and stores the four results as halfwords in the
        // order of the inputs at +0, +8, +4 and +12, at +336..+342 and again at +176..+182. The
        // results fit in 16 bits because the limits are themselves halfwords.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 512u)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 336u, (ushort)((uint)ctx->GetU32(8)));
        ctx->SetU64(2, ctx->GetU64(2) | 3u);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 338u, (ushort)((uint)ctx->GetU32(5)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 512u, (uint)ctx->GetU32(2));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 340u, (ushort)((uint)ctx->GetU32(7)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 342u, (ushort)((uint)ctx->GetU32(6)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 176u, (ushort)((uint)ctx->GetU32(8)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 178u, (ushort)((uint)ctx->GetU32(5)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 180u, (ushort)((uint)ctx->GetU32(7)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 182u, (ushort)((uint)ctx->GetU32(6)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
