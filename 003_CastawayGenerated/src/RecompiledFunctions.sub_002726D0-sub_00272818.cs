/*
 * Two routines manage fixed-layout records addressed through a shared list owner that is passed in
 * register 4 and holds three words: list head at +0, list tail at +4 and a spare-record stack at
 * +8. sub_002726D0 takes a record from the spare stack, appends it to the doubly linked list,
 * fills its fields from the argument registers and runs a few helper calls whose results go into
 * more fields. sub_00272818 reverses this: it unlinks a given record, pushes it back onto the
 * spare stack, runs release calls chosen by the record's flags and zeroes the record's fields.
 * Word +0 of a record is its previous link and word +4 its next link, in both the list and the
 * spare stack.
 */
using Castaway.Core;
using static System.Runtime.Intrinsics.X86.Avx;
using static System.Runtime.Intrinsics.X86.Sse;
using static System.Runtime.Intrinsics.X86.Sse2;
using static System.Runtime.Intrinsics.X86.Sse3;
using static System.Runtime.Intrinsics.X86.Sse41;
using static System.Runtime.Intrinsics.X86.Sse42;
using static System.Runtime.Intrinsics.X86.Ssse3;
using static System.Runtime.Intrinsics.X86.Avx2;
using static System.Runtime.Intrinsics.X86.Avx512BW;
using static System.Runtime.Intrinsics.X86.Avx512CD;
using static System.Runtime.Intrinsics.X86.Avx512DQ;
using static System.Runtime.Intrinsics.X86.Avx512F;
using static System.Runtime.Intrinsics.X86.Avx512Vbmi;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Expects register 4 to hold the list owner, with a non-empty spare stack at owner+8,
        /// since the popped record is used without a null check; registers 5, 6, 7, 8 and 9 carry
        /// the values stored into the new record.
        /// </summary>
        public static unsafe void sub_002726D0(CpuContext* ctx, byte* ram)
        {
            // When RuntimeDispatcher.CheckEntry reports true for this entry address, the body is
            // skipped and no registers or memory are touched.
            if (RuntimeDispatcher.CheckEntry(0x002726D0u, ctx, ram)) return;
            // Opens a 64-byte frame: register 31 is saved at +0 and registers 18, 17 and 16 at
            // +16, +32 and +48. They are restored before returning.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            // Adding register 0, which reads as zero, just copies a register; these copies keep
            // arguments that the nested calls would overwrite.
            ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(18, ctx->GetU64(9) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            // Pops the top spare record into register 16: its next link at +4 becomes the new
            // stack top at owner+8.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            // The test is taken before the store so that it uses the new stack top that was just
            // read.
            var b_00272754 = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(2));
            if (!b_00272754)
            {
                // If the stack still has an entry, that entry's previous link is cleared because
                // it is now the first one.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
            }
            // An empty list (head is zero) gets the record as both head and tail with no previous
            // link; otherwise the record is linked after the old tail.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(16));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            }
            // In both cases the record becomes the new tail and has no next link.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(10));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(5));
            // Register 17 holds the caller's register 7; a non-zero value is passed to
            // sub_00452638 and stored at +24 with +28 cleared.
            var b_002727B8 = ctx->GetU64(17) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(18));
            if (!b_002727B8)
            {
                // Register 31 is loaded with the return address inside this routine just before
                // each call, so that the callee's return comes back here.
                ctx->SetU64(31, 2565968UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00452638(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(17));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(0));
            }
            else
            {
                // With no register-7 value, sub_004128A0 is called with 5832704 - 6384 = 5826320
                // in register 4, and its result goes to +24.
                ctx->SetS32(4, 5832704);
                ctx->SetU64(31, 2565992UL);
                ctx->SetS32(4, ctx->GetS32(4) + -6384);
                sub_004128A0(ctx, ram);
                // Field +28 becomes 1 only when sub_004128A0 returned zero, and 0 otherwise.
                var b_002727DC = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(2));
                if (!b_002727DC)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(0));
                }
                else
                {
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(2));
                }
            }
            // Whatever ended up at +24 decides whether the remaining setup runs; zero skips
            // directly to restoring registers.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            }
            else
            {
                // XOR with 2 gives zero only when the word at +68 equals 2, e.g. 2 ^ 2 = 0, while
                // 3 ^ 2 = 1.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 68));
                ctx->SetU64(2, ctx->GetU64(2) ^ 2UL);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, 1);
                    // Only the low byte of the caller's register 9 is passed on, e.g. 0x1234
                    // becomes 0x34.
                    ctx->SetU64(17, ctx->GetU64(18) & 255UL);
                    // Field +32 is first set to 1 and keeps that value if sub_00455638 returns
                    // zero.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(2));
                    ctx->SetU64(31, 2566064UL);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00455638(ctx, ram);
                    var b_00272860 = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetU32(2));
                    if (!b_00272860)
                    {
                        // Register 4 is reloaded from +24 because the call may have changed it,
                        // and sub_004555B8 below also receives this value.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 96));
                        // Field +32 gets bit 2 of the word at +96: a word of 6 gives 6 >> 2 = 1,
                        // and 1 & 1 = 1.
                        ctx->SetS32(2, ctx->GetS32(2) >> 2);
                        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                        var b_00272840 = ctx->GetU64(2) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(2));
                        // sub_004555B8 runs only when that bit is clear, and its result is kept at
                        // +36.
                        if (b_00272840)
                        {
                            ctx->SetU64(31, 2566104UL);
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_004555B8(ctx, ram);
                            var b_00272858 = ctx->GetU64(2) == ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(2));
                            if (!b_00272858)
                            {
                                // A non-zero result is forwarded to sub_004127D8 together with
                                // 5826320 and two zero arguments.
                                ctx->SetS32(4, 5832704);
                                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetS32(4, ctx->GetS32(4) + -6384);
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetU64(31, 2566136UL);
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_004127D8(ctx, ram);
                            }
                        }
                    }
                }
                else
                {
                    // When the word at +68 is not 2, field +32 is cleared and no helper calls are
                    // made.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(0));
                }
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            }
            // Saved registers and the return address are restored and the 64-byte frame is
            // released before control returns through register 31.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Takes the list owner in register 4 and a record that is currently in that owner's list
        /// in register 5.
        /// </summary>
        public static unsafe void sub_00272818(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00272818u, ctx, ram)) return;
            // Opens a 48-byte frame that keeps register 31 at +0, register 17 at +16 and register
            // 16 at +32.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Unlinks the record: a previous record, if there is one, gets the record's next link,
            // and a next record gets the record's previous link.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            var b_0027284C = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            if (!b_0027284C)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            }
            // If the record was the head, the head moves to its next link; the tail is then read
            // for the next check.
            if (ctx->GetU64(2) != ctx->GetU64(16))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            }
            // If the record was the tail, the tail moves to its previous link. The record's
            // previous link is cleared in both branches.
            if (ctx->GetU64(2) != ctx->GetU64(16))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
            // Pushes the record onto the spare stack at owner+8, linking the old top's previous
            // link back to it when the stack was not empty.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(16));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(16));
            }
            // A non-zero word at +36 goes to sub_0040DD78 along with 5826320 and 1.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
            var b_00272960 = ctx->GetU64(5) == ctx->GetU64(0);
            // Register 4 is set to 5832704 on every path, but the -6384 adjustment is applied only
            // inside the branches that make a call.
            ctx->SetS32(4, 5832704);
            if (!b_00272960)
            {
                ctx->SetS32(6, 1);
                ctx->SetU64(31, 2566328UL);
                ctx->SetS32(4, ctx->GetS32(4) + -6384);
                sub_0040DD78(ctx, ram);
            }
            // Field +28 chooses the release path: when it is set, sub_0040DE70 is called with the
            // record's +12 word; otherwise a non-zero +24 word is passed to sub_004525B8.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
            var b_00272984 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, 5832704);
            if (!b_00272984)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                ctx->SetS32(4, ctx->GetS32(4) + -6384);
                ctx->SetS32(6, 1);
                ctx->SetU64(31, 2566360UL);
                // Register 2 comes from owner+8, which now points at this record, so this reads
                // the record's own +12 field.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                sub_0040DE70(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24));
                var b_002729B8 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
                if (!b_002729B8)
                {
                    ctx->SetU64(31, 2566392UL);
                    sub_004525B8(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
                }
            }
            // The stack top is read again from owner+8 before each store rather than kept in a
            // register; fields +8 through +40 of that record are zeroed.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));
            // The return address is restored early because no calls follow.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetU32(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 20, ctx->GetU32(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24, ctx->GetU32(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 28, ctx->GetU32(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 32, ctx->GetU32(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 36, ctx->GetU32(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 40, ctx->GetU32(0));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
