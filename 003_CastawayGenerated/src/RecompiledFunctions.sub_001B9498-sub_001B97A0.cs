/*
 * Three routines run against an emulated CPU context and RAM image, with registers read and
 * written through `ctx` and memory through `Ps2Memory`. Each one lowers register 29 to get a stack
 * frame, saves the registers from 16 up that it changes along with register 31, and restores them
 * before passing register 31 to `RuntimeDispatcher.OnReturn`. Before each call to another routine,
 * the code puts arguments in registers 4 to 6 and a resume address in register 31. Results come
 * back in register 2. `sub_001B9498` fills four caller-given output words and returns 0 or 1,
 * while `sub_001B96F0` and `sub_001B97A0` step a stack-held cursor toward an end value and act on
 * each entry it reaches.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Derives four 32-bit outputs from a lookup and a 16-byte copy, and writes them through the
    /// addresses passed in registers 6 to 9. It returns 0 in register 2 when the first comparison
    /// finds equal words, and 1 otherwise, after calling `sub_00248BE0`.
    /// </summary>
    public static unsafe void sub_001B9498(CpuContext* ctx, byte* ram)
    {
        // When `CheckEntry` returns true, the method returns before touching any register or
        // memory.
        if (RuntimeDispatcher.CheckEntry(0x001B9498u, ctx, ram)) return;
        // The frame is 256 bytes. Registers 16 to 22 go to offsets 144 to 240 and register 31 to
        // offset 128, and the restore block reads the same offsets, so both sides must change
        // together.
        ctx->SetS32(29, ctx->GetS32(29) + -256);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 224u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 208u), ctx->GetVec(18));
        // Adding register 0 copies a register, since the code treats register 0 as zero. Argument
        // registers 4 to 9 are parked in 17, 18, 19, 21, 20 and 22, which survive the calls below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 192u), ctx->GetVec(19));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176u), ctx->GetVec(20));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160u), ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144u), ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 240u), ctx->GetVec(16));
        ctx->SetU64(22, ctx->GetU64(9) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 128u), ctx->GetU64(31));
        // Each call is preceded by a resume address in register 31, which the callee hands to
        // `OnReturn`.
        ctx->SetU64(31, 0x001B94DCu);
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        sub_001E5AF8(ctx, ram);
        ctx->SetS32(16, ctx->GetS32(29) + 16);
        ctx->SetS32(5, ctx->GetS32(17) + 28);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001B94F0u);
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        // `sub_001E5B68` gets the slot at sp+16, the first argument plus 28, and the second
        // argument.
        sub_001E5B68(ctx, ram);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(17) + 32);
        ctx->SetU64(31, 0x001B9504u);
        // The word from sp+16 is kept at sp so that sp+16 can be reused by the next call and the
        // two results compared.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        sub_001E5B08(ctx, ram);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)));
        // Equal words take the block below and end with a return value of 0. Unequal words
        // continue at the `sub_001E5B58` call.
        bool bc_1 = !(ctx->GetU64(3) == ctx->GetU64(2));
        // Register 2 is loaded before the branch because only the block uses it, as the base
        // address for its load.
        ctx->SetS32(2, 5308416);
        if (!bc_1)
        {
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001B9520u);
            // The offset constant wraps in 32-bit addition, so the load reads 22880 bytes below
            // the address in register 2.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416u)));
            sub_001E4540(ctx, ram);
            // The low 16 bits of `sub_001E4540`'s result are kept at sp+32, the key address later
            // given to `sub_001E5A98`.
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(29) + 32u), unchecked((ushort)ctx->GetU32(2)));
            ctx->SetU64(2, ctx->GetU64(0) | 65530u);
            ctx->SetZ32(3, unchecked((uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 32u)));
            // The set-less-than and xor leave 1 when the halfword is at most 65530. For 65535:
            // 65530<65535 gives 1, xor gives 0, so the lookup is skipped and the value is 0. For
            // 100 the lookup runs.
            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1ul : 0ul);
            ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
            bool bc_2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(29) + 48);
            if (!bc_2)
            {
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001B9548u);
                ctx->SetS32(6, ctx->GetS32(29) + 32);
                // Lookup pattern: `sub_001E5A98(sp+48, first argument, key slot)`, then
                // `sub_001E5630(sp+64, first argument+4)`. Equal words at those slots yield 0.
                sub_001E5A98(ctx, ram);
                ctx->SetS32(5, ctx->GetS32(17) + 4);
                ctx->SetU64(31, 0x001B9554u);
                ctx->SetS32(4, ctx->GetS32(29) + 64);
                sub_001E5630(ctx, ram);
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u)));
                bool bc_3 = ctx->GetU64(3) == ctx->GetU64(2);
                // Register 3 is zeroed after the comparison is taken, so the jump carries 0 when
                // the words matched.
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                if (bc_3) goto L_001B945C;
                ctx->SetU64(31, 0x001B956Cu);
                ctx->SetS32(4, ctx->GetS32(29) + 48);
                // On a mismatch, `sub_001E5688` gets the sp+48 slot, and the word at offset 4 of
                // the address it returns becomes the value.
                sub_001E5688(ctx, ram);
                bc_2 = true;
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u)));
                if (bc_2) goto L_001B945C;
            }
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            L_001B945C:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(3));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(0));
            bool bc_8 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(0));
            // Goes straight to the restore block, so `sub_00248BE0` is not called and the return
            // stays 0.
            if (bc_8) goto L_001B94F0;
        }
        ctx->SetU64(31, 0x001B9598u);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_001E5B58(ctx, ram);
        // `sub_001E5B58`'s result is kept in register 16 and passed, with sp+32, to
        // `sub_00248AD0`.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(29) + 32);
        ctx->SetU64(31, 0x001B95A8u);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00248AD0(ctx, ram);
        // Each left/right pair assembles eight bytes from a possibly unaligned address. Together
        // they copy bytes 4 to 19 of the block at register 16 into sp+36 to sp+51.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(16) + 11u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(16) + 4u));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(16) + 19u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(16) + 12u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 43u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 36u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 51u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29) + 44u));
        // The same at-most-65530 test is applied to the halfword at sp+36. That halfword is stored
        // at sp+80 before the branch, to serve as the lookup key.
        ctx->SetU64(2, ctx->GetU64(0) | 65530u);
        ctx->SetZ32(3, unchecked((uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 36u)));
        ctx->SetU64(4, ctx->GetU64(3) & 65535u);
        ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(4) ? 1ul : 0ul);
        ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
        bool bc_4 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(29) + 80u), unchecked((ushort)ctx->GetU32(3)));
        if (!bc_4)
        {
            // The lookup pattern runs with slots sp+96 and sp+112 and the key at sp+80, leaving
            // its value or 0 in register 2.
            ctx->SetS32(4, ctx->GetS32(29) + 96);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001B95F4u);
            ctx->SetS32(6, ctx->GetS32(29) + 80);
            sub_001E5A98(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 112);
            ctx->SetU64(31, 0x001B9600u);
            ctx->SetS32(5, ctx->GetS32(17) + 4);
            sub_001E5630(ctx, ram);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u)));
            if (ctx->GetU64(3) == ctx->GetU64(2)) { ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); goto L_001B9578; }
            ctx->SetU64(31, 0x001B9618u);
            ctx->SetS32(4, ctx->GetS32(29) + 96);
            sub_001E5688(ctx, ram);
            bc_4 = true;
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u)));
            if (bc_4) goto L_001B9578;
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        L_001B9578:
        ctx->SetZ32(4, unchecked((uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 44u)));
        ctx->SetU64(5, ctx->GetU64(0) | 65530u);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u)));
        // The output at register 19 gets the first lookup value, and the one at register 20 gets
        // the word at sp+40.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
        ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(4) ? 1ul : 0ul);
        ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
        bool bc_5 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(3));
        if (!bc_5)
        {
            // The test is repeated on the masked value. The halfword was already zero-extended, so
            // the result matches the test above. The halfword is stored at sp+64 as the next key.
            ctx->SetU64(2, ctx->GetU64(4) & 65535u);
            ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1ul : 0ul);
            ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
            bool bc_6 = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(29) + 64u), unchecked((ushort)ctx->GetU32(4)));
            if (!bc_6)
            {
                // This lookup reuses sp+80 as a result slot, since the earlier key there is no
                // longer read, and leaves its value or 0 in register 3.
                ctx->SetS32(4, ctx->GetS32(29) + 80);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001B9668u);
                ctx->SetS32(6, ctx->GetS32(29) + 64);
                sub_001E5A98(ctx, ram);
                ctx->SetS32(5, ctx->GetS32(17) + 4);
                ctx->SetU64(31, 0x001B9674u);
                ctx->SetS32(4, ctx->GetS32(29) + 96);
                sub_001E5630(ctx, ram);
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u)));
                bool bc_7 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                if (bc_7) goto L_001B95A0;
                ctx->SetU64(31, 0x001B968Cu);
                ctx->SetS32(4, ctx->GetS32(29) + 80);
                sub_001E5688(ctx, ram);
                bc_6 = true;
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u)));
                if (bc_6) goto L_001B95A0;
            }
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            L_001B95A0:
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(3));
            bool bc_9 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(2));
            if (bc_9) goto L_001B94F8;
        }
        // When the second halfword exceeds 65530, register 21's output copies register 19's
        // output. Register 20's output, written above, is overwritten with zero, as is register
        // 22's.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(0));
        L_001B94F8:
        ctx->SetS32(4, ctx->GetS32(29) + 32);
        ctx->SetU64(31, 0x001B96C4u);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetS32(2, 1);
        L_001B94F0:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetS32(29, ctx->GetS32(29) + 256);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Moves a cursor from a start taken from the argument's word at offset 8 up to an end from
    /// offset 4. For each entry it reaches, it rewrites one word of a record that the entry points
    /// to.
    /// </summary>
    public static unsafe void sub_001B96F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001B96F0u, ctx, ram)) return;
        // The frame is 64 bytes, with register 16 saved at 48 and register 31 at 32. Register 16
        // keeps the argument.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetU64(31));
        ctx->SetU64(31, 0x001B9708u);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // The cursor slot at sp is set up by `sub_001E5A58`, then given the word `sub_001E5630`
        // produced at sp+16 from the offset-8 word.
        sub_001E5A58(ctx, ram);
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
        ctx->SetU64(31, 0x001B9714u);
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        sub_001E5630(ctx, ram);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)));
        bool bc_1 = true;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
        // The check runs first, so the body runs zero times when the cursor already equals the end
        // value.
        if (bc_1) goto L_001B9808;
        L_001B97A0:
        ctx->SetU64(31, 0x001B9728u);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // The record address is the word at offset 4 of what `sub_001E5688` returns. Register 7
        // points at its offset 44, and the words at 44 and 48 are read as a start and an end.
        sub_001E5688(ctx, ram);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u)));
        ctx->SetS32(7, ctx->GetS32(3) + 44);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u)));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u)));
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0ul);
        bool bc_2 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 5 is the end minus the start, taken before register 3 changes.
        ctx->SetS32(5, ctx->GetS32(4) - ctx->GetS32(3));
        if (!bc_2)
        {
            // Register 3 steps by 20 while its value before the step was below the end. For start
            // 100 and end 160 it finishes at 180.
            ctx->SetS32(3, ctx->GetS32(3) + 20);
            do
            {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0ul);
                bc_2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + 20);
            } while (bc_2);
        }
        // The end minus register 5 equals the start: for 100 and 160, register 5 is 60 and 160-60
        // is 100. So the word at offset 48 is set equal to the word at offset 44.
        ctx->SetS32(2, ctx->GetS32(6) - ctx->GetS32(5));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001B9778u);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 4u), ctx->GetU32(2));
        // `sub_001E5A68` is called on the cursor slot before each recheck.
        sub_001E5A68(ctx, ram);
        L_001B9808:
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        ctx->SetU64(31, 0x001B9784u);
        ctx->SetS32(5, ctx->GetS32(16) + 4);
        sub_001E5630(ctx, ram);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)));
        bc_1 = !(ctx->GetU64(3) == ctx->GetU64(2));
        // Register 31 is reloaded on every check. The body sets it again before each of its calls,
        // so on exit it holds the saved value.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        if (bc_1) goto L_001B97A0;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// When the word at offset 20 of the argument is nonzero, visits each entry between the cursor
    /// bounds used by `sub_001B96F0`. It then sets up a 24-byte local record at sp+32 and passes it
    /// to `sub_001D4E98` and `sub_001E5978`.
    /// </summary>
    public static unsafe void sub_001B97A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001B97A0u, ctx, ram)) return;
        // The frame is 144 bytes. Registers 16 to 19 are saved as 128-bit values and register 31
        // at offset 64. Register 18 keeps the argument.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128u), ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetU64(31));
        // A zero word at offset 20 skips straight to the restore, with no calls made.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20u)));
        bool bc_1 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 16 is reloaded here because the restore block below does not reload it. The
        // block reloads it again at its end.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        if (bc_1)
        {
            ctx->SetU64(31, 0x001B97D0u);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_001E5A58(ctx, ram);
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u)));
            ctx->SetU64(31, 0x001B97DCu);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            sub_001E5630(ctx, ram);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
            // Register 16 holds the end source (argument+4), register 17 the record base sp+32,
            // and register 19 the address sp+36.
            ctx->SetS32(16, ctx->GetS32(18) + 4);
            ctx->SetS32(17, ctx->GetS32(29) + 32);
            bool bc_2 = true;
            ctx->SetS32(19, ctx->GetS32(29) + 36);
            if (bc_2) goto L_001B98C4;
            L_001B985C:
            ctx->SetU64(31, 0x001B9800u);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_001E5688(ctx, ram);
            // A nonzero word at offset 4 of the address returned for each entry is passed to
            // `sub_001B9C40` with 3. A zero word is skipped.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u)));
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetU64(31, 0x001B9814u);
                ctx->SetS32(5, 3);
                sub_001B9C40(ctx, ram);
            }
            ctx->SetU64(31, 0x001B981Cu);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_001E5A68(ctx, ram);
            L_001B98C4:
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 0x001B9828u);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001E5630(ctx, ram);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)));
            bc_2 = !(ctx->GetU64(3) == ctx->GetU64(2));
            // Register 4 is set to sp+36 on every check, so it is the first argument to
            // `sub_0047C480` once the loop ends.
            ctx->SetS32(4, ctx->GetS32(29) + 36);
            if (bc_2) goto L_001B985C;
            // The record is cleared field by field. Byte 0 is cleared, `sub_0047C480(sp+36, 0,
            // 16)` runs, and then the words at sp+36 and sp+40 get the address sp+36, overriding
            // whatever that call left there. The words at sp+44 and sp+52 and the byte at sp+48
            // are zeroed.
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 32u), unchecked((byte)ctx->GetU32(0)));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001B9848u);
            ctx->SetS32(6, 16);
            sub_0047C480(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(19));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(19));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetU32(0));
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 48u), unchecked((byte)ctx->GetU32(0)));
            ctx->SetU64(31, 0x001B986Cu);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(0));
            // `sub_001D4E98` receives the record and the argument. The word at sp+44 is read only
            // after that call, so `sub_001E5978` sees any value stored there.
            sub_001D4E98(ctx, ram);
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44u)));
            ctx->SetU64(31, 0x001B9878u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001E5978(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        }
        // Register 16 is not restored here because both paths have already reloaded it.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
