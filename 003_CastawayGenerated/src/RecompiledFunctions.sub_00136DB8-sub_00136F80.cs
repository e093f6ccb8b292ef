/*
 * Two routines work on an object whose address arrives in register 4: they store a value in its
 * first word, call through a table reached from object+32, and call helpers against a pointer read
 * from a fixed global. From those results they write pointers at object+8 and object+12, set or
 * clear bit 0 of the halfword at object+30, and make a final table call. sub_00136DB8 handles a
 * nonzero register-5 argument itself and passes any other value to sub_00136F80, which runs the
 * same sequence but takes the bit and one helper argument from its own register-5 argument. Both
 * keep the object address in register 17 across calls, save registers 16–19 and 31 in an 80-byte
 * stack frame, and restore them before returning through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using SysIntrin = System.Runtime.Intrinsics;
using X86 = System.Runtime.Intrinsics.X86;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Expects the object address in register 4 and an argument in register 5; its results are
        /// left in emulated RAM.
        /// </summary>
        public static unsafe void sub_00136DB8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the whole body is skipped, frame setup included.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(1273272u, ctx, ram)) return;
            // Lowers register 29 by 80 to open the frame; the saves here and the restores at exit
            // use offsets 0–64 of it, so the size and offsets must change together.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
            // Register 17 keeps the object address across every call below; its caller's value is
            // saved just above and comes back at exit.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
            // The branch uses register 5 as passed in, compared against register 0; equality hands
            // the work to sub_00136F80.
            bool argIsNonZero = !(ctx->GetU64(5) == ctx->GetU64(0));
            // Every call below overwrites register 31, so the incoming value is kept at the frame
            // base and reloaded on the shared exit path.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!argIsNonZero)
            {
                // Before each call, register 31 is loaded with a fixed value, and the callee
                // passes that value to OnReturn when it finishes.
                ctx->SetU64(31, 1273312ul);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00136F80(ctx, ram);
                // Register 16 is reloaded here; the other saved registers are restored on the
                // shared exit path.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            }
            else
            {
                // Register 3 gets the table pointer stored at object+32; each indirect call below
                // reads its entry from that table.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
                ctx->SetS32(19, 5308416);
                // The nonzero argument is stored in the object's first word, and is read back from
                // there as the base for both sub_001249A0 calls.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(5));
                // A table entry pairs a sign-extended 16-bit offset (+120) with a function address
                // (+124); the offset is added to the object address to form register 4, so 0xFFF0
                // moves it back 16 bytes.
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124u));
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 1273348ul);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
                ctx->SetS32(3, 127);
                // A result of 127 skips the block that fills object+8; any other value runs it.
                bool isInvalid = ctx->GetU64(2) == ctx->GetU64(3);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!isInvalid)
                {
                    // Reads back the word stored at object+0 and passes it plus 136 to
                    // sub_001249A0.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetU64(31, 1273372ul);
                    ctx->SetS32(4, ctx->GetS32(4) + 136);
                    sub_001249A0(ctx, ram);
                    // Register 18 keeps this result through the calls that follow, where it
                    // selects the register-6 constant.
                    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(19) + 19760);
                    // Loads a pointer from the fixed address 5308416 + 19760 + 424; when that
                    // pointer is zero, sub_004127D8 is called with fixed arguments, and its result
                    // is used instead.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 424u));
                    if (!(ctx->GetU64(16) == ctx->GetU64(0)))
                    {
                        // Both branches leave 4915200 in register 5, so the offset added below
                        // gives the same second argument either way.
                        ctx->SetS32(5, 4915200);
                    }
                    else
                    {
                        ctx->SetS32(4, 5832704);
                        ctx->SetS32(5, 707395584);
                        ctx->SetS32(4, ctx->GetS32(4) + -9800);
                        // The low 16 bits of the constant set above are zero, so this OR acts as
                        // an addition.
                        ctx->SetU64(5, ctx->GetU64(5) | 62569UL);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 1273420ul);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_004127D8(ctx, ram);
                        // Register 16 now holds the pointer, whether it was loaded or returned,
                        // and it is the first argument to the next two calls.
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(5, 4915200);
                    }
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 1273440ul);
                    ctx->SetS32(5, ctx->GetS32(5) + -26656);
                    sub_00455030(ctx, ram);
                    // A nonzero register-18 result passes 4915200 - 27688 in register 6; a zero
                    // result passes 4915200 - 26632.
                    bool flagClear = ctx->GetU64(18) == ctx->GetU64(0);
                    // The sub_00455030 result becomes the second argument to sub_00455140.
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    if (!flagClear)
                    {
                        ctx->SetS32(2, 4915200);
                        ctx->SetS32(6, ctx->GetS32(2) + -27688);
                    }
                    else
                    {
                        ctx->SetS32(2, 4915200);
                        ctx->SetS32(6, ctx->GetS32(2) + -26632);
                    }
                    ctx->SetU64(31, 1273476ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00455140(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
                    // The sub_00455140 result is kept as a base pointer, and the table call below
                    // supplies an index into it.
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124u));
                    uint indexTarget = ctx->GetU32(2);
                    ctx->SetU64(31, 1273500ul);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    Castaway.Core.RuntimeDispatcher.CallIndirect(indexTarget, ctx, ram);
                    // Scales the index by 4 in 32-bit arithmetic, so index 5 adds 20 bytes; the
                    // resulting address goes to object+8.
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(16));
                }
                // Runs whether or not the block above ran; register 2 is recomputed because the
                // calls above overwrote it.
                ctx->SetS32(2, ctx->GetS32(19) + 19760);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 424u));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(5, 4915200);
                }
                else
                {
                    ctx->SetS32(4, 5832704);
                    ctx->SetS32(5, 707395584);
                    ctx->SetS32(4, ctx->GetS32(4) + -9800);
                    ctx->SetU64(5, ctx->GetU64(5) | 62569UL);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 1273556ul);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_004127D8(ctx, ram);
                    ctx->SetS32(5, 4915200);
                }
                // On both paths, register 2 holds the pointer, loaded or returned by sub_004127D8,
                // so it is passed straight on.
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 1273572ul);
                // This lookup passes 4915200 - 26688, which differs from the second argument used
                // in the block above.
                ctx->SetS32(5, ctx->GetS32(5) + -26688);
                sub_00455030(ctx, ram);
                // Register 16 gets the word at result+4 only if the result is nonzero and its word
                // at +12 is nonzero; otherwise it is set from register 0.
                bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                bool entryLoaded = false;
                if (!notFound)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                        entryLoaded = true;
                    }
                }
                if (!entryLoaded)
                {
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                }
                // Uses the table entry at +112/+116, a different slot from the +120/+124 pair.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u));
                uint countTarget = ctx->GetU32(2);
                ctx->SetU64(31, 1273616ul);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                Castaway.Core.RuntimeDispatcher.CallIndirect(countTarget, ctx, ram);
                ctx->SetS32(4, 24);
                // Register 3 gets the word at the address chosen in register 16 above.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                // A signed 32×32 multiply by 24: LO and HI receive the sign-extended low and high
                // halves, and register 2 keeps the low half, so 3 gives 72 with HI 0.
                long product = (long)ctx->GetS32(2) * (long)ctx->GetS32(4);
                ctx->LO = (ulong)(int)product; ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(2, (int)product);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                // Repeats the object+0 read and the +136 offset, so sub_001249A0 gets the same
                // first argument as before unless object+0 was rewritten in between.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(4, ctx->GetS32(4) + 136);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetU64(31, 1273652ul);
                // The base word plus the scaled offset is stored at object+12.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(3));
                sub_001249A0(ctx, ram);
                // The result is tested before register 2 is reused for the halfword at object+30.
                bool resultZero = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 30u));
                if (!resultZero)
                {
                    // A nonzero result sets bit 0; a zero result clears it with mask 65534, so 7
                    // becomes 6 and bits 1–15 stay as they were.
                    ctx->SetU64(2, ctx->GetU64(2) | 1UL);
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(2) & 65534UL);
                }
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 30u, (ushort)ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
                // The zero-extended byte at object+24 goes in register 5 to the table entry at
                // +96/+100.
                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 24u));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 96u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 100u));
                uint finalTarget = ctx->GetU32(3);
                ctx->SetU64(31, 1273700ul);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                Castaway.Core.RuntimeDispatcher.CallIndirect(finalTarget, ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            }
            // The registers are reloaded before register 29 moves back up, because these offsets
            // are relative to the lowered stack pointer.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            // Returns through the dispatcher with the register-31 value restored from the frame.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Follows the nonzero path of sub_00136DB8, but stores register 0's value at object+0,
        /// never calls sub_001249A0, and takes both the register-6 constant and the object+30 bit
        /// from its own register-5 argument.
        /// </summary>
        public static unsafe void sub_00136F80(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the body is skipped, frame setup included.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(1273728u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
            // Register 18 holds the base of the global pointer's address, which leaves register 2
            // free for call results; 19760 and 424 are added where it is read.
            ctx->SetS32(18, 5308416);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
            // Register 19 keeps the register-5 argument across every call, since the two decisions
            // described above depend on it.
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Stores register 0's value in the object's first word, where sub_00136DB8 stores its
            // nonzero argument.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124u));
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 1273788ul);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
            ctx->SetS32(3, 127);
            // As in sub_00136DB8, a result of 127 skips the block that fills object+8.
            bool isInvalid = ctx->GetU64(2) == ctx->GetU64(3);
            // Computed before the branch so the block can add 424 directly; it is computed again
            // after the block because calls inside overwrite register 2.
            ctx->SetS32(2, ctx->GetS32(18) + 19760);
            if (!isInvalid)
            {
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 424u));
                if (!(ctx->GetU64(16) == ctx->GetU64(0)))
                {
                    ctx->SetS32(5, 4915200);
                }
                else
                {
                    ctx->SetS32(4, 5832704);
                    ctx->SetS32(5, 707395584);
                    ctx->SetS32(4, ctx->GetS32(4) + -9800);
                    ctx->SetU64(5, ctx->GetU64(5) | 62569UL);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 1273840ul);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_004127D8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, 4915200);
                }
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 1273860ul);
                ctx->SetS32(5, ctx->GetS32(5) + -26656);
                sub_00455030(ctx, ram);
                // Here the register-6 choice follows the caller's argument in register 19 rather
                // than a helper result.
                bool flagClear = ctx->GetU64(19) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                if (!flagClear)
                {
                    ctx->SetS32(2, 4915200);
                    ctx->SetS32(6, ctx->GetS32(2) + -27688);
                }
                else
                {
                    ctx->SetS32(2, 4915200);
                    ctx->SetS32(6, ctx->GetS32(2) + -26632);
                }
                ctx->SetU64(31, 1273896ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00455140(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124u));
                uint indexTarget = ctx->GetU32(2);
                ctx->SetU64(31, 1273920ul);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                Castaway.Core.RuntimeDispatcher.CallIndirect(indexTarget, ctx, ram);
                // Index times 4, so 5 lands 20 bytes past the sub_00455140 result; that address is
                // stored at object+8.
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(16));
            }
            ctx->SetS32(2, ctx->GetS32(18) + 19760);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 424u));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(5, 4915200);
            }
            else
            {
                ctx->SetS32(4, 5832704);
                ctx->SetS32(5, 707395584);
                ctx->SetS32(4, ctx->GetS32(4) + -9800);
                ctx->SetU64(5, ctx->GetU64(5) | 62569UL);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 1273976ul);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                sub_004127D8(ctx, ram);
                ctx->SetS32(5, 4915200);
            }
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 1273992ul);
            ctx->SetS32(5, ctx->GetS32(5) + -26688);
            sub_00455030(ctx, ram);
            // Register 16 gets the word at result+4 only if the result is nonzero and its word at
            // +12 is nonzero; otherwise it is set from register 0.
            bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            bool entryLoaded = false;
            if (!notFound)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                    entryLoaded = true;
                }
            }
            if (!entryLoaded)
            {
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u));
            uint countTarget = ctx->GetU32(2);
            ctx->SetU64(31, 1274036ul);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(countTarget, ctx, ram);
            ctx->SetS32(4, 24);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // Signed product of the returned count and 24, so 2 gives 48; LO and HI get the
            // sign-extended halves, and register 2 gets the low half.
            long product = (long)ctx->GetS32(2) * (long)ctx->GetS32(4);
            ctx->LO = (ulong)(int)product; ctx->HI = (ulong)(int)(product >> 32);
            ctx->SetS32(2, (int)product);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            bool flagArgClear = ctx->GetU64(19) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(3));
            // A nonzero register-19 argument sets bit 0 of the halfword at object+30; otherwise
            // mask 65534 clears only that bit.
            if (!flagArgClear)
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 30u));
                ctx->SetU64(2, ctx->GetU64(2) | 1UL);
            }
            else
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 30u));
                ctx->SetU64(2, ctx->GetU64(2) & 65534UL);
            }
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 30u, (ushort)ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
            // The final table call uses the +96/+100 entry and passes the byte at object+24 in
            // register 5.
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 24u));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 96u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 100u));
            uint finalTarget = ctx->GetU32(3);
            ctx->SetU64(31, 1274108ul);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(finalTarget, ctx, ram);
            // Reloads every saved register before releasing the 80-byte frame, then returns
            // through OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
