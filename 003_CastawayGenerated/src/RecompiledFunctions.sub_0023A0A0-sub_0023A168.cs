/*
 * Two routines that run on an emulated MIPS-style register file (CpuContext) and byte-addressed
 * RAM: register 29 is the stack pointer, 31 the return address, 0 reads as zero, 4 to 10 carry
 * call arguments and 2 carries the result. Each method first lets RuntimeDispatcher.CheckEntry
 * take over, then saves the registers it uses in a 96-byte frame, and restores them before handing
 * the address in register 31 to RuntimeDispatcher.OnReturn. sub_0023A0A0 chains two sub_00235968
 * lookups into sub_002C6990 and reduces the outcome to 0 or 1. sub_0023A168 is a state machine
 * keyed on a halfword at 4784128+10408 and a word at 4784128+10428, dispatching through jump
 * tables in RAM.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
// sub_0023A0A0 @ 0x0023a0a0

public static void sub_0023A0A0(CpuContext* ctx, byte* ram)
{
    // If CheckEntry returns true for this address, the whole body, including the frame setup, is
    // skipped.
    if (RuntimeDispatcher.CheckEntry(0x0023a0a0, ctx, ram)) return;
    // Opens a 96-byte frame; registers 16 to 19 are saved as 128-bit values at offsets 80, 64, 48
    // and 32, and the return address at 16, and the epilogue reads them back from the same
    // offsets.
    ctx->SetS32(29, ctx->GetS32(29) + -96);
    ctx->SetS32(2, 5308416);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
    // Register 16 keeps the third argument (register 6), which is read as a record: a halfword and
    // a byte at offsets 0 and 2 feed the first lookup, offsets 4 and 6 the second, and the byte at
    // 3 the final call.
    ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
    // Register 19 becomes the base 5308416 + 19376 = 5327792; the word at base+80 must be nonzero
    // or the method returns 0 without calling anything.
    ctx->SetS32(19, ctx->GetS32(2) + 19376);
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 80u));
    var bv1 = ctx->GetU64(2) == ctx->GetU64(0);
    // Register 17 keeps the first argument so that it can be passed again as register 4 to both
    // sub_00235968 calls.
    ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
    if (!bv1) {
        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 2u));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        // The stack pointer goes out in register 9; the halfword at sp is read back later as the
        // second argument of sub_002C6990.
        ctx->SetU64(9, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0023a0f4ul);
        // Register 18 holds -1 for comparing against both lookup results; it is saved by this
        // method, so it keeps its value across the calls.
        ctx->SetS32(18, -1);
        sub_00235968(ctx, ram);
        // A -1 result from the first lookup ends the method with result 0.
        var bv2 = ctx->GetU64(2) == ctx->GetU64(18);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        if (!bv2) {
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 6u));
            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(9, ctx->GetU64(29) | 2ul);
            ctx->SetU64(31, 0x0023a118ul);
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00235968(ctx, ram);
            var bv3 = ctx->GetU64(2) == ctx->GetU64(18);
            // The halfword at sp+2 is loaded before the -1 check, but it is used only on the path
            // where the second lookup succeeded.
            ctx->SetZ32(7, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 2u));
            if (!bv3) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 80u));
                // The shift left then arithmetic right by 16 sign-extends the halfword; for
                // example 0xFFFE becomes -2.
                ctx->SetS32(7, (int)(ctx->GetU32(7) << 16));
                ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 3u));
                ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                ctx->SetU64(31, 0x0023a138ul);
                ctx->SetS32(7, ctx->GetS32(7) >> 16);
                // Arguments: register 4 is the word at base+80 again, register 5 is the signed
                // halfword at sp, register 6 is the byte at offset 3 of the record, and register 7
                // is the sign-extended halfword at sp+2.
                sub_002C6990(ctx, ram);
                ctx->SetS32(3, 1);
                // The result is reduced to a flag: 0 stays 0 and any other value, such as 7,
                // becomes 1.
                if (ctx->GetU64(2) == 0)
                {
                    ctx->SetU64(3, ctx->GetU64(0));
                }

                int bc3 = 1;
                ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                if (bc3 != 0) goto L0;
            }
        }
    }
    // Reached when the word at base+80 is zero or either lookup returned -1.
    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    L0:
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
    ctx->SetS32(29, ctx->GetS32(29) + 96);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

// sub_0023A168 @ 0x0023a168

public static void sub_0023A168(CpuContext* ctx, byte* ram)
{
    // As above, a true result from CheckEntry skips the entire body.
    if (RuntimeDispatcher.CheckEntry(0x0023a168, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -96);
    ctx->SetS32(2, 4784128);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
    // Register 19 keeps the base 4784128. The state halfword lives at base+10408 (4794536) and the
    // busy word at base+10428 (4794556).
    ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
    // Register 16 keeps the first argument, an object whose halfwords at 114 to 120 and pointer at
    // 80 are used below; register 18 keeps the third argument, which points to a signed halfword
    // kind.
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
    // Register 17 is the default result, 1; several paths overwrite it with 4 or 0 before it is
    // copied into register 2.
    ctx->SetS32(17, 1);
    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 10408u));
    ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
    ctx->SetS32(2, 4);
    var bv4 = ctx->GetU64(3) != ctx->GetU64(2);
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    if (!bv4) {
        ctx->SetS32(3, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10428u));
        var bv5 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0));
        // With state 4 and a nonzero busy word, the method returns 4 without doing anything else.
        if (!bv5) {
            int bc6 = 1;
            ctx->SetS32(2, 4);
            if (bc6 != 0) goto L25;
        }
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18)));
        // The comparison is unsigned, so a negative kind fails it just as values of 6 or more do;
        // such kinds reach L18 with register 20 still 0 and return 1.
        ctx->SetU64(2, ctx->GetU64(3) < 6ul ? 1ul : 0ul);
        var bv7 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 20 marks the paths that go on to call sub_0034A0A8 at L18; it starts at 0 here.
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        if (!bv7) {
            ctx->SetS32(2, 4980736);
            ctx->SetS32(3, (int)((uint)(ctx->GetS32(3)) << 2));
            // Table base 4980736 - 20416 = 4960320; kind 3, for example, loads the word at
            // 4960332, and that word is compared against the known target addresses.
            ctx->SetS32(2, ctx->GetS32(2) + -20416);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            switch (ctx->GetU32(4))
            {
                case 0x0023a1e8: goto L0;
                case 0x0023a254: goto L1;
                case 0x0023a25c: goto L2;
                case 0x0023a2ac: goto L5;
                // A table value that matches no label is passed to JumpIndirect, and this method
                // returns at once.
                default:
                    RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                    return;
            }
            L0:
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 116u));
            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 118u));
            ctx->SetU64(2, ctx->GetU64(5) & 65535ul);
            // The halfword at offset 116 is masked to 16 bits, so this test is unsigned: 13
            // passes, and 14 or a negative value takes the block below.
            ctx->SetU64(2, ctx->GetU64(2) < 14ul ? 1ul : 0ul);
            var bv8 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 120u));
            if (!bv8) {
                ctx->SetS32(4, 5308416);
                ctx->SetS32(2, 1);
                // Adding 4294945024 wraps to subtracting 22272, so 1 is stored at 5286144.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
                ctx->SetS32(3, 20);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
                ctx->SetS32(5, 20);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 72u, (ushort)ctx->GetU32(3));
                // Through the pointer at offset 80, the signed halfword at 56 is added to the
                // object address to form register 4, and the word at 60 is the call target;
                // register 5 is 20.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60u));
                ctx->SetU64(31, 0x0023a22cul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                {
                    var target = ctx->GetU32(3);
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
                int bc9 = 1;
                // This path returns -1.
                ctx->SetS32(2, -1);
                if (bc9 != 0) goto L25;
            }
            ctx->SetS32(4, 5308416);
            ctx->SetU64(31, 0x0023a244ul);
            ctx->SetS32(4, ctx->GetS32(4) + 19376);
            // Called with register 4 = 5327792 and the halfwords from offsets 116, 118 and 120 in
            // registers 5 to 7. A zero result goes to L15 and returns 0; otherwise the busy word
            // becomes 1 and the method returns 4.
            sub_00349FC0(ctx, ram);
            var bv10 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (bv10) {
                goto L15;
            }
            int bc11 = 1;
            ctx->SetS32(17, 4);
            if (bc11 != 0) goto L17;
            L1:
            int bc12 = 1;
            // Kind path L1 only arms register 20 so that L18 calls sub_0034A0A8.
            ctx->SetS32(20, 1);
            if (bc12 != 0) goto L18;
            L2:
            ctx->SetS32(2, 5308416);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 114u));
            var bv13 = ctx->GetS64(4) <= 0L;
            // 4294944428 wraps to -22868, so the word at 5285548 is read. It points to a begin/end
            // pair of word pointers.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u));
            if (!bv13) {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                // The difference over 4 is the element count; for example begin 0x1000 and end
                // 0x1010 give 4.
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                // Unsigned compare: with count 4 and index 3 the test gives 0, so L3 loads element
                // 3 - 1 = 2 at begin+8; an index above the count passes 0 instead.
                ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(4) ? 1ul : 0ul);
                var bv14 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(4) + -1);
                if (bv14) {
                    goto L3;
                }
            }
            int bc15 = 1;
            // An index of 0 or less, or one beyond the count, passes 0 to sub_002EB268.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            if (bc15 != 0) goto L4;
            L3:
            ctx->SetS32(2, (int)((uint)(ctx->GetS32(2)) << 2));
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            L4:
            ctx->SetU64(31, 0x0023a2a4ul);
            // Register 20 is set here, so after sub_002EB268 the L18 call to sub_0034A0A8 also
            // runs.
            ctx->SetS32(20, 1);
            sub_002EB268(ctx, ram);
            goto L18;
            L5:
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 114u));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
            // The halfword at offset 114 minus 1 is sign-extended, so a stored 0 becomes -1, fails
            // the unsigned < 8 test and leaves register 5 at 0.
            ctx->SetS32(4, ctx->GetS32(2) >> 16);
            ctx->SetU64(3, ctx->GetU64(4) < 8ul ? 1ul : 0ul);
            var bv16 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!bv16) {
                ctx->SetS32(2, 4980736);
                ctx->SetS32(3, (int)((uint)(ctx->GetS32(4)) << 2));
                // Second table at 4980736 - 20384 = 4960352; each matching entry sets register 5
                // to one of the values 26 to 33.
                ctx->SetS32(2, ctx->GetS32(2) + -20384);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                switch (ctx->GetU32(4))
                {
                    case 0x0023a2e4: goto L6;
                    case 0x0023a2ec: goto L7;
                    case 0x0023a2f4: goto L8;
                    case 0x0023a2fc: goto L9;
                    case 0x0023a304: goto L10;
                    case 0x0023a30c: goto L11;
                    case 0x0023a314: goto L12;
                    case 0x0023a31c: goto L13;
                    default:
                        RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                        return;
                }
                L6:
                int bc17 = 1;
                ctx->SetS32(5, 26);
                if (bc17 != 0) goto L14;
                L7:
                int bc18 = 1;
                ctx->SetS32(5, 27);
                if (bc18 != 0) goto L14;
                L8:
                int bc19 = 1;
                ctx->SetS32(5, 28);
                if (bc19 != 0) goto L14;
                L9:
                int bc20 = 1;
                ctx->SetS32(5, 29);
                if (bc20 != 0) goto L14;
                L10:
                int bc21 = 1;
                ctx->SetS32(5, 30);
                if (bc21 != 0) goto L14;
                L11:
                int bc22 = 1;
                ctx->SetS32(5, 31);
                if (bc22 != 0) goto L14;
                L12:
                int bc23 = 1;
                ctx->SetS32(5, 32);
                if (bc23 != 0) goto L14;
                L13:
                ctx->SetS32(5, 33);
            }
            L14:
            var bv24 = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            // A zero code skips sub_002A0898 and reaches L18 with register 20 clear, returning 1.
            if (bv24) {
                goto L18;
            }
            ctx->SetU64(31, 0x0023a330ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19460u));
            // Register 4 is the word at 5308416 + 19460 = 5327876 and register 5 is the code. A
            // nonzero result sets the busy word to 1 and returns 4; zero clears it and returns 0.
            sub_002A0898(ctx, ram);
            var bv25 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (bv25) {
                goto L16;
            }
            L15:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 10428u, ctx->GetU32(0));
            int bc26 = 1;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (bc26 != 0) goto L25;
            L16:
            ctx->SetS32(17, 4);
            L17:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 10428u, ctx->GetU32(2));
        }
        L18:
        var bv27 = ctx->GetU64(20) == ctx->GetU64(0);
        // When register 20 is 0 the result is register 17: 4 after the busy word was set,
        // otherwise 1.
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        if (bv27) {
            goto L25;
        }
        ctx->SetS32(4, 5308416);
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18)));
        ctx->SetU64(31, 0x0023a364ul);
        ctx->SetS32(4, ctx->GetS32(4) + 19376);
        // Register 4 = 5327792 and register 5 is the kind halfword again. A zero result clears the
        // busy word and returns 1; any other result sets it to 1 and returns 4.
        sub_0034A0A8(ctx, ram);
        var bv28 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!bv28) {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 10428u, ctx->GetU32(0));
            int bc29 = 1;
            ctx->SetS32(2, 1);
            if (bc29 != 0) goto L25;
        }
        ctx->SetS32(17, 4);
        int bc30 = 1;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 10428u, ctx->GetU32(2));
        if (bc30 != 0) goto L24;
    }
    // Reached for any state other than 4. Register 17 becomes 1 only if the old state was 1, and
    // it is the result when the kind is outside 0 to 5.
    ctx->SetU64(2, ctx->GetU64(3) ^ 1ul);
    ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18)));
    ctx->SetS32(3, 4784128);
    ctx->SetU64(17, ctx->GetU64(2) < 1ul ? 1ul : 0ul);
    ctx->SetU64(2, ctx->GetU64(6) < 6ul ? 1ul : 0ul);
    var bv31 = ctx->GetU64(2) == ctx->GetU64(0);
    // The busy word is cleared before dispatching, whichever kind follows.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 10428u, ctx->GetU32(0));
    if (!bv31) {
        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)((uint)(ctx->GetS32(6)) << 2));
        // Third table at 4980736 - 20352 = 4960384, indexed by the kind in the same way as the
        // first.
        ctx->SetS32(2, ctx->GetS32(2) + -20352);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        switch (ctx->GetU32(4))
        {
            case 0x0023a3bc: goto L19;
            case 0x0023a3e4: goto L20;
            case 0x0023a3f8: goto L21;
            case 0x0023a400: goto L22;
            case 0x0023a41c: goto L23;
            default:
                RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                return;
        }
        L19:
        ctx->SetS32(2, 4849664);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294941756u));
        ctx->SetU64(31, 0x0023a3d0ul);
        ctx->SetS32(17, 1);
        // Register 4 is the object and register 5 the word at 4824124 (4849664 - 25540). The
        // result is stored at offset 114, and the halfword at 4824128 is stored at offset 116.
        sub_00255F38(ctx, ram);
        ctx->SetS32(3, 4849664);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 114u, (ushort)ctx->GetU32(2));
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 4294941760u));
        int bc32 = 1;
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 116u, (ushort)ctx->GetU32(2));
        if (bc32 != 0) goto L23;
        L20:
        ctx->SetS32(3, 4849664);
        ctx->SetS32(17, 1);
        // Copies the halfword at 4824130 into offset 114.
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 4294941762u));
        int bc33 = 1;
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 114u, (ushort)ctx->GetU32(2));
        if (bc33 != 0) goto L23;
        L21:
        int bc34 = 1;
        ctx->SetS32(17, 1);
        if (bc34 != 0) goto L23;
        L22:
        ctx->SetS32(2, 5308416);
        ctx->SetS32(17, 1);
        ctx->SetU64(31, 0x0023a410ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19460u));
        // Register 4 is the word at 5327876. The low 16 bits of the result go to offset 114, and
        // if they are zero the method returns 0 instead of 1.
        sub_002BBF40(ctx, ram);
        ctx->SetS32(3, (int)(ctx->GetU32(2) << 16));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 114u, (ushort)ctx->GetU32(2));
        if (ctx->GetU64(3) == 0)
        {
            ctx->SetU64(17, ctx->GetU64(0));
        }
    }
    L23:
    ctx->SetS32(2, 4);
    // Every non-default path through the non-4 branch ends by setting the state halfword to 4, so
    // the next call takes the state-4 branch.
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(19) + 10408u, (ushort)ctx->GetU32(2));
    L24:
    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
    L25:
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 96);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

}
