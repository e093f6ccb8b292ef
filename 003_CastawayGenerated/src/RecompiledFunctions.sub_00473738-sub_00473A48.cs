/*
 * Routines built on a state block passed in register 4 and a command word written at address
 * 268435456|8192. sub_00473738 and sub_00473820 return the top N bits (N in register 5) of the
 * 32-bit word held at offset 2120. They refetch that word first when the flag at 2088 is nonzero
 * or the count at 2124 is below N: the refetch writes 1073741824 as a command, calls sub_004735B8
 * and stores its sign-extended result at 2120. sub_00473738 then writes a new command built from
 * N, resets 2124 to 32 and refetches again, while sub_00473820 leaves the state unchanged on its
 * fast path. sub_004738B0, also entered through sub_00473980, issues a caller-supplied command and
 * sets the 2088 flag from its top four bits; sub_00473948 is called before the first command in
 * each of these and may hand off to sub_00473450. sub_00473988 updates table entries and output
 * words from mode fields of its block, and sub_00473A48 adds two halfword arrays, clamps the sums
 * and packs them to bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {
    /// <summary>
    /// Takes the block in register 4 and N in register 5, and leaves the extracted bits in register
    /// 2.
    /// </summary>
    public static unsafe void sub_00473738(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the body is skipped; the same guard opens every method
        // here.
        if (RuntimeDispatcher.CheckEntry(0x00473738u, ctx, ram)) return;

        // Reserves 48 bytes of stack and saves registers 16, 17 and 31 at offsets 0, 16 and 32;
        // they are reloaded from the same slots just before OnReturn.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29) + 16u, ctx->GetU64(17));
        // Register 16 keeps the block and register 17 keeps N across the calls below, because both
        // live in saved registers.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29) + 32u, ctx->GetU64(31));
        ctx->SetU64(31, 4667220ul);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // sub_00473948 runs on every entry, before the state is inspected.
        sub_00473948(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 2088u));
        // A refetch is needed when flag 2088 is nonzero, or when it is zero and the count at 2124
        // is below N (signed compare). Otherwise control jumps to L0 with the word at 2120
        // untouched.
        bool cond0 = ctx->GetU64(2) == ctx->GetU64(0);
        // 268435456 is loaded before the branch so register 2 holds the address base on either
        // path; OR 8192 below forms the address written.
        ctx->SetS32(2, 268435456);
        if (cond0)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 2124u));
        ctx->SetU64(2, (ulong)((long)(ctx->GetS64(2)) < (long)(ctx->GetS64(17)) ? 1 : 0));
        cond0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 268435456);
        if (cond0)
        {
        goto L0;
        }
        }

        // On the refetch path, 1073741824 is written to address 268435456|8192, flag 2088 is
        // cleared, 1073741824 is recorded at 2092, and sub_004735B8 is called with the block in
        // register 4.
        ctx->SetS32(3, 1073741824);
        ctx->SetU64(2, ctx->GetU64(2) | 8192ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 2088u, ctx->GetU32(0));
        ctx->SetU64(31, 4667276ul);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 2092u, ctx->GetU32(3));
        sub_004735B8(ctx, ram);
        // The shift pair sign-extends the low 32 bits of the result before it is stored as the new
        // word at 2120. For example, 0x80000001 in the low half becomes 0xFFFFFFFF80000001.
        ctx->SetU64(2, ctx->GetU64(2) << 32);
        ctx->SetS64(2, ctx->GetS64(2) >> 32);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 2120u, ctx->GetU32(2));
    // From here the count at 2124 is set to 32 and N|1073741824 is written to the command address.
    // 2092 gets only the top nibble of that command.
    L0: ;
        ctx->SetS32(4, 32);
        ctx->SetS32(8, 1073741824);
        ctx->SetS32(3, 268435456);
        ctx->SetU64(5, ctx->GetU64(17) | ctx->GetU64(8));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 2124u, ctx->GetU32(4));
        ctx->SetS32(2, -268435456);
        // The word at 2120 is read before it is replaced below, so the returned bits come from the
        // word in place at entry or from the one just fetched.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 2120u));
        ctx->SetU64(3, ctx->GetU64(3) | 8192ul);
        ctx->SetU64(7, ctx->GetU64(5) & ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(5));
        // The shift amount is (32 − N) & 31. With N = 8 and word 0xABCD1234 the shift is 24 and
        // the result is 0xAB; with N = 0 the shift is 0 and the whole word is returned.
        ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(17));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 2092u, ctx->GetU32(7));
        ctx->SetS32(2, 536870912);
        // Flag 2088 is cleared when the top nibble is 536870912, 805306368 or 1073741824, and set
        // to 1 for any other value. Two of those cases store from inside this branch, and the
        // 1073741824 case falls through to the store below.
        bool cond1 = ctx->GetU64(7) == ctx->GetU64(2);
        ctx->SetS32(17, (int)ctx->GetU32(6) >>> (int)(ctx->GetU32(4) & 31));
        if (!cond1)
        {
        ctx->SetS32(2, 805306368);
        if (ctx->GetU64(7) == ctx->GetU64(2))
        {
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 2088u, ctx->GetU32(0));
        goto L2;
        }

        // Register 2 is set to 1 before the test, so the store at L1 writes 1 when the nibble is
        // none of the three values.
        cond1 = !(ctx->GetU64(7) == ctx->GetU64(8));
        ctx->SetS32(2, 1);
        if (cond1)
        {
        goto L1;
        }
        }

        // The constant always takes the jump, so this clear runs only for the 1073741824 nibble
        // and never reaches L1.
        const int __stay1 = 1;
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 2088u, ctx->GetU32(0));
        if (__stay1 != 0)
        {
        goto L2;
        }
    L1: ;
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 2088u, ctx->GetU32(2));
    L2: ;
        // Fetches the next word with the new command in place and stores its sign-extended value
        // at 2120. The bits extracted earlier are then moved into register 2 as the return value.
        ctx->SetU64(31, 4667388ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_004735B8(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(2) << 32);
        ctx->SetS64(2, ctx->GetS64(2) >> 32);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29) + 32u));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 2120u, ctx->GetU32(2));
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes the block in register 4 and N in register 5, and returns the top N bits in register 2.
    /// On the slow path it also resets 2124 to 32.
    /// </summary>
    public static unsafe void sub_00473820(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00473820u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29) + 16u, ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29) + 32u, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 2088u));
        // The fast path needs flag 2088 to be zero and 2124 ≥ N. The word at 2120 is then loaded
        // straight into register 3, and neither sub_00473948 nor sub_004735B8 is called.
        bool cond2 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!cond2)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 2124u));
        ctx->SetU64(2, (ulong)((long)(ctx->GetS64(2)) < (long)(ctx->GetS64(17)) ? 1 : 0));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 2120u));
        goto L0;
        }
        }

        // On the slow path sub_00473948 runs first. Then come the same command write, 2088 clear,
        // 2092 record and sub_004735B8 fetch used in sub_00473738, after which 2124 becomes 32.
        ctx->SetU64(31, 4667480ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00473948(ctx, ram);
        ctx->SetS32(2, 268435456);
        ctx->SetS32(3, 1073741824);
        ctx->SetU64(2, ctx->GetU64(2) | 8192ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 2088u, ctx->GetU32(0));
        ctx->SetU64(31, 4667512ul);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 2092u, ctx->GetU32(3));
        sub_004735B8(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(2) << 32);
        ctx->SetS64(2, ctx->GetS64(2) >> 32);
        ctx->SetS32(3, 32);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 2120u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 2124u, ctx->GetU32(3));
        // The word is reread from memory so that both paths reach L0 with it in register 3.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 2120u));
    L0: ;
        // The shift is (0 − N) & 31, which equals (32 − N) & 31. N = 4 gives 28 and keeps the top
        // 4 bits; N = 0 gives 0 and returns the full word.
        ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(17));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29) + 32u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29) + 16u));
        ctx->SetS32(2, (int)ctx->GetU32(3) >>> (int)(ctx->GetU32(2) & 31));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes the block in register 4 and a command value in register 5. It returns the freshly
    /// fetched, sign-extended word in register 2.
    /// </summary>
    public static unsafe void sub_004738B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004738B0u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29) + 16u, ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        // Here the roles swap: register 17 holds the block and register 16 the command value.
        // Register 4 still holds the block when sub_00473948 runs.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29) + 32u, ctx->GetU64(31));
        ctx->SetU64(31, 4667596ul);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        sub_00473948(ctx, ram);
        ctx->SetS32(4, 1073741824);
        ctx->SetS32(2, 268435456);
        ctx->SetU64(16, ctx->GetU64(16) | ctx->GetU64(4));
        ctx->SetU64(2, ctx->GetU64(2) | 8192ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        ctx->SetS32(3, -268435456);
        // Masking with -268435456 keeps only the top four bits before they are stored at 2092 and
        // tested. For example, 0x40000123 becomes 0x40000000.
        ctx->SetU64(16, ctx->GetU64(16) & ctx->GetU64(3));
        ctx->SetS32(2, 536870912);
        bool cond3 = ctx->GetU64(16) == ctx->GetU64(2);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(17) + 2092u, ctx->GetU32(16));
        if (!cond3)
        {
        ctx->SetS32(2, 805306368);
        if (ctx->GetU64(16) == ctx->GetU64(2))
        {
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(17) + 2088u, ctx->GetU32(0));
        goto L1;
        }

        // Register 2 is preset to 1, so a nibble other than the three tested values stores 1 at
        // L0.
        cond3 = !(ctx->GetU64(16) == ctx->GetU64(4));
        ctx->SetS32(2, 1);
        if (cond3)
        {
        goto L0;
        }
        }

        // This always jumps past L0 and is reached only when the nibble equals 1073741824.
        const int __stay2 = 1;
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(17) + 2088u, ctx->GetU32(0));
        if (__stay2 != 0)
        {
        goto L1;
        }
    L0: ;
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(17) + 2088u, ctx->GetU32(2));
    L1: ;
        ctx->SetU64(31, 4667676ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_004735B8(ctx, ram);
        // After sign-extension the fetched word is stored at 2120 with 2124 set to 32, and it
        // stays in register 2 as the return value.
        ctx->SetU64(2, ctx->GetU64(2) << 32);
        ctx->SetS64(2, ctx->GetS64(2) >> 32);
        ctx->SetS32(3, 32);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(17) + 2124u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(17) + 2120u, ctx->GetU32(2));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29) + 32u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29) + 16u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reads the word at 268435456|8208 and keeps only bits 31 and 14 (mask -2147483648|16384).
    /// When bit 31 is set and bit 14 is clear it hands control to sub_00473450; otherwise it
    /// returns at once. Registers 2, 3 and 5 are overwritten either way.
    /// </summary>
    public static unsafe void sub_00473948(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00473948u, ctx, ram)) return;

        ctx->SetS32(2, 268435456);
        ctx->SetS32(5, -2147483648);
        ctx->SetU64(2, ctx->GetU64(2) | 8208ul);
        ctx->SetU64(5, ctx->GetU64(5) | 16384ul);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(2, -2147483648);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
        if (ctx->GetU64(3) == ctx->GetU64(2))
        {
        // The call replaces this method's own return, so OnReturn is skipped on this path.
        sub_00473450(ctx, ram);
        return;
        }

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// A second entry that forwards to sub_004738B0 with every register unchanged.
    /// </summary>
    public static unsafe void sub_00473980(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00473980u, ctx, ram)) return;

        sub_004738B0(ctx, ram);
    }

    /// <summary>
    /// Takes a block in register 4 and pointers in registers 5, 6, 7 and 8. It returns 0 in
    /// register 2 when the field at 352 is 1 (after calling sub_00471020), and 1 otherwise.
    /// </summary>
    public static unsafe void sub_00473988(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00473988u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(3, 320);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        ctx->SetS32(9, 1);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29) + 16u, ctx->GetU64(31));
        // Register 16 keeps the register-8 pointer across the possible call, and registers 8 and 9
        // are reused as the constants 2 and 1.
        ctx->SetU64(16, ctx->GetU64(8) + ctx->GetU64(0));
        ctx->SetS32(8, 2);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(4) + 2080u));
        // The product of the index at 2080 and 320 also fills LO and HI. For index 3 it is 960, so
        // the 1 is written at offset 960 + 1756 = 2716 of the block.
        long mul4 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
        ctx->LO = (ulong)(int)mul4;
        ctx->HI = (ulong)(int)(mul4 >> 32);
        ctx->SetS32(10, (int)mul4);
        ctx->SetS32(2, ctx->GetS32(10) + ctx->GetS32(4));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(2) + 1756u, ctx->GetU32(9));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(4) + 448u, ctx->GetU32(9));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(4) + 352u));
        // When the field at 352 is 2, the words at offsets 0, 4, 16 and 20 of the register-5
        // buffer are zeroed; otherwise that buffer is left alone.
        if (ctx->GetU64(2) == ctx->GetU64(8))
        {
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(5), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(5) + 20u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(5) + 16u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(5) + 4u, ctx->GetU32(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(4) + 388u));
        }
        else
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(4) + 388u));

        ctx->SetS32(2, 3);
        // When field 388 equals 3, 2 is stored at the register-6 address and the register-7 writes
        // are skipped; any other value stores 1 there.
        if (ctx->GetU64(3) == ctx->GetU64(2))
        {
        const int __stay3 = 1;
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(6), ctx->GetU32(8));
        if (__stay3 != 0)
        {
        goto L0;
        }
        }

        {
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(6), ctx->GetU32(9));
        }

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(4) + 388u));
        // XOR with 2 followed by an unsigned compare below 1 gives 1 only when field 388 is 2: 2
        // gives 0 and then 1, while 1 gives 3 and then 0. The result goes into both words at
        // register 7.
        ctx->SetU64(2, ctx->GetU64(2) ^ 2ul);
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 1ul ? 1 : 0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(7), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(7) + 4u, ctx->GetU32(2));
    L0: ;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(4) + 352u));
        ctx->SetS32(2, 1);
        // When field 352 equals 1, sub_00471020 is called with the block in register 4 and
        // register 5 set to 5308416 − 29696 = 5278720, and the return flag in register 9 is turned
        // to 0.
        if (ctx->GetU64(3) == ctx->GetU64(2))
        {
        ctx->SetS32(5, 5308416);
        ctx->SetU64(31, 4667932ul);
        ctx->SetS32(5, ctx->GetS32(5) + -29696);
        sub_00471020(ctx, ram);
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        else
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));

        // AND with -2 clears only bit 0 of the word at the register-8 pointer; for example, 7
        // becomes 6.
        ctx->SetS32(4, -2);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29) + 16u));
        ctx->SetU64(2, ctx->GetU64(9) + ctx->GetU64(0));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Adds the signed halfwords at register 6 to those at register 5, clamps each sum between 0
    /// and the matching halfword of the vector at 4653056 + 15328, and writes the results as bytes
    /// at register 4.
    /// </summary>
    public static unsafe void sub_00473A48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00473A48u, ctx, ram)) return;

        // The counter starts at 24 and drops by 4 per pass, so the loop runs 6 times: 768 bytes
        // are read from each input and 384 bytes are written.
        ctx->SetS32(2, 24);
        ctx->SetS32(10, 4653056);
        ctx->SetS32(10, ctx->GetS32(10) + 15328);
        // The bound vector is loaded once before the loop and stays in vector register 3
        // throughout.
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(10)));
        bool cond4;
        do
        {
        // The eight quadwords (128 bytes) from register 6 are loaded up front. The matching
        // quadwords from register 5 are loaded one at a time into vector 25, just before each add
        // uses them.
        ctx->SetVec(8, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(6)));
        ctx->SetS32(2, ctx->GetS32(2) + -4);
        ctx->SetVec(9, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(6) + 16u));
        ctx->SetVec(10, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(6) + 32u));
        ctx->SetVec(11, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(6) + 48u));
        ctx->SetVec(12, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(6) + 64u));
        ctx->SetVec(13, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(6) + 80u));
        ctx->SetVec(14, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(6) + 96u));
        ctx->SetVec(15, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(6) + 112u));
        ctx->SetVec(25, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(5)));
        ctx->SetVec(8, Ps2Mmi.Paddh(ctx->GetVec(8), ctx->GetVec(25)));
        ctx->SetVec(25, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(5) + 16u));
        // Each sum is clamped first to the bound with Pminh, then to 0 with Pmaxh against register
        // 0, the zero register.
        ctx->SetVec(8, Ps2Mmi.Pminh(ctx->GetVec(8), ctx->GetVec(3)));
        ctx->SetVec(8, Ps2Mmi.Pmaxh(ctx->GetVec(8), ctx->GetVec(0)));
        ctx->SetVec(9, Ps2Mmi.Paddh(ctx->GetVec(9), ctx->GetVec(25)));
        ctx->SetVec(25, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(5) + 32u));
        ctx->SetVec(9, Ps2Mmi.Pminh(ctx->GetVec(9), ctx->GetVec(3)));
        ctx->SetVec(9, Ps2Mmi.Pmaxh(ctx->GetVec(9), ctx->GetVec(0)));
        // Ppacb combines two clamped vectors of eight halfwords into one vector of sixteen bytes,
        // keeping the low byte of each halfword.
        ctx->SetVec(9, Ps2Mmi.Ppacb(ctx->GetVec(9), ctx->GetVec(8)));
        ctx->SetVec(10, Ps2Mmi.Paddh(ctx->GetVec(10), ctx->GetVec(25)));
        ctx->SetVec(10, Ps2Mmi.Pminh(ctx->GetVec(10), ctx->GetVec(3)));
        ctx->SetVec(25, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(5) + 48u));
        ctx->SetVec(10, Ps2Mmi.Pmaxh(ctx->GetVec(10), ctx->GetVec(0)));
        ctx->SetVec(11, Ps2Mmi.Paddh(ctx->GetVec(11), ctx->GetVec(25)));
        ctx->SetVec(25, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(5) + 64u));
        ctx->SetVec(11, Ps2Mmi.Pminh(ctx->GetVec(11), ctx->GetVec(3)));
        ctx->SetVec(11, Ps2Mmi.Pmaxh(ctx->GetVec(11), ctx->GetVec(0)));
        ctx->SetVec(11, Ps2Mmi.Ppacb(ctx->GetVec(11), ctx->GetVec(10)));
        ctx->SetVec(12, Ps2Mmi.Paddh(ctx->GetVec(12), ctx->GetVec(25)));
        ctx->SetVec(25, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(5) + 80u));
        ctx->SetVec(12, Ps2Mmi.Pminh(ctx->GetVec(12), ctx->GetVec(3)));
        ctx->SetVec(12, Ps2Mmi.Pmaxh(ctx->GetVec(12), ctx->GetVec(0)));
        ctx->SetVec(13, Ps2Mmi.Paddh(ctx->GetVec(13), ctx->GetVec(25)));
        ctx->SetVec(25, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(5) + 96u));
        ctx->SetVec(13, Ps2Mmi.Pminh(ctx->GetVec(13), ctx->GetVec(3)));
        ctx->SetVec(13, Ps2Mmi.Pmaxh(ctx->GetVec(13), ctx->GetVec(0)));
        ctx->SetVec(13, Ps2Mmi.Ppacb(ctx->GetVec(13), ctx->GetVec(12)));
        ctx->SetVec(14, Ps2Mmi.Paddh(ctx->GetVec(14), ctx->GetVec(25)));
        ctx->SetVec(25, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(5) + 112u));
        ctx->SetVec(14, Ps2Mmi.Pminh(ctx->GetVec(14), ctx->GetVec(3)));
        ctx->SetVec(14, Ps2Mmi.Pmaxh(ctx->GetVec(14), ctx->GetVec(0)));
        // The four packed vectors go to register 4 at offsets 0, 16, 32 and 48, making 64 bytes
        // per pass.
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(4), ctx->GetVec(9));
        ctx->SetVec(15, Ps2Mmi.Paddh(ctx->GetVec(15), ctx->GetVec(25)));
        ctx->SetVec(15, Ps2Mmi.Pminh(ctx->GetVec(15), ctx->GetVec(3)));
        ctx->SetVec(15, Ps2Mmi.Pmaxh(ctx->GetVec(15), ctx->GetVec(0)));
        ctx->SetVec(15, Ps2Mmi.Ppacb(ctx->GetVec(15), ctx->GetVec(14)));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(4) + 16u, ctx->GetVec(11));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(4) + 32u, ctx->GetVec(13));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(4) + 48u, ctx->GetVec(15));
        // The inputs advance 128 bytes and the output 64 bytes per pass. The loop test uses the
        // counter as it stands after the decrement at the top.
        ctx->SetS32(5, ctx->GetS32(5) + 128);
        ctx->SetS32(4, ctx->GetS32(4) + 64);
        cond4 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 128);
        }
        while (cond4);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
