/*
 * Both functions run on an emulated CPU: registers live in CpuContext, memory is reached through
 * Ps2Memory, and register 29 is the stack pointer, 31 the return address and 0 always zero. Each
 * one reads a kind code from a record, bounds-checks it, and jumps through a table of code
 * addresses to a case that loads a value of a matching width (byte, halfword, word or float) and
 * hands it to a helper. sub_00314740 builds text in a 256-byte stack buffer, pads and appends
 * further pieces, and passes the result to a function pointer fetched from a second object.
 * sub_00314968 writes into a caller-supplied buffer instead. Both keep the helpers' register
 * contract: arguments go in registers 4 to 7 (float in FPU register 12), and results come back in
 * register 2.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: sub_00314740
    public static unsafe void sub_00314740(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true the whole body is skipped, including the
        // prologue, so nothing below runs.
        if (RuntimeDispatcher.CheckEntry(0x00314740, ctx, ram)) return;
        // The 336-byte frame holds the buffer at sp+0..sp+255, saved registers 31 and 16 to 19 at
        // 0x100 to 0x140, and is released by the matching +336 before OnReturn.
        ctx->SetS32(29, ctx->GetS32(29) + -336);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320 /* 0x140 */, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288 /* 0x120 */, ctx->GetVec(18));
        // The three arguments are copied into registers 16, 18 and 19, which are saved above and
        // restored at exit, so they stay usable across the helper calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272 /* 0x110 */, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304 /* 0x130 */, ctx->GetVec(17));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 256 /* 0x100 */, ctx->GetU64(31));
        // The kind code sits at +76 of the first argument. After subtracting 1, the unsigned
        // compare accepts only codes 1 to 8. Code 0 becomes -1, which is a huge value when
        // sign-extended and read unsigned, so it fails the test.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76 /* 0x4c */));
        ctx->SetS32(3, ctx->GetS32(3) + -1 /* 0xffffffff */);
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 8 /* 0x8 */ ? 1 : 0));
        bool __cond_L1 = ctx->GetU64(2) == ctx->GetU64(0);
        // Clears the buffer's first byte before any case runs, so a rejected kind code still
        // leaves a zero byte at sp.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(0));
        if (!__cond_L1)
        {
            // The table base is built from two constants. The index is scaled by 4 because each
            // entry is a 32-bit code address; for example, code 3 gives index 2 and the entry at
            // base+8.
            ctx->SetS32(2, 5111808);
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2 /* 0x2 */));
            ctx->SetS32(2, ctx->GetS32(2) + -28944);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0 /* 0x0 */));
            uint __jt = ctx->GetU32(4);
            // Six known table entries map to labels; which kind code picks which label depends
            // only on the table's contents.
            if (__jt <= 3229636) switch (__jt)
            {
                case 3229588:
                    goto L_L2;
                case 3229612:
                    goto L_L3;
                case 3229636:
                    goto L_L4;
            }
            else switch (__jt)
            {
                case 3229672:
                    goto L_L5;
                case 3229696:
                    goto L_L6;
                case 3229732:
                    goto L_L8;
            }
            // A table entry that matches none of the labels is handed to
            // RuntimeDispatcher.JumpIndirect, and this function returns without running its
            // epilogue.
            RuntimeDispatcher.JumpIndirect(__jt, ctx, ram);
            return;
        L_L2:
            ;
            // The word at +80 is a pointer to the value. The cases differ only in the format
            // constant put in register 5 and in how many bytes they read and how they extend them
            // into register 7.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80 /* 0x50 */));
            ctx->SetS32(5, 5111808);
            ctx->SetS32(5, ctx->GetS32(5) + -28992);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // The flag is always 1, so the load that follows still runs before the jump. Each such
            // flag in both functions works this way and makes its jump unconditional.
            int __dslot_L10_3 = 1;
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0 /* 0x0 */));
            if (__dslot_L10_3 != 0) { goto L_L10; }
        L_L3:
            ;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80 /* 0x50 */));
            ctx->SetS32(5, 5111808);
            ctx->SetS32(5, ctx->GetS32(5) + -28992);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            int __dslot_L10_4 = 1;
            ctx->SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 0 /* 0x0 */));
            if (__dslot_L10_4 != 0) { goto L_L10; }
        L_L4:
            ;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80 /* 0x50 */));
            ctx->SetS32(5, 5111808);
            ctx->SetS32(5, ctx->GetS32(5) + -28984);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // This case reads the 32 bits into FPU register 12 instead of register 7, then calls
            // sub_003D6990 itself and joins the others at L_L7.
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0 /* 0x0 */));
            ctx->SetU64(31, 3229664ul);
            ctx->SetS32(6, ctx->GetS32(16) + 8 /* 0x8 */);
            sub_003D6990(ctx, ram);
            int __dslot_L7_1 = 1;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72 /* 0x48 */));
            if (__dslot_L7_1 != 0) { goto L_L7; }
        L_L5:
            ;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80 /* 0x50 */));
            ctx->SetS32(5, 5111808);
            ctx->SetS32(5, ctx->GetS32(5) + -28992);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            int __dslot_L10_5 = 1;
            ctx->SetS32(7, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 0 /* 0x0 */));
            if (__dslot_L10_5 != 0) { goto L_L10; }
        L_L6:
            ;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80 /* 0x50 */));
            ctx->SetS32(5, 5111808);
            ctx->SetS32(5, ctx->GetS32(5) + -28992);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0 /* 0x0 */));
        // Shared tail for the integer cases: register 6 gets the first argument plus 8, register 4
        // the buffer, and sub_003D6990 is called with the value in register 7.
        L_L10:
            ;
            ctx->SetU64(31, 3229724ul);
            ctx->SetS32(6, ctx->GetS32(16) + 8 /* 0x8 */);
            sub_003D6990(ctx, ram);
            int __dslot_L7_2 = 1;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72 /* 0x48 */));
            if (__dslot_L7_2 != 0) { goto L_L7; }
        // Here the pointer at +80 itself, not the value it points to, goes to sub_003D6990 in
        // register 7.
        L_L8:
            ;
            ctx->SetS32(5, 5111808);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80 /* 0x50 */));
            ctx->SetS32(5, ctx->GetS32(5) + -28976);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 3229756ul);
            ctx->SetS32(6, ctx->GetS32(16) + 8 /* 0x8 */);
            sub_003D6990(ctx, ram);
        }
        // Reached directly when the kind code is rejected. It loads the pointer at +72 so L_L7 can
        // test it, which the cases also do before they jump.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72 /* 0x48 */));
    L_L7:
        ;
        bool __cond_L12 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(17, 5111808);
        if (!__cond_L12)
        {
            // If the pointer at +72 is null or its first byte is zero, the padding and both
            // appends are skipped.
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 0 /* 0x0 */));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(17, ctx->GetS32(17) + -28960);
                goto L_L22;
            }
            ctx->SetU64(31, 3229788ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // sub_0047CA6C measures the buffer and returns its length in register 2.
            sub_0047CA6C(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, 1);
            ctx->SetS32(2, 51);
            // Pad count is (51 - length) >> 2, arithmetic shift, with a zero result raised to 1.
            // For example, length 10 gives 41 >> 2 = 10, length 51 gives 1, and length 60 gives -9
            // >> 2 = -3, so no padding is written.
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(6));
            ctx->SetS32(4, (int)(ctx->GetS32(2) >> 2 /* 0x2 */));
            if (ctx->GetU64(4) == 0) ctx->SetU64(4, ctx->GetU64(3));
            bool __cond_L14 = ctx->GetS64(4) <= 0L;
            ctx->SetS32(5, 5111808);
            if (!__cond_L14)
            {
                bool __cond_L16 = ctx->GetS64(4) <= 0L;
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!__cond_L16)
                {
                    // Writes the byte value 9 count times, starting at sp+length. Length 10 with
                    // count 10 fills sp+10..sp+19.
                    ctx->SetS32(7, 9);
                    ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(29));
                    ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                    bool __cond_L15;
                    do
                    {
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(7));
                        ctx->SetS32(2, ctx->GetS32(2) + -1 /* 0xffffffff */);
                        __cond_L15 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(3, ctx->GetS32(3) + 1 /* 0x1 */);
                    } while (__cond_L15);
                    ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                }
                // Puts a zero byte right after the padding, at sp+20 in the example above.
                ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(2));
                ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(2));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(0));
            }
            // Appends the piece at the fixed constant, then the data the pointer at +72 points to,
            // each through sub_0047C538 with the buffer as the first argument.
            ctx->SetS32(5, ctx->GetS32(5) + -28968);
            ctx->SetU64(31, 3229892ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0047C538(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72 /* 0x48 */));
            ctx->SetU64(31, 3229904ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0047C538(ctx, ram);
        }
        ctx->SetS32(17, ctx->GetS32(17) + -28960);
    L_L22:
        ;
        // Register 17's constant is appended on every path, and the buffer is measured again.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 3229920ul);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0047C538(ctx, ram);
        ctx->SetU64(31, 3229928ul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_0047CA6C(ctx, ram);
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        bool __cond_L24 = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        if (!__cond_L24)
        {
            // The word at +40 of the second argument points to a table. Its halfword at +32 is a
            // signed offset added to the second argument to form register 4, and its word at +36
            // is the target called with the buffer in register 5 and the length in register 6. The
            // call is skipped when the length is zero.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40 /* 0x28 */));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32 /* 0x20 */));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36 /* 0x24 */));
            uint __jalr_target_4 = ctx->GetU32(2);
            ctx->SetU64(31, 3229960ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(__jalr_target_4, ctx, ram);
        }
        // A non-zero word at +88 of the first argument triggers a second pass. Register 16's saved
        // copy is reloaded before the test so both paths leave it restored.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88 /* 0x58 */));
        bool __cond_L26 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320 /* 0x140 */));
        if (!__cond_L26)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 3229984ul);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // The buffer is rebuilt from register 17's constant via sub_003D6990, then measured
            // and passed through the same table-driven call as above.
            sub_003D6990(ctx, ram);
            ctx->SetU64(31, 3229992ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0047CA6C(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40 /* 0x28 */));
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32 /* 0x20 */));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36 /* 0x24 */));
            uint __jalr_target_7 = ctx->GetU32(2);
            ctx->SetU64(31, 3230020ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(__jalr_target_7, ctx, ram);
            // After the second call, a zero word is stored at the address given as the third
            // argument.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320 /* 0x140 */));
        }
        // Restores the remaining saved registers and the return address, frees the frame and
        // returns to the address the caller supplied.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304 /* 0x130 */));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288 /* 0x120 */));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272 /* 0x110 */));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 256 /* 0x100 */));
        ctx->SetS32(29, ctx->GetS32(29) + 336 /* 0x150 */);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00314968
    public static unsafe void sub_00314968(CpuContext* ctx, byte* ram)
    {
        // Fills the buffer passed in register 5 from a value whose kind and location come from the
        // record pointed to by +12 of the first argument.
        if (RuntimeDispatcher.CheckEntry(0x00314968, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16 /* 0xfffffff0 */);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), (ulong)(ctx->GetU64(31)));
        // Kind codes 2 to 8 pass, since the code minus 2 is compared unsigned against 7. Any other
        // code goes straight to L_L39.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12 /* 0xc */));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76 /* 0x4c */));
        ctx->SetS32(3, ctx->GetS32(3) + -2 /* 0xfffffffe */);
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 7 /* 0x7 */ ? 1 : 0));
        bool __cond_L28 = ctx->GetU64(2) == ctx->GetU64(0);
        // The output buffer moves to register 7 because registers 4 to 6 are reused to build the
        // helper arguments.
        ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
        if (!__cond_L28)
        {
            // This table lives at a different constant base from the one in sub_00314740, but
            // works the same way: index times 4, one 32-bit code address per entry.
            ctx->SetS32(2, 5111808);
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2 /* 0x2 */));
            ctx->SetS32(2, ctx->GetS32(2) + -28880);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0 /* 0x0 */));
            uint __jt = ctx->GetU32(4);
            if (__jt <= 3230220) switch (__jt)
            {
                case 3230120:
                    goto L_L30;
                case 3230184:
                    goto L_L33;
                case 3230220:
                    goto L_L35;
            }
            else switch (__jt)
            {
                case 3230256:
                    goto L_L37;
                case 3230292:
                    goto L_L38;
                case 3230328:
                    goto L_L39;
            }
            // Targets that match none of the labels leave through RuntimeDispatcher.JumpIndirect
            // without freeing the 16-byte frame.
            RuntimeDispatcher.JumpIndirect(__jt, ctx, ram);
            return;
        L_L30:
            ;
            // This case tests whether the word at the value pointer is zero and calls sub_0047C954
            // with one of two constants, so each outcome writes fixed text chosen by that test.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12 /* 0xc */));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 80 /* 0x50 */));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0 /* 0x0 */));
            bool __cond_L34 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(5, 5111808);
            if (!__cond_L34)
            {
                ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
                ctx->SetU64(31, 3230152ul);
                ctx->SetS32(5, ctx->GetS32(5) + -28912);
                sub_0047C954(ctx, ram);
                int __dslot_L40_1 = 1;
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0 /* 0x0 */));
                if (__dslot_L40_1 != 0) { goto L_L40; }
            }
            ctx->SetS32(5, 5111808);
            ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
            ctx->SetU64(31, 3230176ul);
            ctx->SetS32(5, ctx->GetS32(5) + -28904);
            sub_0047C954(ctx, ram);
            int __dslot_L40_2 = 1;
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0 /* 0x0 */));
            if (__dslot_L40_2 != 0) { goto L_L40; }
        L_L33:
            ;
            // The byte, signed-byte and halfword cases share one format constant and differ only
            // in how the value reaches register 6. The byte here is zero-extended.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12 /* 0xc */));
            ctx->SetS32(5, 5111808);
            ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + -28896);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 80 /* 0x50 */));
            ctx->SetU64(31, 3230212ul);
            ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
            sub_003D6990(ctx, ram);
            int __dslot_L40_3 = 1;
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0 /* 0x0 */));
            if (__dslot_L40_3 != 0) { goto L_L40; }
        L_L35:
            ;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12 /* 0xc */));
            ctx->SetS32(5, 5111808);
            ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + -28896);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 80 /* 0x50 */));
            ctx->SetU64(31, 3230248ul);
            // The byte is sign-extended here.
            ctx->SetS32(6, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
            sub_003D6990(ctx, ram);
            int __dslot_L40_4 = 1;
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0 /* 0x0 */));
            if (__dslot_L40_4 != 0) { goto L_L40; }
        L_L37:
            ;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12 /* 0xc */));
            ctx->SetS32(5, 5111808);
            ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + -28896);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 80 /* 0x50 */));
            ctx->SetU64(31, 3230284ul);
            // A signed 16-bit value is used here.
            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0 /* 0x0 */));
            sub_003D6990(ctx, ram);
            int __dslot_L40_5 = 1;
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0 /* 0x0 */));
            if (__dslot_L40_5 != 0) { goto L_L40; }
        L_L38:
            ;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12 /* 0xc */));
            ctx->SetS32(5, 5111808);
            ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
            // The float case uses its own format constant and passes the raw 32 bits in FPU
            // register 12.
            ctx->SetS32(5, ctx->GetS32(5) + -29040);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 80 /* 0x50 */));
            ctx->SetU64(31, 3230320ul);
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0 /* 0x0 */));
            sub_003D6990(ctx, ram);
            int __dslot_L40_6 = 1;
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0 /* 0x0 */));
            if (__dslot_L40_6 != 0) { goto L_L40; }
        }
    // Reached when the code is out of range or the table picks this entry. It only zeroes the
    // first byte of the output buffer.
    L_L39:
        ;
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(7), (byte)ctx->GetU32(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0 /* 0x0 */));
    // Every path reloads register 31 before arriving here; the frame is then released and control
    // returns.
    L_L40:
        ;
        ctx->SetS32(29, ctx->GetS32(29) + 16 /* 0x10 */);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
