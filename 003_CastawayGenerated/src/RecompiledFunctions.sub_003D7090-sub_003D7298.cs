/*
 * Two routines work on a register file in ctx and guest memory in ram. The first formats text into
 * a shared buffer and passes it on in slices of at most 80 characters. The second resizes a
 * counted array of 20-byte entries. Arguments arrive in registers 4–11, and register 29 serves as
 * the stack pointer. Register 31 receives the return address before each call, and register 0
 * reads as zero, so "x + r0" is a plain move. Each method starts with RuntimeDispatcher.CheckEntry
 * and ends by restoring its saved registers and calling OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Formats text from the first argument and the remaining register and float arguments into a
    /// shared buffer, then hands the result to sub_00484B68 in slices. A one-time setup runs first.
    /// The buffer's use sits between a call to sub_003DDF68 and a conditional call to sub_003DDFA8,
    /// both on a small record built at the bottom of the frame.
    /// </summary>
    public static unsafe void sub_003D7090(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher takes this entry itself, the method returns before touching the frame.
        if (RuntimeDispatcher.CheckEntry(0x003D7090u, ctx, ram)) return;
        // Opens a 288-byte frame. Vector registers 16–19 and the return address are stored in it
        // and reloaded before returning.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -288));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 112u)), ctx->GetVec(18));
        // Registers 18 and 17 both hold the same constant base. Register 18 addresses the
        // once-only flag and register 17 addresses the setup object.
        ctx->SetS32(18, unchecked((int)5439488u));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 128u)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 96u)), ctx->GetVec(19));
        ctx->SetS32(17, unchecked((int)5439488u));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4520u))));
        // The first argument is kept in register 19 because register 4 is overwritten as the first
        // argument of every later call.
        ctx->SetU64(19, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 144u)), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 80u)), ctx->GetU64(31));
        // Spills argument registers 5–11 to sp+232..280 so they lie next to each other in memory.
        // The argument record built later points at sp+232 to reach them.
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 232u)), ctx->GetU64(5));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 240u)), ctx->GetU64(6));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 248u)), ctx->GetU64(7));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 256u)), ctx->GetU64(8));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 264u)), ctx->GetU64(9));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 272u)), ctx->GetU64(10));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 280u)), ctx->GetU64(11));
        // Float argument registers 12, 14, 16 and 18 are spilled just below the integer arguments,
        // at sp+216..228.
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 216u)), ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 220u)), ctx->GetFpuBits(14));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 224u)), ctx->GetFpuBits(16));
        // The word at base+4520 is a once-only flag: zero means setup has not run. The setup block
        // sets it to 1, so later calls skip straight to the formatting.
        bool alreadyInitialized = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 228u)), ctx->GetFpuBits(18));
        if (!alreadyInitialized)
        {
            // Setup works on a fixed object at base+4496. sub_003DF198 receives its address, a
            // constant pointer value is written into its first word, and sub_003E1D90 and
            // sub_003E1E38 receive the address 4 bytes in.
            ctx->SetS32(16, unchecked(ctx->GetS32(17) + 4496));
            ctx->SetU64(31, 0x003d70f4ul);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003DF198(ctx, ram);
            ctx->SetS32(16, unchecked(ctx->GetS32(16) + 4));
            ctx->SetS32(3, unchecked((int)5242880u));
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32(3, unchecked(ctx->GetS32(3) + -6912));
            ctx->SetU64(31, 0x003d710cul);
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 4496u)), ctx->GetU32(3));
            sub_003E1D90(ctx, ram);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            // sub_003E1E38 receives 1 and -1 (0xffffffff) as its second and third arguments.
            ctx->SetS32(5, unchecked((int)(false ? 0xFFFFFFFFu : (1u))));
            ctx->SetU64(31, 0x003d711cul);
            ctx->SetS32(6, unchecked((int)(false ? 0xFFFFFFFFu : (0xffffffffu))));
            sub_003E1E38(ctx, ram);
            ctx->SetS32(3, unchecked((int)(false ? 0xFFFFFFFFu : (1u))));
            ctx->SetS32(4, unchecked((int)4063232u));
            // The flag is set to 1 before sub_0047D090 is called with a constant address.
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(18) + 4520u)), ctx->GetU32(3));
            ctx->SetU64(31, 0x003d7130ul);
            ctx->SetS32(4, unchecked(ctx->GetS32(4) + 584));
            sub_0047D090(ctx, ram);
        }
        // Builds a 12-byte record at sp+0 holding the object address, 0 and 1. sub_003DDF68
        // receives its address, and the word at sp+8 is read again on every exit path to decide
        // whether sub_003DDFA8 is called.
        ctx->SetS32(2, unchecked(ctx->GetS32(17) + 4496));
        ctx->SetS32(3, unchecked((int)(false ? 0xFFFFFFFFu : (1u))));
        // 4294901760 is sign-extended and then ORed with 65535, so register 5 ends as all ones
        // (-1) when sub_003DDF68 is called.
        ctx->SetS32(5, unchecked((int)(false ? 0xFFFFFFFFu : (4294901760u))));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 0)), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 8)), ctx->GetU32(3));
        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 4)), ctx->GetU32(0));
        ctx->SetU64(31, 0x003d7154ul);
        ctx->SetU64(5, unchecked(ctx->GetU64(5) | 65535ul));
        sub_003DDF68(ctx, ram);
        // Register 18 holds the text length. It stays zero when the first argument is zero, which
        // leads straight to the release step with nothing emitted.
        ctx->SetU64(18, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        bool noFormat = ctx->GetU64(19) == ctx->GetU64(0);
        ctx->SetS32(7, unchecked(ctx->GetS32(29) + 16));
        if (!noFormat)
        {
            // Builds an argument record at sp+16. It holds the address of the spilled integer
            // arguments, the raw bits of float registers 19 down to 12 at +4..+32, and the value 7
            // at +36.
            ctx->SetS32(2, unchecked(ctx->GetS32(29) + 232));
            ctx->SetS32(3, unchecked((int)(false ? 0xFFFFFFFFu : (7u))));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 4u)), (uint)(ctx->GetFpuBits(19)));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 8u)), (uint)(ctx->GetFpuBits(18)));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 12u)), (uint)(ctx->GetFpuBits(17)));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 16u)), (uint)(ctx->GetFpuBits(16)));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 20u)), (uint)(ctx->GetFpuBits(15)));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 24u)), (uint)(ctx->GetFpuBits(14)));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 28u)), (uint)(ctx->GetFpuBits(13)));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 32u)), (uint)(ctx->GetFpuBits(12)));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 36u)), ctx->GetU32(3));
            // Builds a buffer descriptor at sp+64: the buffer address (base minus 5744), 0 at +4,
            // a limit at +8 and 0 at +12. Since 2147418112 | 65535 = 2147483647, the limit is the
            // largest positive 32-bit int.
            ctx->SetS32(5, unchecked(ctx->GetS32(29) + 64));
            ctx->SetS32(2, unchecked((int)5439488u));
            ctx->SetS32(16, unchecked((int)2147418112u));
            ctx->SetS32(17, unchecked(ctx->GetS32(2) + -5744));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 68)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 64)), ctx->GetU32(17));
            ctx->SetU64(16, unchecked(ctx->GetU64(16) | 65535ul));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(5) + 8u)), ctx->GetU32(16));
            ctx->SetS32(4, unchecked((int)4063232u));
            ctx->SetS32(4, unchecked(ctx->GetS32(4) + -16));
            ctx->SetU64(6, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x003d71c4ul);
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 76u)), ctx->GetU32(0));
            // sub_003D6190 is called with a constant address, the descriptor, the first argument
            // and the argument record. Its result in register 2 is taken as the number of
            // characters produced.
            sub_003D6190(ctx, ram);
            bool noBuffer = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetU64(3, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            // A zero byte is written only when the buffer address is nonzero and the length is not
            // negative. It goes at buffer+length when the length is below the limit, otherwise at
            // buffer+limit-1.
            if (!noBuffer)
            {
                bool negative = unchecked(ctx->GetS64(3) < 0L);
                ctx->SetU64(2, unchecked((ctx->GetU64(3) < ctx->GetU64(16)) ? 1ul : 0ul));
                if (!negative)
                {
                    bool fits = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, unchecked(ctx->GetS32(3) + ctx->GetS32(17)));
                    if (fits)
                    {
                        Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetU32(2) + 0)), (byte)(ctx->GetU32(0)));
                    }
                    else
                    {
                        ctx->SetS32(2, unchecked(ctx->GetS32(17) + ctx->GetS32(16)));
                        Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetU32(2) + 0xffffffffu)), (byte)(ctx->GetU32(0)));
                    }
                }
            }
            // The length, which may be negative, moves to register 18. Only a value above zero
            // leads to output; zero or a negative result goes straight to the release step.
            ctx->SetU64(18, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
        }
        bool hasText = unchecked(ctx->GetS64(18) > 0L);
        // Register 2 gets the buffer's base before the branch, so the output path can form the
        // buffer address as base-5744.
        ctx->SetS32(2, unchecked((int)5439488u));
        if (!hasText)
        {
            // Release: sub_003DDFA8 receives the record at sp only if its third word is nonzero
            // after sub_003DDF68. The saved register 16 is restored on both paths.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 8)))));
            bool released = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 144u))));
            if (!released)
            {
                ctx->SetU64(31, 0x003d7214ul);
                ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                sub_003DDFA8(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 144u))));
            }
        }
        else
        {
            // While the remaining length is 81 or more, one 80-character slice is emitted per
            // pass. For length 200, slices start at offsets 0 and 80 (remaining 120, then 40), and
            // the call at 163 prints the 40 characters from offset 160. A length of 80 or less
            // skips the loop.
            ctx->SetU64(3, unchecked((ctx->GetS64(18) < 81L) ? 1ul : 0ul));
            bool shortText = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(17, unchecked(ctx->GetS32(2) + -5744));
            if (!shortText)
            {
                ctx->SetS32(19, unchecked((int)5242880u));
                do
                {
                    // The byte at offset 80 of the current slice is saved and replaced by 0, so
                    // sub_00484B68 sees a string that ends there. The write at 154 puts the byte
                    // back, so the buffer is unchanged after each pass.
                    ctx->SetS32(16, unchecked((int)(sbyte)Ps2Memory.Read8(ctx, ram, ((uint)(ctx->GetU32(17) + 80)))));
                    ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetU32(17) + 80)), (byte)(ctx->GetU32(0)));
                    ctx->SetU64(31, 0x003d7244ul);
                    ctx->SetS32(4, unchecked(ctx->GetS32(19) + -7192));
                    // Each slice is passed with one constant string address (base minus 7192) as
                    // the first argument.
                    sub_00484B68(ctx, ram);
                    ctx->SetS32(18, unchecked(ctx->GetS32(18) + -80));
                    Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetU32(17) + 80)), (byte)(ctx->GetU32(16)));
                    // The loop test uses the already reduced length, so a remainder of exactly 80
                    // or less is left for the final call.
                    ctx->SetU64(2, unchecked((ctx->GetS64(18) < 81L) ? 1ul : 0ul));
                    ctx->SetS32(17, unchecked(ctx->GetS32(17) + 80));
                } while (ctx->GetU64(2) == ctx->GetU64(0));
            }
            // The final call uses a different constant string address (base minus 7184). It prints
            // from the current slice start up to the zero byte written after formatting.
            ctx->SetS32(4, unchecked((int)5242880u));
            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x003d7268ul);
            ctx->SetS32(4, unchecked(ctx->GetS32(4) + -7184));
            sub_00484B68(ctx, ram);
            // Same release step as the empty-text path: the record's third word decides whether
            // sub_003DDFA8 runs.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 8)))));
            bool released = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 144u))));
            if (!released)
            {
                ctx->SetU64(31, 0x003d727cul);
                ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                sub_003DDFA8(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 144u))));
            }
        }
        // Reloads the callee-saved vectors and the return address, pops the 288-byte frame and
        // returns through the dispatcher.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 128u))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 112u))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 96u))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 80u))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 288));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Resizes a three-word record at the address in register 4: data pointer at +0, count at +4
    /// and capacity at +8, with 20-byte entries. Register 5 is the new count. Register 6, if
    /// nonzero, is the capacity to use; otherwise the new count doubles as the capacity.
    /// </summary>
    public static unsafe void sub_003D7298(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003D7298u, ctx, ram)) return;
        // Opens a 176-byte frame saving registers 16–23, register 30 and the return address.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -176));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 128u)), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 96u)), ctx->GetVec(20));
        ctx->SetU64(18, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 48u)), ctx->GetVec(23));
        ctx->SetU64(20, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 160u)), ctx->GetVec(16));
        ctx->SetU64(23, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 144u)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 112u)), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 64u)), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32u)), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 80u)), ctx->GetVec(21));
        // From here, register 21 holds the old count, register 20 the new count, register 23 the
        // target capacity and register 18 the record address.
        ctx->SetS32(21, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(18) + 4u)))));
        ctx->SetU64(2, unchecked((ctx->GetS64(20) < ctx->GetS64(21)) ? 1ul : 0ul));
        // growing holds new count >= old count. The separate old < new flag stored at sp+0 later
        // decides whether entries past the old count are set up at the end.
        bool growing = ctx->GetU64(2) == ctx->GetU64(0);
        if (!(ctx->GetU64(6) == ctx->GetU64(0)))
        {
            ctx->SetU64(23, ctx->GetU64(6));
        }
        if (!growing)
        {
            ctx->SetS32(3, unchecked(ctx->GetS32(21) - ctx->GetS32(20)));
            ctx->SetS32(2, unchecked((int)(false ? 0xFFFFFFFFu : (0xffffffffu))));
            ctx->SetS32(3, unchecked(ctx->GetS32(3) + -1));
            do
            {
                if (ctx->GetU64(3) == ctx->GetU64(2)) break;
                ctx->SetS32(3, unchecked(ctx->GetS32(3) + -1));
            } while (true);
        }
        // A target capacity of zero (new count and register 6 both zero) takes the else branch,
        // which releases the data and clears all three fields.
        if (!(ctx->GetU64(23) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(18) + 8u)))));
            bool sameCapacity = ctx->GetU64(2) == ctx->GetU64(23);
            ctx->SetS32(16, unchecked((int)(false ? 0xFFFFFFFFu : (20u))));
            // With an unchanged capacity no new block is made. Only the count is overwritten, and
            // the old < new flag is stored for the tail.
            if (sameCapacity)
            {
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(18) + 4u)), ctx->GetU32(20));
                ctx->SetU64(6, unchecked((ctx->GetS64(21) < ctx->GetS64(20)) ? 1ul : 0ul));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 0)), ctx->GetU32(6));
            }
            else
            {
                ctx->SetU64(7, unchecked((ctx->GetS64(21) < ctx->GetS64(20)) ? 1ul : 0ul));
                { long _r = (long)ctx->GetS32(23) * (long)ctx->GetS32(16); ctx->LO = (ulong)(int)_r; ctx->HI = (ulong)(int)(_r >> 32); }
                ctx->SetU64(16, unchecked(ctx->LO));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 0)), ctx->GetU32(7));
                ctx->SetU64(16, unchecked(ctx->GetU64(16) << 32));
                ctx->SetU64(31, 0x003d736cul);
                ctx->SetU64(16, unchecked(ctx->GetU64(16) >> 32));
                // sub_003BD250's result becomes the first argument of sub_003BFC60, followed by
                // the size, 16, 0 and 0. A zero result skips everything below, leaving pointer,
                // count and capacity as they were.
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(5, unchecked(ctx->GetU64(16) << 32));
                ctx->SetS64(5, unchecked(ctx->GetS64(5) >> 32));
                ctx->SetS32(6, unchecked((int)(false ? 0xFFFFFFFFu : (16u))));
                ctx->SetU64(7, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x003d7388ul);
                ctx->SetU64(8, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                sub_003BFC60(ctx, ram);
                ctx->SetU64(22, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                if (!(ctx->GetU64(22) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(18) + 0)))));
                    // If the record had no data yet, the new block simply becomes the data
                    // pointer, with no per-entry setup or copy here.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(18) + 0)), ctx->GetU32(22));
                    }
                    else
                    {
                        // The number of entries carried over is the smaller of the old and new
                        // counts. For example, old 5 and new 3 give 3.
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(18) + 4u)))));
                        ctx->SetU64(17, unchecked(ctx->GetU64(22) + ctx->GetU64(0)));
                        ctx->SetU64(2, unchecked((ctx->GetS64(3) < ctx->GetS64(20)) ? 1ul : 0ul));
                        ctx->SetU64(19, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
                        if (ctx->GetU64(2) == 0ul)
                        {
                            ctx->SetU64(19, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                        }
                        bool noEntries = ctx->GetU64(19) == ctx->GetU64(0);
                        ctx->SetS32(16, unchecked(ctx->GetS32(19) + -1));
                        // Each carried slot in the new block first gets sub_0047C480(entry, 0, 4).
                        // Register 4 is set before register 17 advances, so each call gets the
                        // current slot. The counter starts at count-1 and stops at -1, so the loop
                        // runs exactly count times.
                        if (!noEntries)
                        {
                            ctx->SetS32(30, unchecked((int)(false ? 0xFFFFFFFFu : (0xffffffffu))));
                            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                            do
                            {
                                ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                                ctx->SetS32(6, unchecked((int)(false ? 0xFFFFFFFFu : (4u))));
                                ctx->SetU64(31, 0x003d73d8ul);
                                ctx->SetS32(17, unchecked(ctx->GetS32(17) + 20));
                                sub_0047C480(ctx, ram);
                                ctx->SetS32(16, unchecked(ctx->GetS32(16) + -1));
                                ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                            } while (!(ctx->GetU64(16) == ctx->GetU64(30)));
                        }
                        // Copies each carried entry from the old block (register 3) to the new one
                        // (register 4), 20 bytes per entry. The first 16 bytes move as two 8-byte
                        // halves through left/right load and store pairs, which need no 8-byte
                        // alignment, and the word at +16 moves as a plain word.
                        ctx->SetU64(4, unchecked(ctx->GetU64(22) + ctx->GetU64(0)));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(18) + 0)))));
                        bool nothingToCopy = ctx->GetU64(19) == ctx->GetU64(0);
                        ctx->SetS32(2, unchecked(ctx->GetS32(19) + -1));
                        if (!nothingToCopy)
                        {
                            ctx->SetS32(5, unchecked((int)(false ? 0xFFFFFFFFu : (0xffffffffu))));
                            do
                            {
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(3) + 7u));
                                Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(3)));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(3) + 15u));
                                Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(3) + 8u));
                                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 16u)))));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(4) + 7u));
                                Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(4)));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(4) + 15u));
                                Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(4) + 8u));
                                ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1));
                                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(4) + 16u)), ctx->GetU32(6));
                                ctx->SetS32(3, unchecked(ctx->GetS32(3) + 20));
                                ctx->SetS32(4, unchecked(ctx->GetS32(4) + 20));
                            } while (!(ctx->GetU64(2) == ctx->GetU64(5)));
                        }
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(18) + 4u)))));
                        ctx->SetS32(2, unchecked((int)(false ? 0xFFFFFFFFu : (0xffffffffu))));
                        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(18) + 0)))));
                        ctx->SetS32(3, unchecked(ctx->GetS32(3) + -1));
                        bool more;
                        do
                        {
                            more = !(ctx->GetU64(3) == ctx->GetU64(2));
                            ctx->SetS32(3, unchecked(ctx->GetS32(3) + -1));
                        } while (more);
                        // The old data pointer is passed, with sub_003BD250's result, to
                        // sub_003BFF60. Only after that is the new block stored as the data
                        // pointer.
                        ctx->SetU64(31, 0x003d7460ul);
                        sub_003BD250(ctx, ram);
                        ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetU64(31, 0x003d746cul);
                        ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_003BFF60(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(18) + 0)), ctx->GetU32(22));
                    }
                    // Capacity and count are written only after a successful allocation.
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(18) + 8u)), ctx->GetU32(23));
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(18) + 4u)), ctx->GetU32(20));
                }
            }
        }
        else
        {
            // Zero-capacity path: the old < new flag is stored first, the old pointer is passed to
            // sub_003BFF60, and then pointer, capacity and count are all zeroed.
            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(18) + 0)))));
            ctx->SetU64(2, unchecked((ctx->GetS64(21) < ctx->GetS64(20)) ? 1ul : 0ul));
            ctx->SetU64(31, 0x003d7320ul);
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 0)), ctx->GetU32(2));
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x003d732cul);
            ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003BFF60(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(18) + 0)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(18) + 8u)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(18) + 4u)), ctx->GetU32(0));
        }
        // Tail: if old < new, entries from index old to new-1 get sub_0047C480(entry, 0, 4),
        // starting at data + old×20. For old 3 and new 5, the counter starts at 1 and the calls
        // hit data+60 and data+80, after which the counter reaches -1.
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 0)))));
        bool noNewEntries = ctx->GetU64(8) == ctx->GetU64(0);
        ctx->SetS32(2, unchecked((int)(false ? 0xFFFFFFFFu : (20u))));
        if (!noNewEntries)
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(18) + 0)))));
            { long _r = (long)ctx->GetS32(21) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)_r; ctx->HI = (ulong)(int)(_r >> 32); }
            ctx->SetU64(2, unchecked(ctx->LO));
            ctx->SetS32(16, unchecked(ctx->GetS32(20) - ctx->GetS32(21)));
            ctx->SetS32(16, unchecked(ctx->GetS32(16) + -1));
            ctx->SetS32(3, unchecked((int)(false ? 0xFFFFFFFFu : (0xffffffffu))));
            ctx->SetS32(17, unchecked(ctx->GetS32(2) + ctx->GetS32(4)));
            if (!(ctx->GetU64(16) == ctx->GetU64(3)))
            {
                ctx->SetS32(18, unchecked((int)(false ? 0xFFFFFFFFu : (0xffffffffu))));
                ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                do
                {
                    ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetS32(6, unchecked((int)(false ? 0xFFFFFFFFu : (4u))));
                    ctx->SetU64(31, 0x003d74b8ul);
                    ctx->SetS32(17, unchecked(ctx->GetS32(17) + 20));
                    sub_0047C480(ctx, ram);
                    ctx->SetS32(16, unchecked(ctx->GetS32(16) + -1));
                    ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                } while (!(ctx->GetU64(16) == ctx->GetU64(18)));
            }
        }
        // Reloads the saved registers and the return address, pops the 176-byte frame and returns
        // through the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 160u))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 144u))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 128u))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 112u))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 96u))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 80u))));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 64u))));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 48u))));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 32u))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 16u))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 176));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
