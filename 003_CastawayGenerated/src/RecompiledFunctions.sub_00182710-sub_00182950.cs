/*
 * Three routines run against a register file in ctx and a flat memory image in ram, following MIPS
 * register roles: 29 is the stack pointer, 31 the return address, 4 to 8 carry arguments, 2
 * carries results, and 16 to 22 are saved in each frame and restored before leaving. Register 0
 * always reads as zero, so "x + reg0" is a plain copy and "reg0 + reg0" clears a register. Each
 * routine first asks RuntimeDispatcher.CheckEntry whether to run at all, and hands register 31 to
 * RuntimeDispatcher.OnReturn at the end. The first routine looks up an object and branches on a
 * kind value, the second rewrites bit 3 in a run of 16-byte entries, and the third walks an entry
 * array, sending each entry either to sub_00196AA8 or to a function pointer taken from the object.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes an object in register 4 (kept in 18) and a second record in register 5 (kept in
        /// 19), resolves a handle through sub_004124A0 and sub_00195948, then picks one of several
        /// paths from the word at record+4.
        /// </summary>
        public static unsafe void sub_00182710(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the routine leaves before building its frame, so no
            // register or memory is touched here.
            if (RuntimeDispatcher.CheckEntry(0x00182710u, ctx, ram)) return;
            // Opens a 96-byte frame: saved registers 16 to 19 go at offsets 80, 64, 48 and 32, the
            // return address at 16, and offset 0 is a one-word local slot.
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
            ctx->SetS32(4, 5767168);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetS32(4, ctx->GetS32(4) + 8320);
            // Register 31 is loaded before every call so that the callee's OnReturn receives this
            // value.
            ctx->SetU64(31, 1582912ul);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
            sub_004124A0(ctx, ram);
            // The lookup result moves to register 5 and register 4 is cleared, so register 4 stays
            // zero when the lookup found nothing and the second lookup is skipped.
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            bool b_1 = ctx->GetU64(5) == ctx->GetU64(0);
            // The local slot is zeroed before the branch.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            if (!b_1)
            {
                // The local slot is preloaded with the word at object+936, and register 6 points
                // at it, so sub_00195948 receives its address; the slot is read back later on the
                // kind-18 path.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 936u));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 1582948ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                sub_00195948(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            }
            // Kind value from record+4 chooses the path: 10, 16 and 17 go to L1; 18 goes to the
            // handle path below; any other value exits. Example: 17 gives "<18" true and "<16"
            // false, so L1; 12 gives both true and is not 10, so it exits through L4.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
            ctx->SetU64(2, ctx->GetS64(3) < 18L ? 1ul : 0ul);
            bool b_2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetS64(3) < 16L ? 1ul : 0ul);
            if (!b_2)
            {
                bool b_3 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 10);
                if (b_3) goto L1;
                bool b_4 = ctx->GetU64(3) == ctx->GetU64(2);
                // Saved register 16 is reloaded before each jump, because every jump target
                // expects it already restored; paths that then reuse register 16 reload it again
                // before exiting.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
                if (b_4) goto L1;
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                goto L4;
            }
            ctx->SetS32(2, 18);
            bool b_5 = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            if (b_5) goto L3;
            // Kind 18 with a zero handle in register 4 exits at once.
            bool b_6 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(16, ctx->GetS32(18) + 936);
            if (b_6) goto L2;
            // Reads back the local slot that sub_00195948 had access to; register 16 now points at
            // object+936.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            bool b_7 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            // sub_00115A88 runs with 3 only when the word at (object+936)+8 is nonzero and the
            // word that the slot points to is nonzero; both other cases fall through to the same
            // sub_003DCE68 call.
            if (!b_7)
            {
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    goto L0;
                }
                ctx->SetU64(31, 1583044ul);
                ctx->SetS32(5, 3);
                sub_00115A88(ctx, ram);
            }
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            L0:;
            ctx->SetU64(31, 1583056ul);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // Called with register 4 = object+936 and register 5 = the slot's value.
            sub_003DCE68(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            goto L3;
            L1:;
            // L1 continues only when both lookups left register 4 at zero; a nonzero handle exits
            // through L3.
            bool b_8 = !(ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            if (b_8) goto L3;
            ctx->SetS32(4, 20);
            ctx->SetU64(31, 1583084ul);
            // Register 16 becomes object+640; it is passed as the second argument to sub_00115BC8
            // below.
            ctx->SetS32(16, ctx->GetS32(18) + 640);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 1583092ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // The result of sub_003C03B0(20) is passed straight into sub_00123768, whose result is
            // kept in register 17 for the rest of this path.
            sub_00123768(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 1583108ul);
            ctx->SetS32(5, 1);
            sub_00412B08(ctx, ram);
            // Floating-point register 12 receives the bit pattern of zero, which is 0.0f, as an
            // extra argument.
            ctx->SetFpuBits(12, ctx->GetU32(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 1583128ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // Arguments: register 4 = the object made above, register 5 = object+640, register 6 =
            // result of sub_00412B08(word at record+8, 1).
            sub_00115BC8(ctx, ram);
            bool b_9 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(18) + 936);
            // A nonzero result hands the new object to sub_003DCF30 together with object+936.
            if (!b_9)
            {
                ctx->SetU64(31, 1583144ul);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003DCF30(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
                goto L3;
            }
            // On a zero result the new object, if any, goes to sub_00115A88 with 3; a null one is
            // skipped.
            bool b_10 = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (!b_10)
            {
                ctx->SetU64(31, 1583168ul);
                ctx->SetS32(5, 3);
                sub_00115A88(ctx, ram);
            }
            L2:;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            // The labels L2, L3 and L4 differ only in how many saved registers their callers have
            // already reloaded.
            L3:;
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            L4:;
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Uses the object in register 4 (kept in 16) and, when a chain from object+748 leads to a
        /// nonzero pointer, updates bit 3 of the second halfword in each 16-byte entry of an array
        /// at object+64, with the count at object+68.
        /// </summary>
        public static unsafe void sub_00182860(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00182860u, ctx, ram)) return;
            // 48-byte frame: registers 16 and 17 are saved at offsets 32 and 16, and the return
            // address at 0.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
            // Follows object+748, then +24, with a null check on the first link; a null at either
            // step leaves register 2 zero and skips all the work.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 748u));
            if (ctx->GetU64(2) == ctx->GetU64(0))
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            else
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
            bool b_1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4849664);
            if (!b_1)
            {
                ctx->SetS32(17, ctx->GetS32(16) + 704);
                // The uint addition wraps modulo 2^32, so the address read is the pointer minus
                // 584; for example, a pointer of 0x1000 reads from 0xDB8.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966712u));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 1583264ul);
                ctx->SetS32(5, ctx->GetS32(16) + 576);
                // Called with register 4 = object+704, register 5 = object+576, and register 6 =
                // the word just read.
                sub_003EED48(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68u));
                // Bit 3 of the word at (object+704)+4 chooses between the copy loop and the clear
                // loop below.
                ctx->SetS32(2, ctx->GetS32(2) >> 3);
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                bool b_2 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
                if (!b_2)
                {
                    bool b_3 = ctx->GetU64(5) == ctx->GetU64(0);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                    // Both loops test the count before their first pass, so a count of zero writes
                    // nothing.
                    if (b_3) goto L0;
                    // Register 9 is -9, which masks off bit 3; register 8 is -1, the "no index"
                    // marker that the entry's first halfword is compared with.
                    ctx->SetS32(9, -9);
                    ctx->SetS32(8, -1);
                    do
                    {
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 2u));
                        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)));
                        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(9));
                        // The shift left and back right by 16 sign-extends the masked halfword so
                        // it matches the 16-bit store below.
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                        bool b_4 = ctx->GetU64(3) == ctx->GetU64(8);
                        ctx->SetS32(6, ctx->GetS32(2) >> 16);
                        if (!b_4)
                        {
                            // A valid index selects a 64-byte record in the table read from
                            // (object+704)+12; for example, index 2 reads the halfword at
                            // table+128+60.
                            ctx->SetS32(3, (int)ctx->GetU32(3) << 6);
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(7));
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 60u));
                            ctx->SetU64(2, ctx->GetU64(2) & 8ul);
                            // Copies only bit 3 from that record into the cleared flags; entries
                            // with index -1 keep bit 3 cleared.
                            ctx->SetU64(2, ctx->GetU64(6) | ctx->GetU64(2));
                            ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                            ctx->SetS32(6, ctx->GetS32(2) >> 16);
                        }
                        // Each pass advances the entry pointer by 16 and stops when the count
                        // reaches zero.
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 2u, (ushort)ctx->GetU32(6));
                        ctx->SetS32(5, ctx->GetS32(5) + -1);
                        bool b_5 = !(ctx->GetU64(5) == ctx->GetU64(0));
                        ctx->SetS32(4, ctx->GetS32(4) + 16);
                        if (!b_5) break;
                    }
                    while (true);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
                    goto L1;
                }
                // When bit 3 was clear, every entry simply has bit 3 of its second halfword
                // cleared.
                bool b_6 = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
                if (b_6) goto L1;
                ctx->SetS32(3, -9);
                do
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 2u));
                    ctx->SetS32(5, ctx->GetS32(5) + -1);
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 2u, (ushort)ctx->GetU32(2));
                    bool b_7 = !(ctx->GetU64(5) == ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(4) + 16);
                    if (!b_7) break;
                }
                while (true);
            }
            L0:;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            L1:;
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// For each 16-byte entry of an array described at register 8 (pointer at +36, signed count
        /// at +40), this fills the record at register 6 and calls sub_00196AA8, or calls a function
        /// pointer found through the object in register 4.
        /// </summary>
        public static unsafe void sub_00182950(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00182950u, ctx, ram)) return;
            // 128-byte frame saving registers 16 to 22 and the return address; register 18 is
            // zeroed as the entry index.
            ctx->SetS32(29, ctx->GetS32(29) + -128);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(22));
            ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
            ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
            ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 40u));
            // A count of zero or below skips the loop entirely.
            bool b_1 = ctx->GetS64(20) <= 0L;
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 36u));
            if (!b_1)
            {
                do
                {
                    // Register 5 becomes the word at +20 of the entry's target; if that is zero,
                    // it becomes the word at +20 of the object at target+24, or zero when that
                    // object is null.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                    bool b_2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    if (!b_2)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24u));
                        bool b_3 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!b_3)
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                    }
                    // Register 7 decides the path. A nonzero register 7 argument (kept in 21)
                    // forces it to 1; otherwise bit 16 of the entry's word at +8 forces it to 1,
                    // and the flag test below can also set it.
                    bool b_4 = !(ctx->GetU64(21) == ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!b_4)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                        ctx->SetS32(3, 65536);
                        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(7, 1);
                            goto L1;
                        }
                        // When bit 6 of the halfword at +12 is set, the byte at +15 is checked for
                        // a field equal to 1 in bits 0–1, 2–3 or 6–7. For example, 0x40 matches
                        // through bits 6–7, while 0x30 has only bits 4–5 set and does not match.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 48u));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 12u));
                        ctx->SetU64(2, ctx->GetU64(2) & 64ul);
                        bool b_5 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!b_5)
                        {
                            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 15u));
                            ctx->SetS32(4, 1);
                            ctx->SetU64(2, ctx->GetU64(3) & 3ul);
                            bool b_6 = ctx->GetU64(2) == ctx->GetU64(4);
                            ctx->SetU64(3, ctx->GetU64(3) & 255ul);
                            if (!b_6)
                            {
                                ctx->SetS32(2, (int)ctx->GetU32(3) >>> 2);
                                ctx->SetU64(2, ctx->GetU64(2) & 3ul);
                                bool b_8 = ctx->GetU64(2) == ctx->GetU64(4);
                                ctx->SetS32(2, (int)ctx->GetU32(3) >>> 6);
                                if (!b_8 && !(ctx->GetU64(2) == ctx->GetU64(4))) goto L0;
                            }
                            ctx->SetS32(6, 1);
                        }
                        L0:;
                        if (ctx->GetU64(6) == ctx->GetU64(0)) goto L1;
                    }
                    ctx->SetS32(7, 1);
                    L1:;
                    // A zero register 7 leads to the function pointer call; otherwise the output
                    // record is filled.
                    if (ctx->GetU64(7) == ctx->GetU64(0))
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20u));
                    else
                    {
                        // Record+8 gets the signed halfword at register 5 plus 2.
                        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(3));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                        // Keeps bits 9 to 14 of the word at +4; if none are set, record+4 is given
                        // 8192, which is bit 13, instead.
                        ctx->SetU64(2, ctx->GetU64(2) & 32256ul);
                        bool b_9 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
                        if (!b_9)
                        {
                            ctx->SetS32(2, 8192);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
                        }
                        // Record+48 holds the entry index before it is incremented; the same
                        // record is refilled for each entry.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48u, ctx->GetU32(18));
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 1583708ul);
                        // sub_00196AA8 receives the word at object+928 and the record.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 928u));
                        sub_00196AA8(ctx, ram);
                        ctx->SetS32(18, ctx->GetS32(18) + 1);
                        goto L2;
                    }
                    ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    // The first argument is the object plus a signed 16-bit adjustment read at
                    // +136 from the block that object+20 points to, and the call target is the
                    // word at +140 of that block; register 5 gets the register 5 argument (kept in
                    // 22) and register 6 the current entry.
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 136u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 140u));
                    uint t25 = ctx->GetU32(3);
                    ctx->SetU64(31, 1583740ul);
                    ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(t25, ctx, ram);
                    ctx->SetS32(18, ctx->GetS32(18) + 1);
                    L2:;
                    // Both paths add one to register 18, so it always equals the entry index, and
                    // the loop runs exactly count times, moving 16 bytes per entry.
                    ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(20) ? 1ul : 0ul);
                    bool b_10 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(16, ctx->GetS32(16) + 16);
                    if (!b_10) break;
                }
                while (true);
            }
            // Every saved register is restored from the slots written at entry before the stack
            // pointer is raised by 128.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
