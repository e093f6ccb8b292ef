/*
 * Emulates four routines of a MIPS-style CPU over a context of numbered registers and a flat RAM
 * buffer, with arguments in registers 4 to 8, results in register 2 and a stack frame under
 * register 29. sub_002606B8 and sub_002607D8 share one object through its fields at offsets 268 to
 * 288. The first fills those fields in after a chain of direct calls and table-driven indirect
 * calls. The second does work only when fields 276, 268 and 272 are all nonzero. sub_002608F0
 * raises the stack pointer by 80 and falls into sub_002608F8, which copies 16-bit units from a
 * temporary buffer into a buffer held by another object, bounded by a limit word, and ends them
 * with a zero unit.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes an object in register 4 and a second argument in register 5. It returns 0 on
        /// success and -47 when sub_00262A28 reports nonzero. It returns -50 when sub_0019E050 or
        /// sub_003BFC60 yields zero. Once sub_0019E050 has produced an object, that object is
        /// passed with register 19 to sub_0019E110 on both the success path and the later failure
        /// path.
        /// </summary>
        public static void sub_002606B8(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports that it handled this entry address, the body is skipped,
            // including the frame setup.
            if (RuntimeDispatcher.CheckEntry(0x002606B8u, ctx, ram)) return;
            // Reserves 80 bytes: the return address at offset 0, and 128-bit copies of registers
            // 19, 18, 17 and 16 at offsets 16, 32, 48 and 64, which the epilogue reads back in the
            // same layout.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
            // Adding register 0, which reads as zero under the MIPS convention, copies the object
            // pointer into callee-saved register 16 so it survives the calls below.
            ctx->SetU64(16,   (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Register 31 gets the address after each call before the call is made, as a
            // jump-and-link would, so the callee saves and returns through that value.
            ctx->SetU64(31,   (ulong)(0x002606DCul));
            ctx->SetU64(18,   (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
            sub_00262A28(ctx, ram);
            // The -47 store runs whichever way the test went, and only the zero-result path
            // overwrites it, so a nonzero result from sub_00262A28 ends the routine with -47.
            bool bc401 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (int)(-47));
            if (!bc401)
            {
                ctx->SetS32(2, (int)(5308416));
                ctx->SetU64(4,   (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(31,   (ulong)(0x002606F4ul));
                // 5308416 + -416 gives 5308000, kept in register 19 as the first argument of
                // sub_0019E050 and of the later sub_0019E110.
                ctx->SetS32(19, (int)(ctx->GetS32(2) + -416));
                sub_00262CD8(ctx, ram);
                ctx->SetU64(5,   (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(4,   (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                ctx->SetU64(31,   (ulong)(0x00260704ul));
                // Third argument 0 here, where sub_002607D8 passes 1 to the same routine.
                ctx->SetU64(6,   (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                sub_0019E050(ctx, ram);
                ctx->SetU64(17,   (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                // Field 272 is cleared and field 268 set to 1 before the null test, so both stores
                // happen even when the routine returns -50.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 272u, ctx->GetU32(0));
                ctx->SetS32(2, (int)(1));
                bool beq402 = ctx->GetU64(17) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 268u, ctx->GetU32(2));
                if (!beq402)
                {
                    ctx->SetU64(5,   (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                    ctx->SetU64(31,   (ulong)(0x00260724ul));
                    ctx->SetU64(4,   (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_00262D98(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 284u, ctx->GetU32(0));
                    // The object's first word points to a table: the signed 16-bit value at table
                    // offset 48 is added to the object pointer to form the first argument, and the
                    // word at offset 52 is the call target.
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                    ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48u)));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u)));
                    uint indirectTarget403 = ctx->GetU32(2);
                    ctx->SetU64(31,   (ulong)(0x0026073Cul));
                    ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(indirectTarget403, ctx, ram);
                    // -65536 OR 61440 is a mask with only the low 12 bits clear, so (result +
                    // 4096) & mask is the next multiple of 4096 strictly above the result: 0x1234
                    // gives 0x2000 and 0x2000 gives 0x3000.
                    ctx->SetS32(3, (int)(-65536));
                    ctx->SetS32(4, (int)(ctx->GetS32(2) + 4096));
                    ctx->SetU64(3, (ulong)(ctx->GetU64(3) | 61440ul));
                    // Field 288 keeps the raw indirect-call result and field 280 the rounded
                    // value, and sub_002607D8 later passes field 288 as an argument.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 288u, ctx->GetU32(2));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(4) & ctx->GetU64(3)));
                    ctx->SetU64(31,   (ulong)(0x00260758ul));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 280u, ctx->GetU32(4));
                    // Register 4 still holds the rounded value as the argument here, and the
                    // result plus the value reloaded from field 280 then go to sub_003BFC60 with
                    // 64, 0 and 0.
                    sub_003BD250(ctx, ram);
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 280u)));
                    ctx->SetU64(4,   (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(6, 64);
                    ctx->SetU64(7,   (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(31,   (ulong)(0x00260770ul));
                    ctx->SetU64(8,   (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_003BFC60(ctx, ram);
                    bool beq404 = ctx->GetU64(2) == ctx->GetU64(0);
                    // Field 276 is written even when the result is zero, and a zero there makes
                    // sub_002607D8 return -49.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 276u, ctx->GetU32(2));
                    if (!beq404)
                    {
                        // The same table lookup, with the adjustment at offset 16 and the target
                        // at offset 20, and with the sub_003BFC60 result and field 288 as second
                        // and third arguments.
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                        ctx->SetU64(5,   (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 288u)));
                        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
                        uint indirectTarget405 = ctx->GetU32(2);
                        ctx->SetU64(31,   (ulong)(0x00260794ul));
                        ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(indirectTarget405, ctx, ram);
                        ctx->SetU64(4,   (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                        ctx->SetU64(31,   (ulong)(0x002607A0ul));
                        ctx->SetU64(5,   (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                        sub_0019E110(ctx, ram);
                        ctx->SetU64(2,   (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    }
                    else
                    {
                        ctx->SetU64(4,   (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                        ctx->SetU64(31,   (ulong)(0x002607B4ul));
                        ctx->SetU64(5,   (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                        sub_0019E110(ctx, ram);
                        ctx->SetS32(2, (int)(-50));
                    }
                }
                else
                {
                    ctx->SetS32(2, (int)(-50));
                }
            }
            // Restores registers 16 to 19 and 31 from the frame, pops the 80 bytes and hands the
            // saved return address to the dispatcher.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Takes the object in register 4 and returns -49 when field 276 is zero, otherwise 0. The
        /// calls run only when fields 268 and 272 are also nonzero. sub_002606B8 leaves field 272
        /// at 0, so after it alone this routine returns 0 without calls. When a second object is
        /// found, it makes two table-driven indirect calls on it, passes it to sub_0019E110 and
        /// clears field 272.
        /// </summary>
        public static void sub_002607D8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002607D8u, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
            ctx->SetU64(17,   (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 276u)));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 268u)));
                bool beqz409 = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 2 is zeroed whether or not field 268 is zero, so a zero field 268
                // returns 0 rather than an error code.
                ctx->SetU64(2,   (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                if (!beqz409)
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 272u)));
                    bool beqz410 = ctx->GetU64(2) == ctx->GetU64(0);
                    // Register 2 is loaded regardless; when field 272 is zero, control drops to
                    // the final zeroing, so the result is still 0.
                    ctx->SetS32(2, (int)(5308416));
                    if (!beqz410)
                    {
                        ctx->SetU64(4,   (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                        // Register 18 holds 5308000 and register 19 holds 5308416, and the
                        // sub_0019E110 call below recomputes 5308000 from register 19.
                        ctx->SetS32(18, (int)(ctx->GetS32(2) + -416));
                        ctx->SetU64(31,   (ulong)(0x0026082Cul));
                        ctx->SetU64(19,   (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                        sub_00262CD8(ctx, ram);
                        ctx->SetU64(5,   (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetU64(4,   (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                        ctx->SetU64(31,   (ulong)(0x0026083Cul));
                        ctx->SetS32(6, 1);
                        sub_0019E050(ctx, ram);
                        ctx->SetU64(16,   (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                        if (!(ctx->GetU64(16) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                        }
                        else
                        {
                            // If the first lookup yields zero, sub_00262CD8 runs again and its
                            // result goes with register 18 to sub_0019E148. The sub_0019E050
                            // lookup is retried only when that returns nonzero, so otherwise
                            // register 16 stays zero and the calls below are skipped.
                            ctx->SetU64(31,   (ulong)(0x00260850ul));
                            ctx->SetU64(4,   (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                            sub_00262CD8(ctx, ram);
                            ctx->SetU64(5,   (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetU64(31,   (ulong)(0x0026085Cul));
                            ctx->SetU64(4,   (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                            sub_0019E148(ctx, ram);
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetU64(31,   (ulong)(0x0026086Cul));
                                ctx->SetU64(4,   (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                                sub_00262CD8(ctx, ram);
                                ctx->SetU64(4,   (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                                ctx->SetU64(5,   (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                                ctx->SetU64(31,   (ulong)(0x0026087Cul));
                                ctx->SetS32(6, 1);
                                sub_0019E050(ctx, ram);
                                ctx->SetU64(16,   (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                            }
                            bool beq411 = ctx->GetU64(16) == ctx->GetU64(0);
                            ctx->SetU64(2,   (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                            if (!beq411)
                            {
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                            }
                        }
                        // Register 3 holds the table pointer from either path. The first indirect
                        // call uses the adjustment at table offset 80 and the target at 84, with
                        // fields 276 and 288 as second and third arguments.
                        if (!(ctx->GetU64(16) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 288u)));
                            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 80u)));
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 84u)));
                            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 276u)));
                            uint indirectTarget412 = ctx->GetU32(2);
                            ctx->SetU64(31,   (ulong)(0x002608A4ul));
                            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(indirectTarget412, ctx, ram);
                            // The table pointer is reloaded because register 3 is not preserved
                            // across calls, and the second call uses offsets 56 and 60 with field
                            // 288 as its extra argument.
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 288u)));
                            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u)));
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u)));
                            uint indirectTarget413 = ctx->GetU32(2);
                            ctx->SetU64(31,   (ulong)(0x002608BCul));
                            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(indirectTarget413, ctx, ram);
                            ctx->SetS32(4, (int)(ctx->GetS32(19) + -416));
                            ctx->SetU64(31,   (ulong)(0x002608C8ul));
                            ctx->SetU64(5,   (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                            sub_0019E110(ctx, ram);
                            // Clearing field 272 makes later calls on the same object stop at the
                            // field 272 test and return 0.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 272u, ctx->GetU32(0));
                        }
                    }
                    ctx->SetU64(2,   (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                }
            }
            else
            {
                ctx->SetS32(2, (int)(-49));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Enters sub_002608F8 with the stack pointer 80 higher, so its frame sits at this
        /// routine's entry stack pointer and the stack pointer ends 80 above that. It sets no
        /// return address and leaves the dispatcher return to sub_002608F8.
        /// </summary>
        public static void sub_002608F0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002608F0u, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
            sub_002608F8(ctx, ram);
        }
        /// <summary>
        /// Takes a destination object in register 4 and a source in register 5. It sizes a
        /// temporary buffer from sub_0047CA6C's result and fills it through sub_003DFF48. It then
        /// copies units to the buffer at the object's first word, capped by the word at object
        /// offset 4, and passes the temporary buffer to sub_003C0540.
        /// </summary>
        public static void sub_002608F8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002608F8u, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
            ctx->SetU64(17,   (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
            ctx->SetU64(19,   (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31,   (ulong)(0x00260920ul));
            ctx->SetU64(4,   (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_0047CA6C(ctx, ram);
            // One more than the count, doubled to bytes for sub_003C0418: a count of 7 gives 8
            // units and a 16-byte request.
            ctx->SetS32(16, (int)(ctx->GetS32(2) + 1));
            ctx->SetU64(31,   (ulong)(0x0026092Cul));
            ctx->SetS32(4, (int)((int)ctx->GetU32(16) << 1));
            sub_003C0418(ctx, ram);
            ctx->SetU64(18,   (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(4,   (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(6,   (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31,   (ulong)(0x00260940ul));
            ctx->SetU64(5,   (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
            sub_003DFF48(ctx, ram);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
            bool beq414 = ctx->GetU64(18) == ctx->GetU64(0);
            // The destination's first unit is zeroed before the null test, so it is cleared even
            // when sub_003C0418 returned zero and nothing else is written.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)(ctx->GetU32(0)));
            if (!beq414)
            {
                ctx->SetU64(31,   (ulong)(0x00260954ul));
                ctx->SetU64(4,   (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                // sub_003DFC40 is applied to the filled buffer into register 16, and then to the
                // destination buffer, whose first unit was just zeroed, into register 7.
                sub_003DFC40(ctx, ram);
                ctx->SetU64(16,   (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(31,   (ulong)(0x00260960ul));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                sub_003DFC40(ctx, ram);
                ctx->SetU64(7,   (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u)));
                ctx->SetS32(2, (int)(ctx->GetS32(16) + ctx->GetS32(7)));
                // If register 16 + register 7 is not below the limit at offset 4, register 16
                // becomes limit - register 7 - 1, leaving one unit for the terminator. With limit
                // 16, register 7 = 10 and register 16 = 8, the sum 18 is not below 16, so 5 units
                // are copied.
                ctx->SetU64(2,   (ulong)((ctx->GetS64(2) < ctx->GetS64(3)) ? 1 : 0));
                bool bnez415 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (int)(ctx->GetS32(3) - ctx->GetS32(7)));
                if (!bnez415)
                {
                    ctx->SetS32(16, (int)(ctx->GetS32(2) + -1));
                }
                ctx->SetU64(4,   (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                // A count of zero or less, as when register 7 already reaches the limit, skips the
                // copy and leaves register 4 at 0.
                bool bgtz416 = ctx->GetS64(16) <= 0L;
                if (!bgtz416)
                {
                    ctx->SetU64(6,   (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                    ctx->SetS32(5, (int)((int)ctx->GetU32(7) << 1));
                    ctx->SetU64(4,   (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                    bool bne417;
                    // Copies one unit per pass from the temporary buffer to the base plus 2 *
                    // register 7 onward, rereading the base from the object each pass, until the
                    // countdown in register 4 reaches zero.
                    do
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + -1));
                        ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(6))));
                        ctx->SetS32(2, (int)(ctx->GetS32(5) + ctx->GetS32(2)));
                        ctx->SetS32(6, (int)(ctx->GetS32(6) + 2));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)(ctx->GetU32(3)));
                        bne417 = !(ctx->GetU64(4) == ctx->GetU64(0));
                        ctx->SetS32(5, (int)(ctx->GetS32(5) + 2));
                    } while (bne417);
                    ctx->SetU64(4,   (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                }
                // The terminator goes at the base plus 2 * (register 7 + count): register 7 = 10
                // with 5 copied units puts it at byte offset 30.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                ctx->SetS32(2, (int)(ctx->GetS32(7) + ctx->GetS32(4)));
                ctx->SetS32(2, (int)((int)ctx->GetU32(2) << 1));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                bool beq418 = ctx->GetU64(18) == ctx->GetU64(0);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)(ctx->GetU32(0)));
                // Always taken, since the outer test already excluded zero.
                if (!beq418)
                {
                    ctx->SetU64(31,   (ulong)(0x002609DCul));
                    ctx->SetU64(4,   (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                    sub_003C0540(ctx, ram);
                }
            }
            // Register 2 gets no fixed value, so the caller sees whatever the last call or the
            // terminator address left there.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
