/*
 * Three routines that run guest code against a CPU context and guest RAM. Numbered registers are
 * read and written through ctx and memory through Ps2Memory, with register 29 acting as the stack
 * pointer, 31 as the return address and 0 as a zero source. Each routine first lets
 * RuntimeDispatcher.CheckEntry claim the call, then saves callee-kept registers in a stack frame
 * and sets register 31 to a resume address before every direct or indirect call. At the end it
 * restores those registers and hands register 31 to OnReturn, leaving its result in register 2.
 * sub_002146A8 validates two packed words through a chain of lookups and may write 1 or 11 to a
 * status word it first clears. sub_002148C0 and sub_002149C0 walk entries of an object and call
 * routines whose code addresses they read from tables in guest memory.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using Castaway.Core;
using static System.Runtime.Intrinsics.X86.Sse;
using static System.Runtime.Intrinsics.X86.Sse2;
using static System.Runtime.Intrinsics.X86.Sse41;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_002146A8(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports that it has handled this entry, the whole body is
            // skipped, including frame setup and OnReturn.
            if (RuntimeDispatcher.CheckEntry(2180776u, ctx, ram))
                return;
            // The 192-byte frame keeps registers 16 to 22 as full 128-bit values at offsets 80 to
            // 176 and register 31 at 64. Offsets 0 to 2, 16 to 18 and 32 onward are scratch space
            // used below.
            ctx->SetS32(29, ctx->GetS32(29) + -192);
            ctx->SetS32(9, 5308416);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(16));
            ctx->SetS32(10, 4784128);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(17));
            // Adding register 0 makes each of these a plain copy. Arguments move into saved
            // registers so they survive the calls below: 16 gets the pointer to the two packed
            // words, 19, 17, 18 and 20 get registers 6, 7, 8 and 4, and 13 keeps the 5308416 base
            // before register 9 is overwritten.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(18));
            ctx->SetU64(13, ctx->GetU64(9) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(19));
            ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(20));
            ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(21));
            ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(22));
            ctx->SetU64(18, ctx->GetU64(8) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
            // Register 10 was already set to 4784128, so register 22 holds that base, not the
            // caller's register 10; the final store goes through it.
            ctx->SetU64(22, ctx->GetU64(10) + ctx->GetU64(0));
            // The 32-bit addition wraps, so this reads the word 22880 bytes below 5308416. The +16
            // and +20 fields of the pointer read here are the two limits checked below.
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 4294944416u));
            ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
            // Both words are shifted right arithmetically by 4, and only the low byte of each
            // result is used afterwards.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetS32(3, ctx->GetS32(3) >> 4);
            // Both status words are cleared before any check, so every exit that does not reach
            // the store leaves 0 in them.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 10276u, ctx->GetU32(0));
            // Shifting left then right by 24 sign-extends the low byte. For a word of 0x123 the
            // shift by 4 gives 0x12, so the value is 18. A low byte of 0xF0 gives -16, which fails
            // the positive test below.
            ctx->SetS32(2, (int)ctx->GetU32(3) << 24);
            ctx->SetS32(12, ctx->GetS32(5) >> 4);
            ctx->SetS32(11, ctx->GetS32(2) >> 24);
            ctx->SetS32(5, 4784128);
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 10280u, ctx->GetU32(0));
            // Builds a three-byte record at the stack pointer: the first byte, the second byte,
            // then 1. Register 2 is also preset to 1, which is the reject flag if the first value
            // is not positive.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 2u, (byte)ctx->GetU32(2));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(3));
            // Register 2 ends at 0 only when both signed bytes lie in 1 to limit-2. With a limit
            // of 10, values 1 to 8 pass, while 0 or 9 leave the flag at 1.
            bool b_37 = ctx->GetS64(11) <= 0L;
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1u, (byte)ctx->GetU32(12));
            if (!b_37)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 16u));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(2, (ctx->GetS64(11) < ctx->GetS64(2)) ? 1ul : 0ul);
                bool b_38 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)ctx->GetU32(12) << 24);
                if (!b_38)
                {
                    ctx->SetS32(5, ctx->GetS32(2) >> 24);
                    bool b_39 = ctx->GetS64(5) <= 0L;
                    ctx->SetS32(2, 1);
                    if (!b_39)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 20u));
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                        ctx->SetU64(2, (ctx->GetS64(5) < ctx->GetS64(2)) ? 1ul : 0ul);
                        bool b_41 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!b_41)
                            ctx->SetS32(2, 1);
                    }
                }
                else
                {
                    ctx->SetS32(2, 1);
                }
            }
            // A value outside the limits marks the rejection in register 21 at once and skips the
            // sub_001E47C0 lookup.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(21, 1);
            }
            else
            {
                // Rebuilds the same kind of record at sp+16 from fresh reads of the packed words,
                // with a third byte of 1. sub_001E47C0 gets the pointer reloaded through the saved
                // base in register 4, the record address in 5 and 1 in 6. A zero result also marks
                // rejection.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(6, 1);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetS32(5, ctx->GetS32(29) + 16);
                ctx->SetS32(3, ctx->GetS32(3) >> 4);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(13) + 4294944416u));
                ctx->SetS32(2, ctx->GetS32(2) >> 4);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 16u, (byte)ctx->GetU32(3));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 17u, (byte)ctx->GetU32(2));
                ctx->SetU64(31, 2181020ul);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 18u, (byte)ctx->GetU32(6));
                sub_001E47C0(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                    ctx->SetS32(21, 1);
            }
            // A set register 21 skips every later check and goes straight to storing register 3,
            // which is preset to 1 here.
            bool b_42 = !(ctx->GetU64(21) == ctx->GetU64(0));
            ctx->SetS32(3, 1);
            bool storeResult = true;
            if (!b_42)
            {
                storeResult = false;
                // This do-while(false) runs once. Each break leaves storeResult false, so the
                // status word stays 0 and register 2 (0 or 1 depending on the branch) is the
                // return value. Only falling off the end stores 11.
                do
                {
                    // sub_00255978 gets the sp+32 buffer and the four saved arguments.
                    // sub_002104C8 then gets the caller's original register 4 and the same buffer.
                    // A zero result from it returns 0.
                    ctx->SetS32(4, ctx->GetS32(29) + 32);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 2181060ul);
                    ctx->SetU64(8, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_00255978(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(31, 2181072ul);
                    ctx->SetS32(5, ctx->GetS32(29) + 32);
                    sub_002104C8(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        break;
                    }
                    // The low nibble of both packed words must be 8. For example, 0x128 passes,
                    // while 0x125 ends the routine with 0 and no store.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(3, 8);
                    ctx->SetU64(4, ctx->GetU64(2) & 15ul);
                    bool b_43 = !(ctx->GetU64(4) == ctx->GetU64(3));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (b_43)
                        break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetU64(2, ctx->GetU64(2) & 15ul);
                    bool b_44 = !(ctx->GetU64(2) == ctx->GetU64(4));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (b_44)
                        break;
                    ctx->SetS32(2, 5308416);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944424u));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1044u));
                    bool b_45 = !(ctx->GetU64(4) == ctx->GetU64(0));
                    ctx->SetS32(2, 1);
                    if (b_45)
                        break;
                    if (ctx->GetU64(17) == ctx->GetU64(0))
                        break;
                    // The two halves combine into one 32-bit multiplier. The start/end difference
                    // at +240/+244 is multiplied by it, and only the low 32 bits are kept, shifted
                    // right by 2 and reduced by 1. For a difference of 72 the low word is 8, so
                    // this gives 2 and then 1. That passes register 18 = 0 but fails register 18 =
                    // 1. A negative register 18 also fails.
                    ctx->SetS32(3, 954400768);
                    bool b_46 = ctx->GetS64(18) < 0L;
                    bool b_47 = false;
                    if (!b_46)
                    {
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 240u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 244u));
                        ctx->SetU64(3, ctx->GetU64(3) | 36409ul);
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                        long d_13 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                        ctx->LO = unchecked((ulong)((long)unchecked((int)(d_13))));
                        ctx->HI = unchecked((ulong)((long)unchecked((int)((ulong)d_13 >> 32))));
                        ctx->SetS32(2, (int)unchecked((int)((ulong)d_13)));
                        ctx->SetS32(2, ctx->GetS32(2) >> 2);
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                        ctx->SetU64(2, (ctx->GetS64(18) < ctx->GetS64(2)) ? 1ul : 0ul);
                        b_47 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, 36);
                    }
                    // The element address is start + (index+1)*36. For index 0 and a start of
                    // 0x1000, it is 0x1024.
                    if (b_47)
                    {
                        ctx->SetS32(3, ctx->GetS32(18) + 1);
                        long d_14 = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
                        ctx->LO = unchecked((ulong)((long)unchecked((int)(d_14))));
                        ctx->HI = unchecked((ulong)((long)unchecked((int)((ulong)d_14 >> 32))));
                        ctx->SetS32(4, (int)unchecked((int)((ulong)d_14)));
                        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(8));
                    }
                    else
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    // A failed index check, or a computed address of zero, returns 1 with no
                    // store.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, 1);
                        break;
                    }
                    // The element's word at +8 must be 5, 6 or 7. A value of 6 sets register 3 to
                    // 11 for the store, while 4 or 8 returns 1.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetU64(2, (ctx->GetS64(3) < 8L) ? 1ul : 0ul);
                    bool b_48 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, (ctx->GetS64(3) < 5L) ? 1ul : 0ul);
                    if (b_48)
                    {
                        ctx->SetS32(2, 1);
                        break;
                    }
                    bool b_49 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, 1);
                    if (b_49)
                        break;
                    ctx->SetS32(3, 11);
                    storeResult = true;
                } while (false);
            }
            // The store path returns 0 and writes register 3 (1 after a rejection, 11 after the
            // element check) to 4784128+10276.
            if (storeResult)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 10276u, ctx->GetU32(3));
            }
            // Restores the saved registers. Register 2 is left untouched, so it is the return
            // value.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetS32(29, ctx->GetS32(29) + 192);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }

        /// <summary>
        /// Takes an object pointer in register 4. When the halfword at +20 of the record at +232 is
        /// zero, it runs sub_00253FD8 on the object and on each converted entry. In every case it
        /// ends by calling a routine found through the object's +80 table, and that routine's
        /// register 2 becomes this function's result.
        /// </summary>
        public static unsafe void sub_002148C0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2181312u, ctx, ram))
                return;
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
            // The object pointer is kept in register 16 so it survives the calls.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // A nonzero signed halfword here skips all entry processing and goes straight to the
            // final dispatch.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 232u));
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 20u));
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
            }
            else
            {
                // Calls sub_00253FD8 with the object, 12, 0 and 0.
                ctx->SetS32(5, 12);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 2181368ul);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00253FD8(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 244u));
                // Uses the same count computation as sub_002146A8 on the words at +240/+244, then
                // subtracts 1 into register 18. A difference of 72 gives 1, so the loop runs once
                // with index 0. A result of zero or below skips the loop.
                ctx->SetS32(3, 954400768);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 240u));
                ctx->SetU64(3, ctx->GetU64(3) | 36409ul);
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                long d_13 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                ctx->LO = unchecked((ulong)((long)unchecked((int)(d_13))));
                ctx->HI = unchecked((ulong)((long)unchecked((int)((ulong)d_13 >> 32))));
                ctx->SetS32(2, (int)unchecked((int)((ulong)d_13)));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetS32(18, ctx->GetS32(2) + -1);
                bool b_37 = ctx->GetS64(18) <= 0L;
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                if (!b_37)
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // For each index from 0 to register 18 minus 1: sub_002537D0(object, index)
                    // looks up an entry. If it is found, sub_002457B0 converts the signed halfword
                    // at entry+4. A nonzero conversion repeats the lookup and conversion to get a
                    // pointer for sub_00253FD8(pointer, 12, 0, 0); if that second lookup fails,
                    // the pointer is 0.
                    while (true)
                    {
                        ctx->SetU64(31, 2181424ul);
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_002537D0(ctx, ram);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                        else
                        {
                            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4u));
                            ctx->SetU64(31, 2181444ul);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_002457B0(ctx, ram);
                        }
                        bool b_38 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        if (!b_38)
                        {
                            ctx->SetU64(31, 2181460ul);
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_002537D0(ctx, ram);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            }
                            else
                            {
                                ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4u));
                                ctx->SetU64(31, 2181480ul);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_002457B0(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            }
                            ctx->SetS32(5, 12);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 2181508ul);
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_00253FD8(ctx, ram);
                        }
                        // The index is incremented before the compare, so the loop stops once it
                        // reaches register 18.
                        ctx->SetS32(17, ctx->GetS32(17) + 1);
                        ctx->SetU64(2, (ctx->GetS64(17) < ctx->GetS64(18)) ? 1ul : 0ul);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                            break;
                        // Register 4 is reloaded because the calls do not preserve it.
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    }
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
            }
            // Reads a signed 16-bit offset at +296 and a code address at +300 from the pointer in
            // register 2. The offset is added to the object pointer to form register 4, and the
            // address is called indirectly. Nothing later changes register 2.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 296u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 300u));
            uint jrt_20 = 0u;
            ctx->SetU64(31, 2181544ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            jrt_20 = (uint)(ctx->GetU32(3));
            RuntimeDispatcher.CallIndirect(jrt_20, ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }

        /// <summary>
        /// Returns 1 as soon as some item of a list, obtained for the object, reports zero from
        /// both its +344 and +296 routines. It returns 0 if no item does, if the list is empty or
        /// missing, or if the record's halfword checks rule the scan out.
        /// </summary>
        public static unsafe void sub_002149C0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2181568u, ctx, ram))
                return;
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            // Register 3 holds 7 for the compare against the halfword at +18; a match returns 0
            // immediately.
            ctx->SetS32(3, 7);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 232u));
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 18u));
            bool b_37 = ctx->GetU64(2) == ctx->GetU64(3);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!b_37)
            {
                // Register 3 ends at 1, allowing the scan, when the halfword at +20 is zero or the
                // one at +16 is below 1. For example, +20 = 3 with +16 = 0 scans, while +16 = 2
                // returns 0.
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 20u));
                bool b_38 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, 1);
                if (!b_38)
                {
                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 16u));
                    ctx->SetU64(2, (ctx->GetS64(2) < 1L) ? 1ul : 0ul);
                    if (ctx->GetU64(2) == 0ul)
                        ctx->SetU64(3, ctx->GetU64(0));
                }
                bool b_39 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!b_39)
                {
                    ctx->SetU64(31, 2181648ul);
                    // The word at object+236 is loaded into register 4 just before sub_001DA440.
                    // Its result becomes the list in register 17, and a zero result returns 0.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 236u));
                    sub_001DA440(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    bool b_40 = !(ctx->GetU64(17) == ctx->GetU64(0));
                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!b_40)
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    else
                    {
                        // Each pass asks the list for its count again through its table entry
                        // +112/+116, so the bound can change between items. The loop ends with 0
                        // once index register 18 is not below that count.
                        while (true)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u));
                            uint jrt_42 = 0u;
                            ctx->SetU64(31, 2181780ul);
                            // Each indirect call follows the same pattern: a signed 16-bit offset
                            // read from the table is added to the receiver pointer to form
                            // register 4, and the word next to it is the code address.
                            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                            jrt_42 = (uint)(ctx->GetU32(2));
                            RuntimeDispatcher.CallIndirect(jrt_42, ctx, ram);
                            // With a count of 3, items 0, 1 and 2 are visited, and at index 3 the
                            // routine returns 0.
                            ctx->SetU64(2, (ctx->GetS64(18) < ctx->GetS64(2)) ? 1ul : 0ul);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                break;
                            }
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            // The current index goes in register 5 to the +120/+124 routine, which
                            // returns the item. The item is kept in register 16, saved in the
                            // frame, across its own calls.
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124u));
                            uint jrt_39 = 0u;
                            ctx->SetU64(31, 2181700ul);
                            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                            jrt_39 = (uint)(ctx->GetU32(2));
                            RuntimeDispatcher.CallIndirect(jrt_39, ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 344u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 348u));
                            uint jrt_40 = 0u;
                            ctx->SetU64(31, 2181724ul);
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                            jrt_40 = (uint)(ctx->GetU32(2));
                            RuntimeDispatcher.CallIndirect(jrt_40, ctx, ram);
                            // A nonzero result from the item's +344 routine moves on to the next
                            // index without calling +296.
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(18, ctx->GetS32(18) + 1);
                            }
                            else
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 296u));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 300u));
                                uint jrt_41 = 0u;
                                ctx->SetU64(31, 2181752ul);
                                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                jrt_41 = (uint)(ctx->GetU32(2));
                                RuntimeDispatcher.CallIndirect(jrt_41, ctx, ram);
                                bool b_41 = ctx->GetU64(2) == ctx->GetU64(0);
                                // The index is incremented before the test, so a nonzero +296
                                // result continues with the next item, and a zero result returns
                                // 1.
                                ctx->SetS32(18, ctx->GetS32(18) + 1);
                                if (b_41)
                                {
                                    ctx->SetS32(2, 1);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // Restores registers 16 to 18 and 31 and releases the frame. Register 2 holds 0 or 1.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
    }
}
