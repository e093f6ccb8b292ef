/*
 * Each method runs one routine over emulated PS2 state: registers live in the CpuContext, memory
 * is the ram buffer, register 4 carries an object pointer (register 5 a second argument), register
 * 2 the result, register 29 the stack pointer and register 31 the return address handed to
 * RuntimeDispatcher.OnReturn. The routines share one object layout: a flag word at offset 1708
 * whose bit 0 is set or cleared by sub_00120BD0 and tested by sub_00120B38, a state pair at
 * 436/440, and linked objects whose pointers sit at 144, 148 and 1716. sub_00120920 drives the
 * rest: it masks flags, calls through a table and helpers, then chooses a new state and records
 * it. sub_00120C48 is a second entry that stores a float and then runs sub_00120C50. Every method
 * first asks RuntimeDispatcher.CheckEntry and skips its body when that returns true. Methods with
 * a stack frame save register 31 and the registers 16–18 or float registers 20–21 they use, and
 * restore them before returning.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the object in register 4 and keeps it in register 16 across calls. It resets a few
    /// fields and clears flag bits, then branches on whether the word at offset 156 equals 1. If
    /// so, it makes a table call, runs three helpers, picks a new state value and records it at 436
    /// when it changed. Otherwise it zeroes offset 164 and makes a different table call.
    /// </summary>
    public static unsafe void sub_00120920(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00120920u, ctx, ram)) return;
        // Reserves a 32-byte frame; register 16 goes to sp+16 and the return address to sp, and
        // both are reloaded before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // 0xFFFF0000 sign-extended, OR'd with 0xFFA1, gives a mask of all ones except bits 1–4 and
        // 6 (value 0x5E); ANDing the word at offset 1708 with it clears exactly those bits.
        ctx->SetS32(5, -65536);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        ctx->SetU64(5, ctx->GetU64(5) | 65441ul);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // The loaded high half and the OR'd low half form a 32-bit pattern that is moved into
        // float register 0 and stored unchanged at offset 352.
        ctx->SetS32(1, -971243520);
        ctx->SetU64(1, ctx->GetU64(1) | 16384ul);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // Register 4 is set to 1 so the comparison below tests whether the word at offset 156
        // equals 1.
        ctx->SetS32(4, 1);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 156));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 352, ctx->GetFpuBits(0));
        // Register 0 always reads as zero on this CPU, so this clears offset 448; the same idiom
        // (register 0 + register 0) zeroes registers elsewhere in the file.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 448, ctx->GetU32(0));
        // The test is taken before the masked flags are stored, so the flag update happens on both
        // paths.
        var __b_0 = ctx->GetU64(3) != ctx->GetU64(4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708, ctx->GetU32(2));
        if (!__b_0)
        {
            ctx->SetU64(3, ctx->GetU64(2) & ctx->GetU64(5));
            ctx->SetS32(2, 3);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708, ctx->GetU32(3));
            // Offset 164 is set to 3 here and is read back further down, after the intervening
            // calls, where it is compared with 2.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 164, ctx->GetU32(2));
            // The object's first word points to a table. A signed 16-bit value at table+472 is
            // added to the object pointer to form the argument, and the word at table+476 is the
            // target reached through CallIndirect. Register 31 receives the resume address first.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 472));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 476));
            {
                var __target = ctx->GetU32(3);
                ctx->SetU64(31, 1182088ul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(__target, ctx, ram);
            }
            // The three helpers run in this order, each with the object pointer reloaded into
            // register 4 because a call may change it.
            ctx->SetU64(31, 1182096ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0010AAC8(ctx, ram);
            ctx->SetU64(31, 1182104ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0010ABF0(ctx, ram);
            ctx->SetU64(31, 1182112ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0011F518(ctx, ram);
            // This chooses the new state in register 2. If the byte at 1637 is zero, or
            // sub_001DD450 on the object at offset 144 returns nonzero, the value comes from the
            // block further down; otherwise it is derived from the byte itself.
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1637));
            var __t_0 = ctx->GetU64(2) == ctx->GetU64(0);
            if (!__t_0)
            {
                ctx->SetU64(31, 1182132ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
                sub_001DD450(ctx, ram);
                __t_0 = ctx->GetU64(2) != ctx->GetU64(0);
                if (!__t_0)
                {
                    // Maps the byte so that 5 gives 3, 9 gives 4 and anything else gives 0. For
                    // byte 9, register 2 starts at 9, the byte is not 5, it matches 9, and
                    // register 2 is cleared and then set to 4.
                    ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1637));
                    ctx->SetS32(2, 5);
                    var __b_3 = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(2, 9);
                    if (__b_3)
                    {
                        ctx->SetS32(2, 3);
                    }
                    else
                    {
                        var __t_2 = ctx->GetU64(2) == ctx->GetU64(3);
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (__t_2)
                        {
                            ctx->SetS32(2, 4);
                        }
                    }
                }
            }
            if (__t_0)
            {
                // Calls sub_00215868 with the address 132 bytes into the object at offset 144 and
                // 17 as second argument, then reads a signed 16-bit value from the address it
                // returns.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
                ctx->SetS32(5, 17);
                ctx->SetU64(31, 1182200ul);
                ctx->SetS32(4, ctx->GetS32(4) + 132);
                sub_00215868(ctx, ram);
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            }
            // A zero state falls back. If offset 164 is 2 the state becomes 5; otherwise
            // sub_00120C50 runs with float register 12 zeroed, and its result in register 2
            // replaces the 5.
            var __b_5 = ctx->GetU64(2) == ctx->GetU64(0);
            if (!__b_5)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 436));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164));
                ctx->SetS32(2, 2);
                var __b_6 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, 5);
                if (!__b_6)
                {
                    ctx->SetFpuBits(12, ctx->GetU32(0));
                    ctx->SetU64(31, 1182240ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00120C50(ctx, ram);
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 436));
            }
            // Only a change is recorded: the new state goes to 436 and the previous one to 440.
            // For example, old 3 and new 5 stores 5 and 3, while old 5 and new 5 writes nothing.
            if (ctx->GetU64(2) != ctx->GetU64(3))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 436, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 440, ctx->GetU32(3));
            }
        }
        else
        {
            // When offset 156 is not 1, offset 164 is cleared and the call goes through the table
            // pair at 320/324 instead, with the same pointer adjustment.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 164, ctx->GetU32(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 320));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 324));
            {
                var __target = ctx->GetU32(3);
                ctx->SetU64(31, 1182288ul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(__target, ctx, ram);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0, 5 or 9 in register 2. A nonzero result from sub_001DD860, sub_001DD520 or
    /// sub_001DD478 (each given the object at offset 144), or a value of 1 at offset 1972, ends the
    /// routine early with 0. Otherwise sub_001DCA68 is queried for keys 5 and 9 and the key with
    /// the smaller float is kept, 9 on a tie. That key is returned only if its float is below a
    /// threshold read from a fixed address; otherwise the result is 0.
    /// </summary>
    public static unsafe void sub_00120A60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00120A60u, ctx, ram)) return;
        // The 64-byte frame holds registers 16 and 17, the return address and the bits of float
        // registers 20 and 21, because those two floats carry values across the calls below.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(20));
        ctx->SetU64(31, 1182340ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
        sub_001DD860(ctx, ram);
        var __t_3 = ctx->GetU64(2) == ctx->GetU64(0);
        // The test result is captured before register 2 is zeroed, so every early exit below
        // returns 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (__t_3)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1972));
            ctx->SetS32(2, 1);
            var __t_4 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!__t_4)
            {
                ctx->SetU64(31, 1182372ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
                sub_001DD520(ctx, ram);
                var __t_5 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (__t_5)
                {
                    ctx->SetU64(31, 1182388ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
                    sub_001DD478(ctx, ram);
                    var __t_6 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (__t_6)
                    {
                        // Float register 21 loads the threshold from the word at 4849664 + 30996.
                        ctx->SetS32(2, 4849664);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
                        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30996));
                        ctx->SetU64(31, 1182416ul);
                        ctx->SetS32(5, 5);
                        sub_001DCA68(ctx, ram);
                        // Register 17 holds the candidate key, 5 at first, and float register 20
                        // holds its value.
                        ctx->SetS32(17, 5);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
                        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                        ctx->SetU64(31, 1182436ul);
                        ctx->SetS32(5, 9);
                        sub_001DCA68(ctx, ram);
                        // If key 9's value is less than or equal to key 5's, sub_001DCA68 is
                        // called once more for key 9, and that key and value replace the
                        // candidate. Example: value 3 for key 5, value 2 for key 9 and threshold 4
                        // keep key 9 with value 2; since 4 <= 2 is false, 9 is returned.
                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[20]);
                        var __t_7 = !ctx->Cop1Condition;
                        ctx->SetS32(5, 9);
                        if (!__t_7)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
                            ctx->SetU64(31, 1182464ul);
                            ctx->SetS32(17, 9);
                            sub_001DCA68(ctx, ram);
                            ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                        }
                        // A candidate whose value is not below the threshold is replaced by 0.
                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[21], ctx->F[20]);
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                    }
                }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 or 0 in register 2, defaulting to the 1 held in register 17. It returns 0 only
    /// when bit 0 of offset 1708 is set, offset 156 is not 1, the bit test on the object at offset
    /// 144 yields zero, sub_001DCBE0 returns zero, and sub_003F3B20 returns nonzero. That last call
    /// gets the word 924 bytes into the object at offset 148, with 16 as second argument.
    /// </summary>
    public static unsafe void sub_00120B38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00120B38u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708));
        // Bit 0 of offset 1708 is the flag that sub_00120BD0 sets for argument 1; when it is clear
        // the result stays 1.
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        var __t_8 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(17, 1);
        if (!__t_8)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 156));
            // XOR with 1 gives zero only when offset 156 holds exactly 1, and that case also keeps
            // the result at 1.
            ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
            var __t_9 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            if (!__t_9)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
                // A zero signed halfword at offset 1376 of the linked object makes the test value
                // 0. Otherwise the test value is bit 4 of the unsigned halfword at offset 192 of
                // the object whose pointer sits at 1424. For example, halfword 0x0030 shifted
                // right by 4 is 3, masked to 1, so the result stays 1.
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 1376));
                var __t_10 = ctx->GetU64(2) == ctx->GetU64(0);
                if (__t_10)
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1424));
                    ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192));
                    ctx->SetS32(2, (int)ctx->GetU32(2) >>> 4);
                    ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                }
                var __t_12 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                if (!__t_12)
                {
                    ctx->SetU64(31, 1182620ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
                    sub_001DCBE0(ctx, ram);
                    var __t_14 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                    if (!__t_14)
                    {
                        // The pointer at offset 148 plus 924 is the same word whose bit 0
                        // sub_00120BD0 updates and whose address sub_00120CC8 returns.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148));
                        ctx->SetS32(5, 16);
                        ctx->SetU64(31, 1182644ul);
                        ctx->SetS32(4, ctx->GetS32(4) + 924);
                        sub_003F3B20(ctx, ram);
                        // A nonzero result from sub_003F3B20 turns the default 1 into 0.
                        if (ctx->GetU64(2) != 0ul)
                        {
                            ctx->SetU64(17, ctx->GetU64(0));
                        }
                    }
                }
            }
        }
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets or clears bit 0 in two words according to the flag in register 5: offset 1708 of the
    /// object, and the word 924 bytes into the object at offset 148. It then calls sub_00121DF8
    /// with the pointer at 1716, with register 5 still holding the flag, and leaves register 2 as
    /// that call returns it.
    /// </summary>
    public static unsafe void sub_00120BD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00120BD0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 1);
        // Offset 1708 tests for equality with 1, while the word at 924 tests for any nonzero
        // value. So 0 clears both bits, 1 sets both, and 2 clears the first bit but sets the
        // second.
        var __b_8 = ctx->GetU64(5) != ctx->GetU64(2);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!__b_8)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1708));
            ctx->SetU64(2, ctx->GetU64(2) | 1ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1708, ctx->GetU32(2));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1708));
            // -65536 OR 65534 gives a mask of all ones except bit 0, so the AND clears only that
            // bit.
            ctx->SetS32(2, -65536);
            ctx->SetU64(2, ctx->GetU64(2) | 65534ul);
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1708, ctx->GetU32(3));
        }
        var __b_10 = ctx->GetU64(5) != ctx->GetU64(0);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 148));
        if (__b_10)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 924));
            ctx->SetU64(2, ctx->GetU64(2) | 1ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 924, ctx->GetU32(2));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 924));
            ctx->SetS32(2, -65536);
            ctx->SetU64(2, ctx->GetU64(2) | 65534ul);
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 924, ctx->GetU32(3));
        }
        ctx->SetU64(31, 1182776ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1716));
        sub_00121DF8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores the bits of float register 12 at register 2 plus 64, where register 2 is whatever the
    /// caller left there. It then runs sub_00120C50 with the same registers, so that routine's
    /// OnReturn goes straight back to this routine's caller.
    /// </summary>
    public static unsafe void sub_00120C48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00120C48u, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 64, ctx->GetFpuBits(12));
        sub_00120C50(ctx, ram);
    }

    /// <summary>
    /// Asks sub_00121DA0 about the object at offset 1716 and records the answer at offset 1648. It
    /// returns 0 unless the answer was 1. For 1 it calls sub_00215D90 with the address 132 bytes
    /// into the object at offset 144, 17 and 1, then returns 1.
    /// </summary>
    public static unsafe void sub_00120C50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00120C50u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(31, 1182824ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1716));
        sub_00121DA0(ctx, ram);
        ctx->SetS32(3, 1);
        var __b_12 = ctx->GetU64(2) != ctx->GetU64(3);
        // The answer is stored before the branch, so offset 1648 holds it even when it is not 1.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1648, ctx->GetU32(2));
        if (__b_12)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
            ctx->SetS32(5, 17);
            ctx->SetS32(6, 1);
            ctx->SetU64(31, 1182864ul);
            ctx->SetS32(4, ctx->GetS32(4) + 132);
            sub_00215D90(ctx, ram);
            ctx->SetS32(2, 1);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// A leaf routine with no frame. It returns in register 2 the address 924 bytes past the
    /// pointer stored at offset 148 of the object in register 4.
    /// </summary>
    public static unsafe void sub_00120CC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00120CC8u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 148));
        ctx->SetS32(2, ctx->GetS32(2) + 924);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes the object in register 4 and an output address in register 5, kept in register 18. It
    /// returns 1 at once when the word at offset 184 is zero. Otherwise it calls sub_0040D9C0 on a
    /// fixed address, with the word at 184 still in register 5. On a nonzero answer it calls
    /// sub_0040DD78 with that address, the word and 1, clears 184, decrements the count at 192 and
    /// returns 1. On zero it writes the 64-bit value 2 to the output address and returns 0.
    /// </summary>
    public static unsafe void sub_00120CD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00120CD8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184));
        var __b_14 = ctx->GetU64(5) != ctx->GetU64(0);
        // 5767168 plus 21856 forms the fixed address passed to both calls, and register 17 keeps
        // it across them.
        ctx->SetS32(2, 5767168);
        if (__b_14)
        {
            ctx->SetS32(17, ctx->GetS32(2) + 21856);
            ctx->SetU64(31, 1182988ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0040D9C0(ctx, ram);
            var __b_15 = ctx->GetU64(2) != ctx->GetU64(0);
            if (__b_15)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 1183024ul);
                ctx->SetS32(6, 1);
                sub_0040DD78(ctx, ram);
                // The count at offset 192 is read before offset 184 is cleared and then written
                // back one lower; for example, 3 becomes 2.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 192));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 184, ctx->GetU32(0));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 192, ctx->GetU32(2));
                ctx->SetS32(2, 1);
            }
            else
            {
                ctx->SetS32(3, 2);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                // The code 2 is stored as a doubleword through the caller's pointer, which
                // therefore needs eight writable bytes.
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(18), ctx->GetU64(3));
            }
        }
        else
        {
            ctx->SetS32(2, 1);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
