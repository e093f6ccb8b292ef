/*
 * Four routines that work on emulated memory through CpuContext registers and the ram buffer. Each
 * begins with a RuntimeDispatcher.CheckEntry test that can end it early, and ends with
 * RuntimeDispatcher.OnReturn on the restored register 31. Register 29 is the stack pointer,
 * registers 4 to 8 carry arguments and register 2 carries the result; register 0 reads as zero, so
 * adding it is a plain copy. sub_00358F00 drives the rest: it repeatedly calls sub_00358E68 to
 * step from one structure to the next, runs sub_00358C18 or sub_00358B40 on each, may snapshot 752
 * bytes of one into its frame, and finally walks structures again, calling sub_00358DE8 for
 * nonzero byte slots. sub_00358DE8 and sub_00358E68 both read a word at the address that
 * sub_00358D60 returns.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes an index in register 4 and pointers in registers 5 and 6. It calls sub_00358D60
        /// twice, first with (index, register 5) and then with (index, register 6). It then passes
        /// both results and a size chosen from the index to sub_00463750, and leaves that call's
        /// register 2 as its own result.
        /// </summary>
        public static unsafe void sub_00358DE8(CpuContext* ctx, byte* ram)
        {
            // CheckEntry receives the method name's hex value as a number; when it returns true
            // the body is skipped, so no frame is pushed and nothing below runs.
            if (RuntimeDispatcher.CheckEntry(3509736u, ctx, ram))
            {
                return;
            }
            // A 64-byte frame holds registers 16, 17, 18 and 31 at offsets 0, 16, 32 and 48, and
            // they are restored from the same slots before returning.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
            // The index and third argument are kept in saved registers because registers 4 to 6
            // are rewritten as call arguments below.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
            // Register 31 gets a resume point before each call, and the callee hands it to
            // OnReturn, so every call must be preceded by this assignment.
            ctx->SetU64(31, 3509772ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00358D60(ctx, ram);
            // The first lookup is parked in register 18 so it can become the second argument of
            // sub_00463750.
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            // The second lookup uses the same index with the third argument as register 5, again
            // with register 6 zero.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 3509792ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00358D60(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // Size selection uses signed compares on the index: below 31 gives 16, 31 to 63 gives
            // 4, and above 63 keeps 8. For example, index 10 gives 16, 40 fails both tests and
            // takes 4, and 70 gives 8.
            ctx->SetU64(2, ((ctx->GetS64(17) < 31L) ? 1u : 0u));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(6, 16);
            }
            else
            {
                ctx->SetS32(2, 63);
                ctx->SetS32(6, 8);
                ctx->SetU64(2, ((ctx->GetS64(2) < ctx->GetS64(17)) ? 1u : 0u));
                ctx->SetS32(3, 4);
                if (ctx->GetU64(2) == 0ul)
                {
                    ctx->SetU64(6, ctx->GetU64(3));
                }
            }
            // sub_00463750 gets the second lookup in register 4, the first in register 5 and the
            // chosen size in register 6.
            ctx->SetU64(31, 3509836ul);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00463750(ctx, ram);
            // Saved registers are reloaded before the frame is freed; register 2 is not touched,
            // so the caller sees what sub_00463750 left there.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Looks up a structure with sub_0035A9E8 from registers 4 and 6. If one is found, it sets
        /// the structure's first word either from a sub_00358D60 lookup or from the first word of
        /// the register-5 structure, then adds the structure's word at offset 8. It returns that
        /// structure in register 2, or zero when the lookup fails.
        /// </summary>
        public static unsafe void sub_00358E68(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3509864u, ctx, ram))
            {
                return;
            }
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(17));
            // The second argument is held in register 17 across sub_0035A9E8, which receives the
            // third argument in register 5 while register 4 passes through unchanged.
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
            ctx->SetU64(31, 3509892ul);
            ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
            sub_0035A9E8(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // A zero result skips every write and returns zero through register 2.
            if (!(ctx->GetU64(16) == ctx->GetU64(0)))
            {
                // The found structure's halfword at offset 664 is zero-extended and used as an
                // index into the byte table at offset 668 of the register-5 structure.
                ctx->SetZ32(4, Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 664u));
            }
            else
            {
                // The flag is always true; the assignment just before the jump is what makes
                // register 2 zero.
                bool branchTaken = true;
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (branchTaken)
                {
                    goto L1;
                }
            }
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(4));
            // A nonzero signed byte at register 17 + index + 668 selects the lookup path, and zero
            // copies the register-5 structure's first word instead.
            ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 668u));
            bool zf = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            if (!zf)
            {
                ctx->SetU64(31, 3509936ul);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                // sub_00358D60 gets the index, the register-5 structure and zero; the shift pair
                // sign-extends the low 32 bits of the 64-bit read at its returned address, and
                // that value becomes the first word.
                sub_00358D60(ctx, ram);
                ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(2)));
                ctx->SetU64(3, ctx->GetU64(3) << 32);
                ctx->SetS64(3, ctx->GetS64(3) >> 32);
                bool branchTaken = true;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
                if (branchTaken)
                {
                    goto L0;
                }
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        // Both paths join here, and the first word is increased by the word at offset 8. For
        // example, 0x1000 plus 0x20 leaves 0x1020. Register 2 is set to the structure so that it
        // becomes the return value.
        L0:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        // This is the common exit for found and not-found cases; it restores three registers and
        // frees 48 bytes.
        L1:
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Apart from the CheckEntry test, its body returns at once and changes no register.
        /// </summary>
        public static unsafe void sub_00358EF8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3510008u, ctx, ram))
            {
                return;
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Walks structures with sub_00358E68, starting from the word that register 7 points to,
        /// and handles each with sub_00358C18 or sub_00358B40. It then optionally restores a saved
        /// snapshot, copies the 752-byte register-6 area into a structure and walks again, calling
        /// sub_00358DE8. It returns register 21 and writes the final structure pointer through
        /// register 7.
        /// </summary>
        public static unsafe void sub_00358F00(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3510016u, ctx, ram))
            {
                return;
            }
            // The 1696-byte frame is laid out as follows: sp+752 to sp+1503 holds a 752-byte copy
            // of a structure, sp+1504 to sp+1528 holds locals, and sp+1536 upward holds the ten
            // saved registers, with 31 at sp+1680.
            ctx->SetS32(29, ctx->GetS32(29) + -1696);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1664u, ctx->GetU64(30));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1632u, ctx->GetU64(22));
            ctx->SetU64(30, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1616u, ctx->GetU64(21));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1600u, ctx->GetU64(20));
            ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1584u, ctx->GetU64(19));
            // Register 20 starts as the stack pointer and is then replaced by the previous
            // structure after each step; it is the third argument to sub_00358E68.
            ctx->SetU64(20, ctx->GetU64(29) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1536u, ctx->GetU64(16));
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1680u, ctx->GetU64(31));
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1648u, ctx->GetU64(23));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1568u, ctx->GetU64(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1552u, ctx->GetU64(17));
            // sp+1508 keeps the register-7 pointer for the final write-back, and sp+1512 keeps the
            // register-5 value used as a stopping value; sp+1504, sp+1524 and sp+1528 are cleared
            // below.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1508u, ctx->GetU32(7));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
            ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1512u, ctx->GetU32(16));
            // Register 22 is 1 when the word at offset 12 of the register-4 structure is nonzero;
            // it selects the first-pass branch at L1, which clears it.
            ctx->SetU64(22, ((ctx->GetU64(0) < ctx->GetU64(2)) ? 1u : 0u));
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1524u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1528u, ctx->GetU32(0));
            // The flag is always taken, so the walk begins at L5 with register 16 set to the
            // register-5 value, register 17 set to the loaded word and register 20 set to the
            // stack pointer.
            bool branchTaken0 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1504u, ctx->GetU32(0));
            if (branchTaken0)
            {
                goto L5;
            }
        // Register 3 becomes 1 only when the word reached through the pointer at offset 4 matches
        // the constant built below; a zero pointer gives 0 without a read.
        L0:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            }
            else
            {
                bool branchTaken = true;
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                if (branchTaken)
                {
                    goto L1;
                }
            }
            // -65536 OR 65534 sets every low-32 bit except bit 0, so the XOR is zero only on a
            // match, and the unsigned test below 1 turns that into 1 or 0.
            ctx->SetS32(2, -65536);
            ctx->SetU64(2, ctx->GetU64(2) | 65534ul);
            ctx->SetU64(3, ctx->GetU64(3) ^ ctx->GetU64(2));
            ctx->SetU64(3, ((ctx->GetU64(3) < 1ul) ? 1u : 0u));
        // Worker choice works like this: on the first pass, with register 22 set, sub_00358C18
        // runs with the offset-12 word, register 7 set to 1 and &sp+1504, and offset 12 is then
        // zeroed. Otherwise a flagged structure uses sub_00358C18 with register 16 and register 7
        // set to 0, and an unflagged one uses sub_00358B40. All three get register 23 in register
        // 6.
        L1:
            bool zf = ctx->GetU64(22) == ctx->GetU64(0);
            ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
            if (!zf)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                ctx->SetS32(7, 1);
                ctx->SetS32(8, ctx->GetS32(29) + 1504);
                ctx->SetU64(31, 3510188ul);
                ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00358C18(ctx, ram);
                ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                bool branchTaken = true;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12u, ctx->GetU32(0));
                if (branchTaken)
                {
                    goto L2;
                }
            }
            bool zf2 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (!zf2)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 3510228ul);
                ctx->SetS32(8, ctx->GetS32(29) + 1504);
                sub_00358C18(ctx, ram);
                bool branchTaken2 = true;
                ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                if (branchTaken2)
                {
                    goto L2;
                }
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetU64(31, 3510248ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00358B40(ctx, ram);
            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        // A zero result in register 21 continues the walk at L3. A nonzero result with sp+1504
        // zero clears sp+1524 and leaves at L6. A nonzero result with sp+1504 set takes a
        // snapshot, unless sp+1528 shows that one was already taken.
        L2:
            bool zf3 = ctx->GetU64(21) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1504u));
            if (!zf3)
            {
                bool zf4 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1528u));
                if (!zf4)
                {
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetZ32(4, Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 666u));
                        goto L4;
                    }
                    // Copies 736 bytes in 32-byte blocks until the source reaches structure+736;
                    // the 16-byte copy below brings the total to 752, ending exactly at sp+1504.
                    ctx->SetS32(3, ctx->GetS32(29) + 752);
                    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(17) + 736);
                    do
                    {
                        ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, ctx->GetU32(2)));
                        ctx->SetU64(6, Ps2Memory.Read64(ctx, ram, ctx->GetU32(2) + 8u));
                        ctx->SetU64(7, Ps2Memory.Read64(ctx, ram, ctx->GetU32(2) + 16u));
                        ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ctx->GetU32(2) + 24u));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(3), ctx->GetU64(5));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU64(6));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(3) + 16u, ctx->GetU64(7));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(3) + 24u, ctx->GetU64(8));
                        ctx->SetS32(2, ctx->GetS32(2) + 32);
                        ctx->SetS32(3, ctx->GetS32(3) + 32);
                    } while (!(ctx->GetU64(2) == ctx->GetU64(4)));
                    // Register 16 and the result are remembered so that L6 can reload them, and
                    // both snapshot markers are set to 1.
                    ctx->SetS32(4, 1);
                    ctx->SetS32(5, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1520u, ctx->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1516u, ctx->GetU32(21));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1528u, ctx->GetU32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1524u, ctx->GetU32(5));
                    ctx->SetU64(6, Ps2Memory.Read64(ctx, ram, ctx->GetU32(2)));
                    ctx->SetU64(7, Ps2Memory.Read64(ctx, ram, ctx->GetU32(2) + 8u));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(3), ctx->GetU64(6));
                    bool branchTaken3 = true;
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU64(7));
                    if (branchTaken3)
                    {
                        goto L3;
                    }
                }
                bool branchTaken2 = true;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1524u, ctx->GetU32(0));
                if (branchTaken2)
                {
                    goto L6;
                }
            }
        // The next register-16 value comes from sub_00358D60, called with the halfword at offset
        // 666, the current structure and the previous one; the low word at the returned address
        // minus one is used, so a word of 5 gives 4.
        L3:
            ctx->SetZ32(4, Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 666u));
        L4:
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 3510408ul);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00358D60(ctx, ram);
            ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(2)));
            ctx->SetU64(3, ctx->GetU64(3) << 32);
            ctx->SetS64(3, ctx->GetS64(3) >> 32);
            ctx->SetS32(16, ctx->GetS32(3) + -1);
        // The previous structure moves to register 18 before the call and to register 20 after it;
        // a nonzero result from sub_00358E68 repeats at L0, and zero ends the walk.
        L5:
            ctx->SetU64(18, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3510444ul);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00358E68(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            bool zf5 = !(ctx->GetU64(17) == ctx->GetU64(0));
            ctx->SetU64(20, ctx->GetU64(18) + ctx->GetU64(0));
            if (zf5)
            {
                goto L0;
            }
        // When a snapshot exists, registers 17, 21 and 16 are reloaded, so the later steps work on
        // the copy at sp+752.
        L6:
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1528u));
            bool zf6 = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1524u));
            if (!zf6)
            {
                ctx->SetS32(17, ctx->GetS32(29) + 752);
                ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1516u));
                bool zf7 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1520u));
                if (!zf7)
                {
                    ctx->SetU64(31, 3510492ul);
                    sub_00358EF8(ctx, ram);
                }
            }
            // The result goes into the first word of the register-4 structure; when it is zero,
            // sub_00358698 is called first and register 21 is stored after that call.
            if (!(ctx->GetU64(21) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(21));
            }
            else
            {
                ctx->SetU64(31, 3510508ul);
                sub_00358698(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(21));
            }
            // If register 16 already equals the saved register-5 value, the register-6 area
            // becomes the final pointer and the rest is skipped.
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1512u));
            bool zf8 = !(ctx->GetU64(16) == ctx->GetU64(7));
            ctx->SetU64(22, ctx->GetU64(16) + ctx->GetU64(0));
            if (!zf8)
            {
                bool branchTaken = true;
                ctx->SetU64(17, ctx->GetU64(30) + ctx->GetU64(0));
                if (branchTaken)
                {
                    goto L7;
                }
            }
            // Otherwise the 752-byte register-6 area is copied over the current structure, 32
            // bytes per loop and 16 bytes after it, and the walk restarts from the saved
            // register-5 value.
            ctx->SetU64(3, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1512u));
            ctx->SetU64(2, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(30) + 736);
            do
            {
                ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ctx->GetU32(2)));
                ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->SetU64(6, Ps2Memory.Read64(ctx, ram, ctx->GetU32(2) + 16u));
                ctx->SetU64(7, Ps2Memory.Read64(ctx, ram, ctx->GetU32(2) + 24u));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(3), ctx->GetU64(8));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU64(5));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(3) + 16u, ctx->GetU64(6));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(3) + 24u, ctx->GetU64(7));
                ctx->SetS32(2, ctx->GetS32(2) + 32);
                ctx->SetS32(3, ctx->GetS32(3) + 32);
            } while (!(ctx->GetU64(2) == ctx->GetU64(4)));
            ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ctx->GetU32(2)));
            ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(2) + 8u));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(3), ctx->GetU64(8));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU64(4));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1512u));
            // Register 22 still holds register 16 from L6, while register 7 is reloaded from
            // sp+1512.
            if (ctx->GetU64(7) == ctx->GetU64(22))
            {
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 666u));
            }
            else
            {
                // In this second walk, each step calls sub_00358E68, then scans byte slots 0 to 78
                // at offset 668 of the new structure. It skips the slot equal to the halfword at
                // offset 666 and calls sub_00358DE8 with the slot number, the structure and the
                // register-6 area for each nonzero slot.
                ctx->SetU64(18, ctx->GetU64(17) + ctx->GetU64(0));
                bool zf9;
                do
                {
                    ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 3510648ul);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_00358E68(ctx, ram);
                    ctx->SetU64(20, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetZ32(4, Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 666u));
                    ctx->SetS32(19, ctx->GetS32(17) + 668);
                    bool zf10;
                    do
                    {
                        bool zf11 = ctx->GetU64(16) == ctx->GetU64(4);
                        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(16));
                        if (!zf11)
                        {
                            ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                            bool zf12 = ctx->GetU64(3) == ctx->GetU64(0);
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            if (!zf12)
                            {
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 3510704ul);
                                ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
                                sub_00358DE8(ctx, ram);
                                // The halfword is reloaded because register 4 was overwritten with
                                // the slot number for the call.
                                ctx->SetZ32(4, Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 666u));
                            }
                        }
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                        // The signed test stops after slot 78, so 79 slots are visited per
                        // structure.
                        ctx->SetU64(2, ((ctx->GetS64(16) < 79L) ? 1u : 0u));
                        zf10 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    } while (zf10);
                    // The next register-16 value is computed as at L3, and the walk ends when it
                    // equals register 22.
                    ctx->SetU64(31, 3510732ul);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00358D60(ctx, ram);
                    ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(2)));
                    ctx->SetU64(3, ctx->GetU64(3) << 32);
                    ctx->SetS64(3, ctx->GetS64(3) >> 32);
                    ctx->SetS32(16, ctx->GetS32(3) + -1);
                    zf9 = !(ctx->GetU64(16) == ctx->GetU64(22));
                    ctx->SetU64(18, ctx->GetU64(17) + ctx->GetU64(0));
                } while (zf9);
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 666u));
            }
            // Loads the slot byte selected by the halfword into register 3 and puts 2 in register
            // 4; register 2 is replaced at L7.
            ctx->SetS32(4, 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 668u));
        // On exit, register 21 becomes the return value, and the final structure pointer is
        // written through the saved register-7 pointer before the registers are restored and 1696
        // bytes are freed.
        L7:
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1508u));
            ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 1680u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(17));
            ctx->SetU64(30, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 1664u));
            ctx->SetU64(23, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 1648u));
            ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 1632u));
            ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 1616u));
            ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 1600u));
            ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 1584u));
            ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 1568u));
            ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 1552u));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 1536u));
            ctx->SetS32(29, ctx->GetS32(29) + 1696);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
