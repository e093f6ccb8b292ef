/*
 * Eight routines that work on a CpuContext register file and the byte array ram, each tied to the
 * entry address it passes to RuntimeDispatcher.CheckEntry and each ending with
 * RuntimeDispatcher.OnReturn on the address in register 31. Inputs come in registers 4 to 7 and
 * results leave in register 2; register 0 is read as zero and register 29 is the stack pointer.
 * Routines that call others save registers 16 to 18 and 31 in a stack frame and restore them
 * before returning. sub_0024A958, sub_0024AA50 and sub_0024AAF8 get an index from sub_001EFB40 and
 * test the byte at base+index+4. sub_0024A9C8 and sub_0024ABA8 compute that index themselves from
 * three small values and apply the same kinds of test, sub_0024A8F8 maps register 5 to one of four
 * constants, and sub_0024A828 picks a length of 78 or 128 for sub_001DEF78 and may then call
 * through a table reached from an object.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object pointer in register 4, a second pointer in register 5 and a count in
    /// register 6. It picks a third argument for sub_001DEF78 from the count and may then call
    /// through a function pointer found from the object's first word.
    /// </summary>
    public static void sub_0024A828(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this address, nothing below runs, not even the frame
        // setup.
        if (RuntimeDispatcher.CheckEntry(0x0024A828u, ctx, ram)) return;

        // Opens a 48-byte frame. Registers 16 and 17 go to offsets 32 and 16 and the return
        // address to offset 0, so the calls below may change them freely.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetU64(2, (ulong)(((long)(ctx->GetS64(6))) < ((long)(17L)) ? 1 : 0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // Registers 16 and 17 keep both pointer arguments across the calls, because registers 4
        // and 5 are rewritten as call arguments.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // Three cases on register 6 read as signed. Below 17 passes 78 and 17 to 122 passes 128,
        // both followed by the indirect call. 123 or more takes the flag path. For example 10
        // gives 78, 50 gives 128 and 200 takes the flag path.
        bool belowFirstLimit = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        bool directCall = true;
        if(belowFirstLimit)
        {
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetS32(5, ctx->GetS32(16) + 4);
            ctx->SetS32(6, 78);
        }
        else
        {
            ctx->SetU64(2, (ulong)(((long)(ctx->GetS64(6))) < ((long)(123L)) ? 1 : 0));
            bool belowSecondLimit = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            if(belowSecondLimit)
            {
                ctx->SetS32(5, ctx->GetS32(16) + 4);
                ctx->SetS32(6, 128);
            }
            else
            {
                directCall = false;
            }
        }
        if(directCall)
        {
            // Register 31 is loaded with the address to resume at before each call, as a
            // jump-and-link would do.
            ctx->SetU64(31, 2402420);
            sub_001DEF78(ctx, ram);
            // Reads a table pointer from the object's first word. The signed halfword at table+8
            // is added to the object pointer to form register 4, and the word at table+12 is the
            // call target.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            {
                uint _target = ctx->GetU32(3);
                ctx->SetU64(31, 2402440);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_target, ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        }
        else
        {
            // Flag path. XOR with 1 makes the word at register 17 + 12 zero only when it was 1,
            // and only then is the byte at object+131 set to 1 before the call.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
            ctx->SetU64(2, ctx->GetU64(2) ^ 1);
            bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(16) + 4);
            if(flagClear)
            {
                ctx->SetS32(2, 1);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 131, (byte)ctx->GetU32(2));
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            }
            ctx->SetU64(31, 2402484);
            // On this path the length is 128 whatever the flag was.
            ctx->SetS32(6, 128);
            sub_001DEF78(ctx, ram);
            // After sub_001DEF78 returns, the same word is read again. A nonzero value ends the
            // routine without the indirect call.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
            if(ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            }
            else
            {
                // When that word is zero, the indirect call happens only if the byte at
                // object+131, read as signed, is not 1.
                ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 131));
                ctx->SetS32(2, 1);
                if(ctx->GetU64(3) == ctx->GetU64(2))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                    {
                        uint _target = ctx->GetU32(3);
                        ctx->SetU64(31, 2402532);
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(_target, ctx, ram);
                    }
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
                }
            }
        }
        // The shared epilogue restores register 17 and the return address and frees the frame;
        // each branch has already restored register 16.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // Control goes back through OnReturn with the restored register 31 rather than through the
        // C# return alone.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Leaf routine with no frame that sets register 2 from register 5: 0 gives 6, 1 gives 18, 2
    /// gives 72, and any other value, negative ones included, gives 0.
    /// </summary>
    public static void sub_0024A8F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024A8F8u, ctx, ram)) return;

        ctx->SetS32(2, 1);
        bool isOne = ctx->GetU64(5) == ctx->GetU64(2);
        // A signed test against 2 splits the values other than 1 into 0 or negative and 2 or more.
        // Register 2 serves as both comparand and result.
        ctx->SetU64(2, (ulong)(((long)(ctx->GetS64(5))) < ((long)(2L)) ? 1 : 0));
        if(!isOne)
        {
            bool notBelowTwo = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 2);
            if(!notBelowTwo)
            {
                bool isZero = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                if(isZero)
                {
                    ctx->SetS32(2, 6);
                }
            }
            else
            {
                bool isTwo = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                if(isTwo)
                {
                    ctx->SetS32(2, 72);
                }
            }
        }
        else
        {
            ctx->SetS32(2, 18);
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Adds register 6 into register 2, then runs sub_0024A958 in place on the same context, so
    /// that routine's entry check and frame follow.
    /// </summary>
    public static void sub_0024A950(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024A950u, ctx, ram)) return;

        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(6));
        sub_0024A958(ctx, ram);
    }

    /// <summary>
    /// Returns 0 in register 2 when sub_001EFB40 gives -1, and 1 when register 5 was 4. Otherwise
    /// it returns whether the byte at base+index+4 is not 0xFF, with base in register 4 and index
    /// the lookup result.
    /// </summary>
    public static void sub_0024A958(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024A958u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // Shifting left and then arithmetically right by 16 sign-extends the low half of register
        // 6, so 0xFFFF becomes -1. That value is the second lookup argument and the original
        // register 5 is the first.
        ctx->SetS32(5, (int)((uint)(ctx->GetU32(6)) << 16));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetS32(5, ctx->GetS32(5) >> 16);
        ctx->SetU64(31, 2402688);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_001EFB40(ctx, ram);
        // A result of -1 means no entry. Register 2 is loaded with -1 and then 4 so that one
        // register serves both comparisons.
        ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(2, -1);
        bool found = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetS32(2, 4);
        if(!found)
        {
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        else
        {
            // Register 16 still holds the caller's register 5, so a value of 4 yields 1 without
            // reading memory.
            bool isFour = ctx->GetU64(16) == ctx->GetU64(2);
            ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(3));
            if(!isFour)
            {
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 4));
                // NOR with zero inverts the sign-extended byte, and the unsigned 0 < x test gives
                // 1 unless the byte was 0xFF. 0xFF reads as -1 and inverts to 0, giving 0, while 3
                // inverts to a nonzero value and gives 1.
                ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(2)));
                ctx->SetU64(2, (ulong)((ctx->GetU64(0)) < ((ctx->GetU64(2))) ? 1 : 0));
            }
            else
            {
                ctx->SetS32(2, 1);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Leaf routine that checks three indices and turns them into an offset from register 4. It
    /// returns whether the byte at that offset plus 4 is not 0xFF, and invalid indices give 0.
    /// </summary>
    public static void sub_0024A9C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024A9C8u, ctx, ram)) return;

        // Unsigned compares accept register 5 in 0..5, register 6 in -1..2 (plus 1 below 4) and
        // register 7 in -1..3 (plus 1 below 5). Adding 1 first lets -1 through, while smaller
        // negatives wrap to huge unsigned values and fail.
        ctx->SetU64(2, (ulong)(((ulong)(ctx->GetU64(5))) < ((ulong)(6L)) ? 1 : 0));
        bool notBelowSix = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, ctx->GetS32(6) + 1);
        bool indicesValid = false;
        if(!notBelowSix)
        {
            ctx->SetU64(2, (ulong)(((ulong)(ctx->GetU64(2))) < ((ulong)(4L)) ? 1 : 0));
            bool rowOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(7) + 1);
            if(!rowOutOfRange)
            {
                ctx->SetU64(2, (ulong)(((ulong)(ctx->GetU64(2))) < ((ulong)(5L)) ? 1 : 0));
                indicesValid = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, -1);
            }
        }
        // Failing any check sets the index to -1, and the shared test below turns that into a 0
        // result.
        if(!indicesValid)
        {
            ctx->SetS32(5, -1);
        }
        else
        {
            // Register 2 is -1 here, so this tests whether register 7 is -1. With both 7 and 6 at
            // -1 the index is register 5 itself (0..5). With 7 at -1 and 6 in 0..2 it is 3*r5 + r6
            // + 6, so r5=2 and r6=1 give 13.
            bool columnSet = ctx->GetU64(7) != ctx->GetU64(2);
            ctx->SetS32(3, 12);
            if(!columnSet)
            {
                bool rowUnset = ctx->GetU64(6) == ctx->GetU64(7);
                ctx->SetS32(2, (int)((uint)(ctx->GetU32(5)) << 1));
                if(!rowUnset)
                {
                    ctx->SetS32(3, ctx->GetS32(6) + 6);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                    ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(3));
                }
            }
            else
            {
                // When register 7 is not -1, the index is 12*r5 + 4*r6 + 24 + r7; r5=1, r6=2 and
                // r7=3 give 12+8+24+3 = 47. The multiply also leaves the product in LO and HI.
                ctx->SetS32(2, (int)((uint)(ctx->GetU32(6)) << 2));
                {
                    long _product = (long)ctx->GetS32(5) * (long)ctx->GetS32(3);
                    ctx->LO = (ulong)(int)_product;
                    ctx->HI = (ulong)(int)(_product >> 32);
                    ctx->SetS32(3, (int)_product);
                }
                ctx->SetS32(2, ctx->GetS32(2) + 24);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(5, ctx->GetS32(3) + ctx->GetS32(7));
            }
        }
        // No accepted input yields -1 as an index, since the smallest computed index is 0, so -1
        // marks only rejected input.
        ctx->SetS32(2, -1);
        bool invalidIndex = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(5));
        if(!invalidIndex)
        {
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 4));
            ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(2)));
            ctx->SetU64(2, (ulong)((ctx->GetU64(0)) < ((ctx->GetU64(2))) ? 1 : 0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 when the flag is clear: with register 5 other than 4, when the byte at
    /// base+index+4 is zero; with register 5 equal to 4, when bit (key mod 8) of that byte is zero,
    /// the key being the sign-extended low half of register 6. A -1 lookup gives 0.
    /// </summary>
    public static void sub_0024AA50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024AA50u, ctx, ram)) return;

        // The 64-byte frame holds registers 16, 17 and 18 and the return address, all restored at
        // the end.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(6, (int)((uint)(ctx->GetU32(6)) << 16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetS32(16, ctx->GetS32(6) >> 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 2402944);
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_001EFB40(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(3, -1);
        bool notFound = ctx->GetU64(4) == ctx->GetU64(3);
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        if(!notFound)
        {
            ctx->SetS32(2, 4);
            bool isFour = ctx->GetU64(17) == ctx->GetU64(2);
            // Set before the branch but used only on the path where register 5 is 4: 1 when the
            // key in register 16 is not negative.
            ctx->SetU64(2, (ulong)(((long)(ctx->GetS64(3))) < ((long)(ctx->GetS64(16))) ? 1 : 0));
            if(!isFour)
            {
                ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(4));
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 4));
            }
            else
            {
                ctx->SetS32(5, ctx->GetS32(18) + ctx->GetS32(4));
                // Key plus 7 is replaced by the key itself for non-negative keys, so the
                // arithmetic shift by 3 divides by 8 toward zero, and shifting back and
                // subtracting leaves the remainder. For 13: 13 >> 3 = 1 and 13 - 8 = 5, so the
                // mask is 1 << 5 = 32 and bit 5 is tested.
                ctx->SetS32(3, ctx->GetS32(16) + 7);
                ctx->SetS32(4, 1);
                if(ctx->GetU64(2) != 0)
                {
                    ctx->SetU64(3, (ctx->GetU64(16) + ctx->GetU64(0)));
                }
                ctx->SetS32(3, ctx->GetS32(3) >> 3);
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 4));
                ctx->SetS32(3, (int)((uint)(ctx->GetU32(3)) << 3));
                ctx->SetS32(3, ctx->GetS32(16) - ctx->GetS32(3));
                ctx->SetS32(3, (int)((uint)(ctx->GetU32(3)) << 16));
                ctx->SetS32(3, ctx->GetS32(3) >> 16);
                ctx->SetS32(4, (int)((uint)(ctx->GetU32(4)) << (int)(ctx->GetU32(3) & 31)));
                // Masking to 255 keeps the mask within one byte, so the AND with the sign-extended
                // byte looks only at its low eight bits.
                ctx->SetU64(4, ctx->GetU64(4) & 255);
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
            }
            // Unsigned below 1 means equal to zero, so both branches give 1 for a zero byte or a
            // clear bit and 0 otherwise.
            ctx->SetU64(2, (ulong)((ctx->GetU64(2)) < (1UL) ? 1 : 0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same frame and lookup as sub_0024AA50 with the tests inverted. When register 5 is 4 it
    /// returns 1 if bit (key mod 8) is set; otherwise it returns 1 if the byte at base+index+4 is
    /// positive as a signed value. A -1 lookup gives 0.
    /// </summary>
    public static void sub_0024AAF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024AAF8u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(6, (int)((uint)(ctx->GetU32(6)) << 16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetS32(16, ctx->GetS32(6) >> 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 2403112);
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_001EFB40(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(3, -1);
        bool notFound = ctx->GetU64(4) == ctx->GetU64(3);
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        if(!notFound)
        {
            ctx->SetS32(2, 4);
            if(ctx->GetU64(17) == ctx->GetU64(2))
            {
                ctx->SetU64(2, (ulong)(((long)(ctx->GetS64(3))) < ((long)(ctx->GetS64(16))) ? 1 : 0));
                ctx->SetS32(5, ctx->GetS32(18) + ctx->GetS32(4));
                ctx->SetS32(3, ctx->GetS32(16) + 7);
                ctx->SetS32(4, 1);
                if(ctx->GetU64(2) != 0)
                {
                    ctx->SetU64(3, (ctx->GetU64(16) + ctx->GetU64(0)));
                }
                ctx->SetS32(3, ctx->GetS32(3) >> 3);
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 4));
                ctx->SetS32(3, (int)((uint)(ctx->GetU32(3)) << 3));
                ctx->SetS32(3, ctx->GetS32(16) - ctx->GetS32(3));
                ctx->SetS32(3, (int)((uint)(ctx->GetU32(3)) << 16));
                ctx->SetS32(3, ctx->GetS32(3) >> 16);
                ctx->SetS32(4, (int)((uint)(ctx->GetU32(4)) << (int)(ctx->GetU32(3) & 31)));
                ctx->SetU64(4, ctx->GetU64(4) & 255);
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
                ctx->SetU64(2, (ulong)((ctx->GetU64(0)) < ((ctx->GetU64(2))) ? 1 : 0));
            }
            else
            {
                ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(4));
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 4));
                // The compare is signed, so bytes 0x80 to 0xFF read as negative and give 0, just
                // as 0 does.
                ctx->SetU64(2, (ulong)(((long)(ctx->GetS64(0))) < ((long)(ctx->GetS64(2))) ? 1 : 0));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same index checks and offset formula as sub_0024A9C8, but the result is 1 only when the byte
    /// at base+offset+4 is greater than zero as a signed byte. Invalid indices give 0.
    /// </summary>
    public static void sub_0024ABA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024ABA8u, ctx, ram)) return;

        ctx->SetU64(2, (ulong)(((ulong)(ctx->GetU64(5))) < ((ulong)(6L)) ? 1 : 0));
        bool notBelowSix = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, ctx->GetS32(6) + 1);
        bool indicesValid = false;
        if(!notBelowSix)
        {
            ctx->SetU64(2, (ulong)(((ulong)(ctx->GetU64(2))) < ((ulong)(4L)) ? 1 : 0));
            bool rowOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(7) + 1);
            if(!rowOutOfRange)
            {
                ctx->SetU64(2, (ulong)(((ulong)(ctx->GetU64(2))) < ((ulong)(5L)) ? 1 : 0));
                indicesValid = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, -1);
            }
        }
        if(!indicesValid)
        {
            ctx->SetS32(5, -1);
        }
        else
        {
            bool columnSet = ctx->GetU64(7) != ctx->GetU64(2);
            ctx->SetS32(3, 12);
            if(!columnSet)
            {
                bool rowUnset = ctx->GetU64(6) == ctx->GetU64(7);
                ctx->SetS32(2, (int)((uint)(ctx->GetU32(5)) << 1));
                if(!rowUnset)
                {
                    ctx->SetS32(3, ctx->GetS32(6) + 6);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                    ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(3));
                }
            }
            else
            {
                ctx->SetS32(2, (int)((uint)(ctx->GetU32(6)) << 2));
                {
                    long _product = (long)ctx->GetS32(5) * (long)ctx->GetS32(3);
                    ctx->LO = (ulong)(int)_product;
                    ctx->HI = (ulong)(int)(_product >> 32);
                    ctx->SetS32(3, (int)_product);
                }
                ctx->SetS32(2, ctx->GetS32(2) + 24);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(5, ctx->GetS32(3) + ctx->GetS32(7));
            }
        }
        ctx->SetS32(2, -1);
        bool invalidIndex = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(5));
        if(!invalidIndex)
        {
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 4));
            // A byte of 5 gives 1, while 0 or 0xFF (read as -1) gives 0.
            ctx->SetU64(2, (ulong)(((long)(ctx->GetS64(0))) < ((long)(ctx->GetS64(2))) ? 1 : 0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
