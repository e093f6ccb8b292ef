/*
 * Looks up an entry in a table of 260-byte entries described by the first argument (base at offset
 * 24, count at offset 28), indexed by the second argument. When the entry and the objects it
 * depends on can be set up, it fills in several of the entry's fields and returns 1 in register 2;
 * otherwise it returns 0. Registers 16–23, 30 and 31 are saved in a 176-byte frame addressed
 * through register 29 and restored at the end. Past the entry check, every pointer passed to
 * sub_003DC988 is later passed to sub_003DC9A8 on every path. The local_l0 flag chooses between
 * the success and failure tails.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Recompiled function: sub_004301C8 @ 0x004301C8
    public static unsafe void sub_004301C8(CpuContext* ctx, byte* ram) {
        // When CheckEntry returns true the whole body is skipped, including the frame setup, so
        // nothing is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x004301C8, ctx, ram)) return;
        // Saves are interleaved with argument copies: adding register 0 copies a value, so
        // registers 5, 4, 8, 7 and 9 are kept in 21, 22, 17, 23 and 16. Register 6 is stored at
        // offset 0 and read back only on success.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
        ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
        // Register 5 is built as -65536 OR 65535, whose low 32 bits are all ones, and is passed
        // with the first argument to sub_003DC988.
        ctx->SetS32(5, -65536);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(23));
        ctx->SetU64(17, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
        ctx->SetU64(23, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
        ctx->SetU64(16, ctx->GetU64(9) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(30));
        ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(31, 0x430218UL);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(6));
        sub_003DC988(ctx, ram);
        // Register 20 stays zero unless the index in register 21 is nonzero and, compared
        // unsigned, below the count. A zero register 20 leads straight to the failure tail.
        bool local_f = ctx->GetU64(21) == ctx->GetU64(0);
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        if (!(local_f)) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 28));
        ctx->SetU64(2, (ctx->GetU64(21) < ctx->GetU64(2) ? 1UL : 0UL));
        bool local_g = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 260);
        if (!(local_g)) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 24));
        {
            // Entry address is base plus index times 260; e.g. index 3 gives base + 780. LO and HI
            // take the low and high halves of the product.
            long __p = (long)ctx->GetS32(21) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)__p;
            ctx->HI = (ulong)(int)(__p >> 32);
            ctx->SetS32(2, (int)__p);
        }
        ctx->SetS32(20, ctx->GetS32(3) + ctx->GetS32(2));
        }
        }
        bool local_l0 = false;
        if (!((ctx->GetU64(20)) == (ctx->GetU64(0)))) {
        // The entry needs a nonzero word at offset 60. Register 30 keeps entry+188, the second
        // pointer paired between sub_003DC988 and sub_003DC9A8.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 60));
        bool local_h = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(20) + 188);
        if (!(local_h)) {
        ctx->SetS32(5, -65536);
        ctx->SetU64(30, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(31, 0x430260UL);
        ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
        sub_003DC988(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
        ctx->SetS32(2, 12);
        // The word at entry+4 selects a 12-byte record at 4849664 + 16632 + index*12. For example,
        // index 2 reads register 19 from 4866324.
        ctx->SetS32(3, 4849664);
        {
            long __p = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)__p;
            ctx->HI = (ulong)(int)(__p >> 32);
            ctx->SetS32(4, (int)__p);
        }
        ctx->SetS32(3, ctx->GetS32(3) + 16632);
        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(4));
        // The division path needs both the original register 9 and the word at entry+88 to be
        // nonzero. Otherwise local_l0 stays false and the fallback below runs.
        bool local_i = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        if (!(local_i)) {
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 88));
        bool local_j = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(4, 60);
        if (!(local_j)) {
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        // Break is called with 7 before the divide, which handles a zero divisor by itself.
        if ((ctx->GetU64(19)) == (ctx->GetU64(0))) {
        RuntimeDispatcher.Break(ctx, ram, 7);
        }
        {
            // Signed divide into LO (quotient) and HI (remainder): 100 / 12 gives LO 8, HI 4. A
            // zero divisor gives LO -1 (1 for a negative dividend) and HI the dividend.
            // int.MinValue / -1 gives LO int.MinValue and HI 0, avoiding the .NET overflow
            // exception.
            int __n = ctx->GetS32(16);
            int __d = ctx->GetS32(19);
            if (__d == 0) {
                ctx->LO = (ulong)(__n < 0 ? 1L : -1L);
                ctx->HI = (ulong)__n;
            } else if (__n == int.MinValue && __d == -1) {
                ctx->LO = unchecked((ulong)(long)int.MinValue);
                ctx->HI = 0UL;
            } else {
                ctx->LO = (ulong)(__n / __d);
                ctx->HI = (ulong)(__n % __d);
            }
        }
        // The quotient becomes the second argument of sub_00439DE0, after the result of
        // sub_003C03B0(60). Arguments 3 to 5 are register 19, the word at (entry+88)+8, and the
        // record's word at offset 8. Register 9 carries the word at entry+92.
        ctx->SetU64(17, ctx->LO);
        ctx->SetU64(31, 0x4302acUL);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 92));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x4302c8UL);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00439DE0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 244, ctx->GetU32(2));
        local_l0 = true;
        }
        }
        // This fallback passes the result of sub_003C03B0(60) to sub_00439D58 with the original
        // register 8, still held in 17, and register 19. A nonzero first word at that result
        // counts as success.
        if (!local_l0) {
        ctx->SetU64(31, 0x4302d8UL);
        ctx->SetS32(4, 60);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x4302e8UL);
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00439D58(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        if (!((ctx->GetU64(2)) == (ctx->GetU64(0)))) {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 244, ctx->GetU32(4));
        local_l0 = true;
        } else {
        // On failure, a nonzero result is passed to sub_00439E80 with 3, then entry+188 goes to
        // sub_003DC9A8.
        if (!((ctx->GetU64(4)) == (ctx->GetU64(0)))) {
        ctx->SetU64(31, 0x430308UL);
        ctx->SetS32(5, 3);
        sub_00439E80(ctx, ram);
        }
        ctx->SetU64(31, 0x430310UL);
        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
        sub_003DC9A8(ctx, ram);
        }
        }
        }
        }
        // The failure tail passes the first argument to sub_003DC9A8 and returns 0.
        if (!local_l0) {
        ctx->SetU64(31, 0x430318UL);
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        sub_003DC9A8(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        } else {
        // The result of sub_003C03B0(20) stays in register 16. It goes to sub_003E1D90, then to
        // sub_003E1E38 with 1 and 0, and is finally stored at entry+248.
        ctx->SetU64(31, 0x430328UL);
        ctx->SetS32(4, 20);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x430334UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003E1D90(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, 1);
        ctx->SetU64(31, 0x430344UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003E1E38(ctx, ram);
        // The original register 6 is read back and its low 32 bits are sign-extended by shifting
        // left and then arithmetically right by 32; e.g. 0xFFFFFFF0 becomes -16.
        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 248, ctx->GetU32(16));
        ctx->SetU64(3, ctx->GetU64(2) << (32));
        ctx->SetS64(3, ctx->GetS64(3) >> 32);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 236, ctx->GetU32(0));
        ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 80, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 32, ctx->GetU32(3));
        // When the original register 7 is positive, register 17 takes its low word sign-extended.
        // Otherwise it takes the word at entry+0 minus register 18, e.g. 500 - 120 = 380.
        bool local_o = ctx->GetS64(23) <= 0L;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 240, ctx->GetU32(0));
        if (!(local_o)) {
        ctx->SetU64(17, ctx->GetU64(23) << (32));
        ctx->SetS64(17, ctx->GetS64(17) >> 32);
        } else {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        ctx->SetS32(17, ctx->GetS32(2) - ctx->GetS32(18));
        }
        ctx->SetU64(31, 0x43038cUL);
        // Whichever path stored entry+244 supplies this argument. The result becomes the fourth
        // argument of sub_0046A470.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 244));
        sub_00439F38(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x4303a0UL);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        sub_004679E8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x4303b4UL);
        ctx->SetS32(4, 126);
        sub_0046A470(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 160));
        ctx->SetU64(31, 0x4303c0UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
        sub_00469CE0(ctx, ram);
        // After entry+232 is set to 1, the pairs close in reverse of their opening order:
        // entry+188 first, then the first argument after sub_00466EC8(0).
        ctx->SetS32(3, 1);
        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(31, 0x4303d0UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 232, ctx->GetU32(3));
        sub_003DC9A8(ctx, ram);
        ctx->SetU64(31, 0x4303d8UL);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00466EC8(ctx, ram);
        ctx->SetU64(31, 0x4303e0UL);
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        sub_003DC9A8(ctx, ram);
        ctx->SetS32(2, 1);
        }
        // These offsets must match the saves at entry, and adding 176 undoes the frame before
        // control returns through register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
