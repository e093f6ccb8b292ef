/*
 * Checks whether the eight bytes just before a position in guest memory are a letter, three ASCII
 * digits and a four-byte field. On a match it writes the decoded number and the packed field to
 * two optional output addresses. The position is argument register 4 plus what sub_0045CB30 leaves
 * in register 2; that call gets the arguments unchanged. Registers 16 to 19 and the return address
 * live in an 80-byte stack frame and are restored on the one exit path. Register 2 ends as 8 on a
 * match and 0 otherwise.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0045CBC0(CpuContext* ctx, byte* ram)
    {
        // [Region 0] 0045CBC0
        if (RuntimeDispatcher.CheckEntry(4574144u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        // Arguments 4, 5 and 6 are copied into saved registers 16, 17 and 18 so they survive the
        // call; 17 and 18 are the output addresses, each of which may be zero.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 4574184 is 0x45CBE8, the instruction address just after this call, set as the return
        // address for sub_0045CB30.
        ctx->SetU64(31, 4574184ul);
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        sub_0045CB30(ctx, ram);
        // Register 19 holds the result: it starts at 0 and becomes 8 only once every check below
        // has passed.
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
        // 4294967288u wraps to -8, so this reads the first byte of the eight-byte field ending at
        // register 16; register 4 keeps that field's start.
        ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 4294967288u)));
        ctx->SetS32(2, ctx->GetS32(3) + -65);
        // Subtracting 65 and comparing unsigned below 26 accepts exactly 'A' to 'Z', because bytes
        // under 65 wrap to huge values and fail.
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 26ul ? 1 : 0));
        var b32 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(16) + -8);
        if (!b32)
        {
            // Lowercase 'a' to 'z' is tried the same way with 97; register 2 is reset to 0 so a
            // non-letter returns 0.
            ctx->SetS32(2, ctx->GetS32(3) + -97);
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 26ul ? 1 : 0));
            var b36 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
            b32 = !b36;
        }
        if (b32)
        {
            // The next three bytes must each be an ASCII digit; the first one that is not leaves
            // register 2 at 0 and skips the rest.
            ctx->SetZ32(5, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 1u)));
            ctx->SetS32(2, ctx->GetS32(5) + -48);
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 10ul ? 1 : 0));
            var b49 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
            if (!b49)
            {
                ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 2u)));
                ctx->SetS32(2, ctx->GetS32(3) + -48);
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 10ul ? 1 : 0));
                var b62 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                if (!b62)
                {
                    ctx->SetZ32(6, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 3u)));
                    ctx->SetS32(2, ctx->GetS32(6) + -48);
                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 10ul ? 1 : 0));
                    var b75 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                    if (!b75)
                    {
                        var b78 = ctx->GetU64(17) == ctx->GetU64(0);
                        // All four checks passed, so the result is 8 even when both output
                        // addresses are zero and nothing is written.
                        ctx->SetS32(19, 8);
                        if (!b78)
                        {
                            // Shifting left then arithmetically right by 24 sign-extends each
                            // byte; digits are below 128, so values stay the same. For '1','2','3'
                            // the stored value is 1*100 + 2*10 + 3 = 123.
                            ctx->SetS32(2, (int)(ctx->GetU32(5)) << 24);
                            ctx->SetS32(3, (int)(ctx->GetU32(3)) << 24);
                            ctx->SetS32(2, ctx->GetS32(2) >> 24);
                            ctx->SetS32(3, ctx->GetS32(3) >> 24);
                            ctx->SetS32(4, 100);
                            ctx->SetS32(2, ctx->GetS32(2) + -48);
                            ctx->SetS32(3, ctx->GetS32(3) + -48);
                            ctx->SetS32(5, 10);
                            long m278 = (long)ctx->GetS32(2) * (long)ctx->GetS32(4);
                            // LO and HI are updated as the multiply unit would leave them, so code
                            // reading them later sees this product.
                            ctx->LO = (ulong)(int)m278;
                            ctx->HI = (ulong)(int)(m278 >> 32);
                            ctx->SetS32(2, (int)m278);
                            long m293 = (long)ctx->GetS32(3) * (long)ctx->GetS32(5);
                            ctx->LO = (ulong)(int)m293;
                            ctx->HI = (ulong)(int)(m293 >> 32);
                            ctx->SetS32(3, (int)m293);
                            ctx->SetS32(4, (int)(ctx->GetU32(6)) << 24);
                            ctx->SetS32(4, ctx->GetS32(4) >> 24);
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            ctx->SetS32(2, ctx->GetS32(2) + -48);
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                        }
                        var b101 = ctx->GetU64(18) == ctx->GetU64(0);
                        // 4294967292u wraps to -4; the last four bytes are packed big-endian, so
                        // 0x12, 0x34, 0x56, 0x78 store 0x12345678 at register 18's address.
                        ctx->SetS32(4, ctx->GetS32(16) + -4);
                        if (!b101)
                        {
                            ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 4294967292u)));
                            ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 1u)));
                            ctx->SetZ32(5, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 2u)));
                            ctx->SetS32(2, (int)(ctx->GetU32(2)) << 24);
                            ctx->SetS32(3, (int)(ctx->GetU32(3)) << 16);
                            ctx->SetZ32(6, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 3u)));
                            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                            ctx->SetS32(5, (int)(ctx->GetU32(5)) << 8);
                            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5));
                            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(6));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
                        }
                        ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                    }
                }
            }
        }
        // Saved registers and the return address are reloaded from the same offsets they were
        // stored at before the frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        // Control returns through the dispatcher to the restored return address rather than by a
        // plain C# return.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
