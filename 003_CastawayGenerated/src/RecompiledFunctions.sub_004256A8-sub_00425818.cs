/*
 * Two routines run against a MIPS-style CpuContext and guest RAM. Arguments travel in registers 4
 * and 5 and results in register 2, while register 29 holds the stack pointer and 31 the return
 * address. sub_004256A8 gets a handle from one call and repeatedly fills a fixed buffer through
 * another. It filters each record by helper results and masked words, counts records whose words
 * at +40 and +44 both equal 0xFFFF, and returns that count or -1. sub_00425818 runs one call
 * pattern on three members of an object, writes two values to the object's word at +8, and passes
 * the object on when flag bit 0 is set.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // 0x004256A8 — sub_004256A8
    public static void sub_004256A8(CpuContext* ctx, byte* ram) {
        // A true result from CheckEntry ends the routine at once, before any stack or register
        // change.
        if (RuntimeDispatcher.CheckEntry(0x004256A8, ctx, ram)) return;
        // Reserves a 160-byte frame: nine callee-saved registers take 16-byte slots at offsets 16
        // to 144 and the return address the 8 bytes at offset 0, and the epilogue reads them back
        // from the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Before every call, register 31 gets the address after the call, as a MIPS jal would.
        // Registers 4 and 5 from the caller reach sub_00487D80 unchanged.
        ctx->SetU64(31, 0x004256DCUL);
        // Register 19 is the running count and the eventual result, starting at 0.
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00487D80(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        bool b0;
        // A negative result from sub_00487D80 skips all work and returns -1. Otherwise the value
        // stays in register 20 as the handle passed to each later call.
        b0 = ctx->GetS64(17) >= 0L;
        ctx->SetU64(20, ctx->GetU64(17) + ctx->GetU64(0));
        if (b0)
        {
            // Register 21 counts passes; registers 30, 23 and 22 hold 0x2000, 0x4000 and 0xFFFF
            // for the comparisons below.
            ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(30, 8192);
            ctx->SetS32(23, 16384);
            ctx->SetU64(22, ctx->GetU64(0) | 0xFFFFUL);
            while (true)
            {
                // The loop stops after 1024 passes even if sub_00487FB0 would still return
                // records.
                ctx->SetU64(2, (ulong)((ctx->GetS64(21) < 1024L) ? 1 : 0));
                bool b5;
                b5 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 5832704);
                if (b5)
                {
                    break;
                }
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                // Register 18 is a fixed buffer address given to sub_00487FB0, and register 16
                // points 64 bytes into it for the later helper calls.
                ctx->SetS32(18, ctx->GetS32(2) + 14216);
                ctx->SetU64(31, 0x004257BCUL);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                sub_00487FB0(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                bool b6;
                // A zero or negative read ends the loop, and register 17 keeps that value for the
                // final result.
                b6 = ctx->GetS64(17) > 0L;
                ctx->SetS32(16, ctx->GetS32(18) + 64);
                if (!b6)
                {
                    break;
                }
                ctx->SetS32(2, 5242880);
                ctx->SetS32(5, ctx->GetS32(2) + 11232);
                ctx->SetU64(31, 0x00425718UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // If either sub_0047C808 call returns zero, the record is skipped straight to the
                // pass increment. Each call gets the buffer at +64 and a fixed address.
                sub_0047C808(ctx, ram);
                bool b1;
                b1 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, 5242880);
                if (!b1)
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0042572CUL);
                    ctx->SetS32(5, ctx->GetS32(3) + 11240);
                    sub_0047C808(ctx, ram);
                    bool b2;
                    b2 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(3, 4096);
                    if (!b2)
                    {
                        // The word at buffer offset 0 (register 16 minus 64) is masked with
                        // 0xF000. When that equals 0x1000, the record is skipped unless bit 0x4000
                        // of the word at offset 4 is set.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xFFFFFFC0u));
                        ctx->SetU64(2, ctx->GetU64(2) & 0xF000UL);
                        bool b3;
                        b3 = !(ctx->GetU64(2) == ctx->GetU64(3));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        bool skip = false;
                        if (!b3)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                            ctx->SetU64(2, ctx->GetU64(2) & 0x4000UL);
                            skip = ctx->GetU64(2) == ctx->GetU64(0);
                        }
                        if (!skip)
                        {
                            ctx->SetU64(31, 0x0042575CUL);
                            ctx->SetS32(5, 58);
                            // sub_0047C668 gets the buffer at +64 and 58. A nonzero result also
                            // skips records whose masked word is 0x2000, while a zero result
                            // leaves only the 0x4000 test below.
                            sub_0047C668(ctx, ram);
                            bool b4;
                            b4 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xFFFFFFC0u));
                            if (!b4)
                            {
                                ctx->SetU64(2, ctx->GetU64(2) & 0xF000UL);
                                skip = ctx->GetU64(2) == ctx->GetU64(30);
                                if (!skip)
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xFFFFFFC0u));
                                }
                            }
                            if (!skip)
                            {
                                ctx->SetU64(2, ctx->GetU64(2) & 0xF000UL);
                                // Records whose masked word is 0x4000 are never counted. Others
                                // count only when the words at offsets 40 and 44 are both 0xFFFF,
                                // since 0xFFFF XOR 0xFFFF = 0 moves register 19 from n to n+1.
                                if (ctx->GetU64(2) != ctx->GetU64(23))
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
                                    if (ctx->GetU64(2) == ctx->GetU64(22))
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44u));
                                        ctx->SetS32(3, ctx->GetS32(19) + 1);
                                        ctx->SetU64(2, ctx->GetU64(2) ^ 0xFFFFUL);
                                        if (ctx->GetU64(2) == 0)
                                        {
                                            ctx->SetU64(19, ctx->GetU64(3));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Every pass that reaches here advances the pass count, whether the record was
                // counted or skipped.
                ctx->SetS32(21, ctx->GetS32(21) + 1);
            }
            ctx->SetU64(31, 0x004257D0UL);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            // sub_00487E48 gets the handle however the loop ended.
            sub_00487E48(ctx, ram);
            // A negative final read yields -1. Otherwise register 17 takes sub_00487E48's result,
            // and a negative value there also yields -1, else the count. For example, a last read
            // of 0 and a close result of 0 return the count.
            ctx->SetU64(3, (ulong)((ctx->GetS64(17) < 0L) ? 1 : 0));
            ctx->SetS32(5, -1);
            if (ctx->GetU64(3) == 0)
            {
                ctx->SetU64(17, ctx->GetU64(2));
            }
            ctx->SetU64(4, (ulong)((ctx->GetS64(17) < 0L) ? 1 : 0));
            ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
            if (ctx->GetU64(4) == 0)
            {
                ctx->SetU64(2, ctx->GetU64(19));
            }
        }
        else
        {
            ctx->SetS32(2, -1);
        }
        // Restores the saved registers and releases the frame; register 2 carries the result out.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x00425818 — sub_00425818
    public static void sub_00425818(CpuContext* ctx, byte* ram) {
        // The object pointer from register 4 is kept in register 17, and the flag word from
        // register 5 in register 18, across all calls.
        if (RuntimeDispatcher.CheckEntry(0x00425818, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetS32(2, ctx->GetS32(2) + 13760);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetS32(3, 4849664);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The object's word at +8 gets one fixed address now and a second after the member work. A
        // fixed global word is zeroed before sub_00425948 runs with the incoming registers 4 and
        // 5.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16176u, ctx->GetU32(0));
        ctx->SetU64(31, 0x00425850UL);
        ctx->SetS32(16, ctx->GetS32(17) + 244);
        sub_00425948(ctx, ram);
        // Each member at offsets 244, 156 and 104 gets the same steps. If its first word is zero,
        // sub_003BD250's result replaces it as sub_003BFF60's first argument; the member's word at
        // +4 is the second. sub_003DC908 then gets the member address plus 20, and 2.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 244u));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x00425864UL);
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 0x00425870UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(16) + 20);
        }
        else
        {
            ctx->SetU64(31, 0x00425880UL);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            sub_003BFF60(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(16) + 20);
        }
        ctx->SetU64(31, 0x0042588CUL);
        ctx->SetS32(5, 2);
        sub_003DC908(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 156u));
        bool b0;
        b0 = !(ctx->GetU64(4) == ctx->GetU64(0));
        // Register 16 is repointed so the +4 and +20 offsets apply to the member at 156.
        ctx->SetS32(16, ctx->GetS32(17) + 156);
        if (!b0)
        {
            ctx->SetU64(31, 0x004258A0UL);
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 0x004258ACUL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(16) + 20);
        }
        else
        {
            ctx->SetU64(31, 0x004258BCUL);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            sub_003BFF60(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(16) + 20);
        }
        ctx->SetU64(31, 0x004258C8UL);
        ctx->SetS32(5, 2);
        sub_003DC908(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 104u));
        bool b1;
        b1 = !(ctx->GetU64(4) == ctx->GetU64(0));
        // The same steps apply to the member at offset 104.
        ctx->SetS32(16, ctx->GetS32(17) + 104);
        if (!b1)
        {
            ctx->SetU64(31, 0x004258DCUL);
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 0x004258E8UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(16) + 20);
        }
        else
        {
            ctx->SetU64(31, 0x004258F8UL);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            sub_003BFF60(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(16) + 20);
        }
        ctx->SetU64(31, 0x00425904UL);
        ctx->SetS32(5, 2);
        sub_003DC908(ctx, ram);
        ctx->SetS32(2, 5242880);
        // sub_003BFF60 runs with sub_003BD250's result and the object only when flag bit 0 is set,
        // but the second value at +8 is written either way.
        ctx->SetU64(3, ctx->GetU64(18) & 1UL);
        ctx->SetS32(2, ctx->GetS32(2) + 1800);
        bool b2;
        b2 = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
        if (!b2)
        {
            ctx->SetU64(31, 0x00425920UL);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0042592CUL);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
        }
        // Restores registers 16 to 18 and 31 and releases the 64-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
