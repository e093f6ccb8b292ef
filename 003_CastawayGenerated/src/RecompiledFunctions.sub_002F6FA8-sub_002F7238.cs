/*
 * Two routines that work on MIPS-style register state in CpuContext and on guest memory in ram.
 * Register 29 acts as the stack pointer, 31 as the return address, 4 to 7 as arguments and 2 as
 * the result. sub_002F6FA8 obtains a buffer from sub_00344028 and tests its second argument
 * against a series of fixed addresses with sub_0047C808. On the first zero result it passes the
 * buffer to sub_0047C954 or sub_003D6990, then to sub_0047CA6C, and returns it. sub_002F7238 uses
 * the same kind of test to choose an address pair, runs several calls over an 8192-byte stack
 * buffer, and returns a new pointer or 0. Both read the word at offset 140 of their first argument
 * and index a table with a 24-byte stride that starts at 5046272 + 23752.
 */
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes its first argument in register 4 and its second in register 5, and returns in register
    /// 2 the pointer that sub_00344028 produced.
    /// </summary>
    public static void sub_002F6FA8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher handles this entry address itself, the method returns before it
        // touches the stack or any register.
        if (RuntimeDispatcher.CheckEntry(0x2F6FA8u, ctx, ram))
            return;
        // Reserves a 112-byte frame. Registers 16 to 20 are saved as 128-bit values at offsets 32
        // to 96 and the return address at offset 16, so offsets 0 to 15 stay free for the two
        // out-words used further down.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        // Adding register 0, which reads as zero, copies a register. Register 17 keeps the first
        // argument and register 16 the second, so both survive the calls below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // Each call first loads register 31 with the address to resume at. This matches how these
        // methods end by passing register 31 to RuntimeDispatcher.OnReturn.
        ctx->SetU64(31, 0x2F6FD4ul);
        ctx->SetS32(4, 128);
        sub_00344028(ctx, ram);
        // The pointer returned for the request of 128 is kept in register 18. It is the value this
        // method returns at the end.
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x2F6FE8ul);
        ctx->SetS32(6, 128);
        // Called with the buffer, 0 and 128 before any branch uses the buffer.
        sub_0047C480(ctx, ram);
        // Each test builds an address as 5046272 plus an offset and compares it with the second
        // argument through sub_0047C808. A zero result in register 2 selects that case. Any other
        // result moves on to the next offset: 18480, 18512, 18496, 18528, 18544 and then 18856.
        ctx->SetS32(4, 5046272);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x2F6FF8ul);
        ctx->SetS32(4, ctx->GetS32(4) + 18480);
        sub_0047C808(ctx, ram);
        bool firstMismatch = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 4 is reset to the high part here, before the branch is taken, because the next
        // test in the chain adds its offset to it.
        ctx->SetS32(4, 5046272);
        if (!firstMismatch)
        {
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x2F7010ul);
            ctx->SetS32(5, ctx->GetS32(5) + 18832);
            sub_0047C954(ctx, ram);
        }
        else
        {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x2F7024ul);
            ctx->SetS32(4, ctx->GetS32(4) + 18512);
            sub_0047C808(ctx, ram);
            bool secondMismatch = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, 5046272);
            if (!secondMismatch)
            {
                ctx->SetS32(5, 5046272);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(5) + 21200);
                // This case always passes the fixed numbers 10 and 5 to sub_003D6990.
                ctx->SetS32(6, 10);
                ctx->SetU64(31, 0x2F7044ul);
                ctx->SetS32(7, 5);
                sub_003D6990(ctx, ram);
            }
            else
            {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x2F7058ul);
                ctx->SetS32(4, ctx->GetS32(4) + 18496);
                sub_0047C808(ctx, ram);
                bool thirdMismatch = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(5, 5046272);
                if (!thirdMismatch)
                {
                    // Reads the word at offset 140 of the first argument. A signed value below 10
                    // is passed unchanged with 0. Otherwise 10 is subtracted and 1 is passed. For
                    // example, 13 becomes 1 and 3, and 7 becomes 0 and 7.
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140u));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(7) < 10L ? 1 : 0));
                    bool atLeastTen = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(5, 5046272);
                    if (!atLeastTen)
                    {
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetS32(5, ctx->GetS32(5) + 18840);
                        ctx->SetU64(31, 0x2F7080ul);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_003D6990(ctx, ram);
                    }
                    else
                    {
                        ctx->SetS32(7, ctx->GetS32(7) + -10);
                        ctx->SetS32(5, ctx->GetS32(5) + 18840);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x2F709Cul);
                        ctx->SetS32(6, 1);
                        sub_003D6990(ctx, ram);
                    }
                }
                else
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(5) + 24368);
                    ctx->SetU64(31, 0x2F70B4ul);
                    ctx->SetS32(6, 11);
                    // Compares the second argument with the address at offset 24368 through
                    // sub_0047CBB0, which also receives 11 in register 6. A zero result leads to
                    // the table lookup below.
                    sub_0047CBB0(ctx, ram);
                    bool prefixMismatch = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(4, 5046272);
                    if (!prefixMismatch)
                    {
                        ctx->SetS32(5, 5046272);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(5, ctx->GetS32(5) + 24384);
                        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                        // Zeroes two words at the bottom of the frame and passes their addresses
                        // in registers 6 and 7, so sub_003D6C98 can fill them. They are read back
                        // right after the call. The OR with 4 gives the second address as long as
                        // bit 2 of the stack pointer is clear.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                        ctx->SetU64(7, ctx->GetU64(29) | 4ul);
                        ctx->SetU64(31, 0x2F70DCul);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
                        sub_003D6C98(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        // The two words a and b form the table index (a*10 + b). The entry lies at
                        // 5046272 + 23752 + index*24. For example, a = 1 and b = 3 give index 13
                        // and byte offset 312.
                        ctx->SetS32(4, 10);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                        ctx->SetS32(6, 24);
                        {
                            long p = (long)ctx->GetS32(3) * (long)ctx->GetS32(4);
                            // Keeps the MIPS mult behaviour: LO and HI receive the sign-extended
                            // low and high 32 bits of the 64-bit product, and register 3 keeps
                            // only the truncated low half.
                            ctx->LO = (ulong)(int)p;
                            ctx->HI = (ulong)(int)(p >> 32);
                            ctx->SetS32(3, (int)p);
                        }
                        ctx->SetS32(2, 5046272);
                        ctx->SetS32(2, ctx->GetS32(2) + 23752);
                        ctx->SetS32(4, 2);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                        {
                            long p = (long)ctx->GetS32(3) * (long)ctx->GetS32(6);
                            ctx->LO = (ulong)(int)p;
                            ctx->HI = (ulong)(int)(p >> 32);
                            ctx->SetS32(3, (int)p);
                        }
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        // Reads the word at offset 20 of the selected entry. The value 2 takes the
                        // loop. Any other value takes a single lookup that passes the word itself.
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                        bool kindMismatch = !(ctx->GetU64(17) == ctx->GetU64(4));
                        // Register 2 holds 4849664 for the single-lookup branch. The loop keeps
                        // the same value in register 20 instead, because register 2 is overwritten
                        // by each call.
                        ctx->SetS32(2, 4849664);
                        if (!kindMismatch)
                        {
                            // Tries indices 18 through 25. The index is incremented before the hit
                            // test, and the loop stops once it reaches 26. If no call returns
                            // nonzero, register 3 stays 0, and any nonzero return leaves register
                            // 3 at 1.
                            ctx->SetS32(17, 18);
                            ctx->SetS32(20, 4849664);
                            ctx->SetS32(19, 1);
                            do
                            {
                                ctx->SetU64(31, 0x2F7128ul);
                                // The offset 4294944484 wraps in 32-bit address arithmetic, so the
                                // read is at 22812 bytes below the base, 4849664 - 22812 =
                                // 4826852.
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294944484u));
                                sub_001DDD08(ctx, ram);
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x2F713Cul);
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                // Register 4 receives what sub_001DDD08 just returned, together
                                // with the current index, 0, and the word loaded into register 16.
                                sub_001B3600(ctx, ram);
                                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                if (ctx->GetU64(2) != 0ul)
                                    ctx->SetU64(3, ctx->GetU64(19));
                                bool hit = !(ctx->GetU64(3) == ctx->GetU64(0));
                                ctx->SetS32(17, ctx->GetS32(17) + 1);
                                if (hit)
                                    break;
                                ctx->SetU64(2, (ulong)(ctx->GetS64(17) < 26L ? 1 : 0));
                            } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
                        }
                        else
                        {
                            ctx->SetU64(31, 0x2F7168ul);
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944484u));
                            sub_001DDD08(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x2F717Cul);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_001B3600(ctx, ram);
                            // The unsigned test 0 < result sets register 3 to 1 for any nonzero
                            // return, so both branches leave register 3 in the same 0-or-1 form.
                            ctx->SetU64(3, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
                        }
                        ctx->SetS32(5, 5046272);
                        // A nonzero flag passes offset 18848 to sub_0047C954, and a zero flag
                        // passes 18872. The tests on offsets 18528, 18544 and 18856 reuse the same
                        // two offsets directly.
                        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                        {
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x2F71B4ul);
                            ctx->SetS32(5, ctx->GetS32(5) + 18848);
                            sub_0047C954(ctx, ram);
                        }
                        else
                        {
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x2F71E0ul);
                            ctx->SetS32(5, ctx->GetS32(5) + 18872);
                            sub_0047C954(ctx, ram);
                        }
                    }
                    else
                    {
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x2F719Cul);
                        ctx->SetS32(4, ctx->GetS32(4) + 18528);
                        sub_0047C808(ctx, ram);
                        bool fourthMismatch = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(4, 5046272);
                        if (!fourthMismatch)
                        {
                            ctx->SetS32(5, 5046272);
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x2F71B4ul);
                            ctx->SetS32(5, ctx->GetS32(5) + 18848);
                            sub_0047C954(ctx, ram);
                        }
                        else
                        {
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x2F71C8ul);
                            ctx->SetS32(4, ctx->GetS32(4) + 18544);
                            sub_0047C808(ctx, ram);
                            bool fifthMismatch = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(4, 5046272);
                            if (!fifthMismatch)
                            {
                                ctx->SetS32(5, 5046272);
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x2F71E0ul);
                                ctx->SetS32(5, ctx->GetS32(5) + 18872);
                                sub_0047C954(ctx, ram);
                            }
                            else
                            {
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x2F71F4ul);
                                ctx->SetS32(4, ctx->GetS32(4) + 18856);
                                sub_0047C808(ctx, ram);
                                bool sixthMismatch = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(5, 5046272);
                                // When the test on offset 18856 also gives a nonzero result,
                                // nothing is passed to sub_0047C954, and the buffer goes straight
                                // to sub_0047CA6C.
                                if (!sixthMismatch)
                                {
                                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x2F7208ul);
                                    ctx->SetS32(5, ctx->GetS32(5) + 18848);
                                    sub_0047C954(ctx, ram);
                                }
                            }
                        }
                    }
                }
            }
        }
        // Every path reaches this point, so sub_0047CA6C always receives the buffer before the
        // buffer is returned in register 2.
        ctx->SetU64(31, 0x2F7210ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_0047CA6C(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        // Restores the callee-saved registers and the return address from the offsets used in the
        // prologue, then releases the 112-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes its first argument in register 4 and its second in register 5. It returns 0 in
    /// register 2 when no test matches, and otherwise the pointer produced by sub_00344028.
    /// </summary>
    public static void sub_002F7238(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2F7238u, ctx, ram))
            return;
        // Reserves 8240 bytes. Offsets 0 to 8191 form a buffer, and the saved return address and
        // registers 17 and 16 sit above it at offsets 8192, 8208 and 8224.
        ctx->SetS32(29, ctx->GetS32(29) + -8240);
        ctx->SetS32(6, 8192);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 8224u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 8208u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 8192u, ctx->GetU64(31));
        ctx->SetU64(31, 0x2F7260ul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // The stack buffer is passed to sub_0047C480 with 0 and 8192 before the other calls use
        // it.
        sub_0047C480(ctx, ram);
        ctx->SetS32(4, 5046272);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x2F7270ul);
        ctx->SetS32(4, ctx->GetS32(4) + 18560);
        // Tests the second argument against 5046272 plus 18560, 18592, 18576 and 24200 in that
        // order. Each match loads register 4 with 5308416 + 19760 and register 5 with a value for
        // that case.
        sub_0047C808(ctx, ram);
        bool firstMismatch = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        // Records whether any test matched. It is cleared only when all four tests give a nonzero
        // result.
        bool found = true;
        if (!firstMismatch)
        {
            ctx->SetS32(4, 5308416);
            ctx->SetS32(5, 5046272);
            ctx->SetS32(5, ctx->GetS32(5) + 24408);
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
        }
        else
        {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x2F7294ul);
            ctx->SetS32(4, ctx->GetS32(4) + 18592);
            sub_0047C808(ctx, ram);
            bool secondMismatch = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, 5046272);
            if (!secondMismatch)
            {
                // Indexes the shared 24-byte-stride table with the word at offset 140 of the first
                // argument and passes the word at offset 4 of that entry. For example, a value of
                // 3 selects the entry 72 bytes past the base.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140u));
                ctx->SetS32(5, 24);
                ctx->SetS32(2, 5046272);
                ctx->SetS32(4, 5308416);
                {
                    long p = (long)ctx->GetS32(3) * (long)ctx->GetS32(5);
                    ctx->LO = (ulong)(int)p;
                    ctx->HI = (ulong)(int)(p >> 32);
                    ctx->SetS32(3, (int)p);
                }
                ctx->SetS32(2, ctx->GetS32(2) + 23752);
                ctx->SetS32(4, ctx->GetS32(4) + 19760);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            }
            else
            {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x2F72D0ul);
                ctx->SetS32(4, ctx->GetS32(4) + 18576);
                sub_0047C808(ctx, ram);
                bool thirdMismatch = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 5046272);
                if (!thirdMismatch)
                {
                    ctx->SetS32(4, 5308416);
                    ctx->SetS32(5, 5046272);
                    ctx->SetS32(5, ctx->GetS32(5) + 24432);
                    ctx->SetS32(4, ctx->GetS32(4) + 19760);
                }
                else
                {
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x2F72F4ul);
                    ctx->SetS32(4, ctx->GetS32(4) + 24200);
                    sub_0047C808(ctx, ram);
                    bool fourthMismatch = !(ctx->GetU64(2) == ctx->GetU64(0));
                    // Register 2 is cleared before the last branch, so it is already 0 as the
                    // return value when nothing matches.
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (fourthMismatch)
                    {
                        found = false;
                    }
                    else
                    {
                        ctx->SetS32(4, 5308416);
                        ctx->SetS32(5, 5046272);
                        ctx->SetS32(5, ctx->GetS32(5) + 24448);
                        ctx->SetS32(4, ctx->GetS32(4) + 19760);
                    }
                }
            }
        }
        if (found)
        {
            ctx->SetU64(31, 0x2F7314ul);
            // Receives the register 4 and register 5 pair chosen above. A nonzero result is
            // treated as an address whose first word is passed on, and a zero result passes 0
            // instead.
            sub_0034A8F8(ctx, ram);
            bool noEntry = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!noEntry)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetU64(31, 0x2F7328ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
            ctx->SetU64(31, 0x2F7330ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003DFC40(ctx, ram);
            ctx->SetU64(31, 0x2F7338ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // Each of these calls gets the stack buffer in register 4. The order is sub_003DFCA0,
            // sub_003DFC40, sub_002753B8, and then sub_003DFC40 twice.
            sub_002753B8(ctx, ram);
            ctx->SetU64(31, 0x2F7340ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003DFC40(ctx, ram);
            ctx->SetU64(31, 0x2F7348ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003DFC40(ctx, ram);
            // The result of the last sub_003DFC40 is incremented and then doubled to form the
            // argument for sub_00344028. For example, a result of 5 gives 12.
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 0x2F7354ul);
            ctx->SetS32(4, (int)ctx->GetU32(2) << 1);
            sub_00344028(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x2F7364ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // Passes the new pointer and the stack buffer to sub_003DFCA0. The pointer is kept in
            // register 16 so it can be returned afterwards.
            sub_003DFCA0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        }
        // Restores registers 16, 17 and 31 from above the buffer and releases the 8240-byte frame
        // on both the matched path and the unmatched path.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 8224u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 8208u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 8192u));
        ctx->SetS32(29, ctx->GetS32(29) + 8240);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
