/*
 * Routines that work on a numbered register file (ctx) and a flat memory image (ram). Every public
 * entry first passes its own address to RuntimeDispatcher.CheckEntry and exits at once if that
 * returns true. Otherwise it reads arguments from registers, returns results mostly in register 2,
 * and usually ends by handing register 31 to RuntimeDispatcher.OnReturn. Register 29 serves as the
 * stack pointer: a routine that calls others lowers it, saves register 31 and any 128-bit
 * registers it reuses, and restores them before returning. FillDescriptor writes a five-word block
 * for two entries, and sub_00438C68 loops forever without returning.
 */
using Castaway.Core;
using Castaway.Generated;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_00438A00(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00438A00, ctx, ram)) return;

            // Register 11 holds the block address; registers 6, 7 and 10 are passed through
            // unchanged as FillDescriptor's inputs.
            FillDescriptor(ctx, ram, 11);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static void sub_00438B00(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00438B00, ctx, ram)) return;

            // The block address is the word stored at the current stack pointer, not a register
            // argument.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            FillDescriptor(ctx, ram, 5);
            // When register 11 is nonzero, the block FillDescriptor just built is adjusted: flag
            // 64 is set and flag 32 cleared in word +8, and word +12 is replaced.
            if (ctx->GetU64(11) != ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                ctx->SetS32(3, -65536);
                ctx->SetS32(2, 0);
                // -65536 sign-extends to all ones above bit 15, so OR-ing 65503 yields a mask with
                // every bit set except the one worth 32. Example: word +8 of 178 becomes 178|64 =
                // 242, then 242 & mask = 210.
                ctx->SetU64(3, ctx->GetU64(3) | 65503UL);
                ctx->SetU64(4, ctx->GetU64(4) | 64UL);
                ctx->SetS32(2, ctx->GetS32(2) + 5608);
                ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(3));
                // 5608 >> 3 = 701, the same value FillDescriptor stores at +12 when register 6 is
                // zero and no table word is set. Word +16 keeps whatever FillDescriptor wrote.
                ctx->SetS32(2, ctx->GetS32(2) >> 3);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(4));
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Fills five words at baseReg+0, +4, +8, +12 and +16 from three inputs: register 7 picks
        /// the first three words, register 6 sets flag 32 in word +8, and register 10 (a table
        /// address, or zero) picks words +12 and +16. Registers 2 and 3 are overwritten, and
        /// register 4 is too when register 7 is nonzero.
        /// </summary>
        private static void FillDescriptor(CpuContext* ctx, byte* ram, int baseReg)
        {
            ctx->SetS32(2, 130);
            bool noMode = ctx->GetU64(7) == ctx->GetU64(0);
            // Word +8 gets 130 up front; it is overwritten with 146 only on the nonzero register 7
            // path.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(baseReg) + 8u, ctx->GetU32(2));
            if (!noMode)
            {
                ctx->SetS32(2, 4);
                ctx->SetS32(3, 109);
                ctx->SetS32(4, 146);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(baseReg), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(baseReg) + 4u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(baseReg) + 8u, ctx->GetU32(4));
            }
            else
            {
                ctx->SetS32(2, 2);
                ctx->SetS32(3, 101);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(baseReg), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(baseReg) + 4u, ctx->GetU32(3));
            }

            // In every path register 2 is 0 before the offset is added, because AnyWordSet clears
            // it on each pass. The four possible +12/+16 results are therefore fixed: 9808>>3 =
            // 1226 or 10664>>3 = 1333 with register 6 set, and 9232>>3 = 1154 or 5608>>3 = 701
            // without, paired with 9 when a table word is set and 5 otherwise.
            if (ctx->GetU64(6) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(baseReg) + 8u));
                // Example: with register 7 nonzero, 146|32 = 178 is written back; with register 7
                // zero, 130|32 = 162.
                ctx->SetU64(2, ctx->GetU64(2) | 32UL);
                bool noTable = ctx->GetU64(10) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(baseReg) + 8u, ctx->GetU32(2));
                bool anySet = false;
                if (!noTable)
                {
                    anySet = AnyWordSet(ctx, ram);
                }
                else
                {
                    ctx->SetS32(2, 0);
                }
                if (anySet)
                {
                    ctx->SetS32(3, 9);
                    ctx->SetS32(2, ctx->GetS32(2) + 9808);
                }
                else
                {
                    ctx->SetS32(3, 5);
                    ctx->SetS32(2, ctx->GetS32(2) + 10664);
                }
            }
            else
            {
                bool noTable = ctx->GetU64(10) == ctx->GetU64(0);
                ctx->SetS32(2, 0);
                // A zero register 10 short-circuits the scan, so no memory at address zero is
                // read.
                bool anySet = !noTable && AnyWordSet(ctx, ram);
                if (anySet)
                {
                    ctx->SetS32(3, 9);
                    ctx->SetS32(2, ctx->GetS32(2) + 9232);
                }
                else
                {
                    ctx->SetS32(3, 5);
                    ctx->SetS32(2, ctx->GetS32(2) + 5608);
                }
            }

            Ps2Memory.Write32(ctx, ram, ctx->GetU32(baseReg) + 16u, ctx->GetU32(3));
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(baseReg) + 12u, ctx->GetU32(2));
        }

        /// <summary>
        /// Scans the four consecutive words at the address in register 10 (offsets 0, 4, 8, 12) and
        /// returns true at the first nonzero one. Register 2 is left at 0 whether or not a word is
        /// found.
        /// </summary>
        private static bool AnyWordSet(CpuContext* ctx, byte* ram)
        {
            for (uint offset = 0; offset < 16u; offset += 4u)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + offset));
                bool set = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, 0);
                if (set) return true;
            }
            return false;
        }

        public static void sub_00438C38(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00438C38, ctx, ram)) return;

            // Returns 3 when the low four bits of register 5 equal 3, otherwise 6. Example: 0x23 &
            // 15 = 3, and 3 ^ 3 = 0, giving 3; 0x25 gives 5 ^ 3 = 6, which is nonzero, giving 6.
            // Registers 3 and 5 are overwritten.
            ctx->SetU64(5, ctx->GetU64(5) & 15UL);
            ctx->SetS32(3, 3);
            ctx->SetU64(5, ctx->GetU64(5) ^ 3UL);
            ctx->SetS32(2, 6);
            if (ctx->GetU64(5) == 0UL)
            {
                ctx->SetU64(2, ctx->GetU64(3));
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static void sub_00438C50(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00438C50, ctx, ram)) return;

            // Register 0 is used as zero, so this returns 0 in register 2.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static void sub_00438C68(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00438C68, ctx, ram)) return;

            // Allocates 112 bytes and saves 128-bit registers 16 to 21 plus register 31. Nothing
            // restores them, because the loop below never exits.
            ctx->SetS32(29, ctx->GetS32(29) + -112);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
            ctx->SetS32(20, 5832704);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Register 31 is loaded with a return target before every call, since each callee
            // passes it to OnReturn when it finishes.
            ctx->SetU64(31, 4426900ul);
            ctx->SetS32(21, 1);
            sub_00469298(ctx, ram);
            ctx->SetU64(31, 4426908ul);
            sub_0046AE78(ctx, ram);
            ctx->SetS32(2, 5832704);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            // Registers 19 and 20 both hold 5832704, so register 17 (computed below) always equals
            // register 18. Both sub_003E1ED0 call sites receive the same address, 5832704 + 27984
            // + 60.
            ctx->SetS32(18, ctx->GetS32(2) + 27984);
            while (true)
            {
                ctx->SetU64(31, 4426928ul);
                sub_0046AE98(ctx, ram);
                // Register 21 was set to 1, so the inner block runs only when sub_0046AE98 returns
                // exactly 1.
                if (ctx->GetU64(2) == ctx->GetU64(21))
                {
                    ctx->SetU64(31, 4426944ul);
                    ctx->SetS32(4, ctx->GetS32(20) + 28304);
                    sub_00438D58(ctx, ram);
                    bool none = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(17, ctx->GetS32(19) + 27984);
                    if (!none)
                    {
                        ctx->SetS32(16, 14);
                        do
                        {
                            ctx->SetS32(5, -65536);
                            ctx->SetS32(4, ctx->GetS32(17) + 60);
                            ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
                            ctx->SetU64(31, 4426980ul);
                            // The count is decremented before the call and tested after it.
                            // Starting from 14, the tested values run 13 down to -1, so the body
                            // runs 15 times, provided the callee leaves register 16 intact.
                            ctx->SetS32(16, ctx->GetS32(16) + -1);
                            sub_003E1ED0(ctx, ram);
                        } while (ctx->GetS64(16) >= 0L);
                    }
                    ctx->SetU64(31, 4426996ul);
                    sub_0046AE78(ctx, ram);
                }
                ctx->SetS32(5, -65536);
                ctx->SetS32(4, ctx->GetS32(18) + 60);
                ctx->SetU64(31, 4427012ul);
                ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
                sub_003E1ED0(ctx, ram);
            }
        }

        public static void sub_00438D10(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00438D10, ctx, ram)) return;

            // Raises the stack pointer by 64 and then runs sub_00438D18, so that routine builds
            // its 32-byte frame 64 bytes higher.
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            sub_00438D18(ctx, ram);
        }

        public static void sub_00438D18(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00438D18, ctx, ram)) return;

            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
            ctx->SetS32(16, 4849664);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 4427056ul);
            // The word at 4849664 + 16692 is the argument to both calls. It is read again after
            // the first call because register 4 may have changed during it.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16692u));
            sub_004823B0(ctx, ram);
            ctx->SetS32(3, -1);
            // A result of -1 from sub_004823B0 skips the second call, and -1 is returned as is.
            // Otherwise register 2 holds sub_00482370's result.
            if (ctx->GetU64(2) == ctx->GetU64(3))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            }
            else
            {
                ctx->SetU64(31, 4427076ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16692u));
                sub_00482370(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static void sub_00438D58(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00438D58, ctx, ram)) return;

            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // A zero word at register 4 + 244 returns 0 immediately. Otherwise register 4 is
            // passed on unchanged to sub_0046B160.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 244u));
            bool empty = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!empty)
            {
                ctx->SetU64(31, 4427124ul);
                sub_0046B160(ctx, ram);
                bool ready = ctx->GetU64(2) != ctx->GetU64(0);
                // Register 4 is -1 when it reaches sub_00468A80 if sub_0046B160 returned nonzero.
                // If it returned zero, register 4 is first set to -1 with register 5 at 0 for
                // sub_00465C58, then to 1 for sub_00466EC8.
                ctx->SetS32(4, -1);
                if (!ready)
                {
                    ctx->SetU64(31, 4427140ul);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00465C58(ctx, ram);
                    ctx->SetU64(31, 4427148ul);
                    ctx->SetS32(4, 1);
                    sub_00466EC8(ctx, ram);
                }
                ctx->SetU64(31, 4427156ul);
                sub_00468A80(ctx, ram);
                // The raw result of sub_00468A80 stays in register 3, while register 2 is reduced
                // to 1 for nonzero or 0 for zero.
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                bool found = ctx->GetU64(3) != ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (!found)
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static void sub_00438DC0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00438DC0, ctx, ram)) return;

            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 4427216ul);
            sub_00438E50(ctx, ram);
            // Register 2 is the entry pointer from sub_00438E50 (with the same register 4 and
            // register 5). The value returned is the word at offset 164 of that entry, or 0 when
            // no entry was found.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 164u));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static void sub_00438DE8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00438DE8, ctx, ram)) return;

            ctx->SetS32(29, ctx->GetS32(29) + -320);
            // The record at the stack pointer starts with its length, 288, which is where the
            // saved register 31 begins.
            ctx->SetS32(2, 288);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(16));
            ctx->SetS32(6, 255);
            // Register 4 is kept in register 16 across sub_0047CD78, which receives register 4 =
            // stack+28, register 6 = 255 and the caller's register 5.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetU64(31));
            ctx->SetS32(4, ctx->GetS32(29) + 28);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 8u, (byte)ctx->GetU32(0));
            ctx->SetU64(31, 4427284ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 284u, ctx->GetU32(0));
            sub_0047CD78(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // Offset 28 plus 255 is 283, so this zero byte always follows the 255-byte area
            // sub_0047CD78 was given. Register 5 then passes the whole record to sub_0042EAE0.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 283u, (byte)ctx->GetU32(0));
            ctx->SetU64(31, 4427300ul);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0042EAE0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 288u));
            ctx->SetS32(29, ctx->GetS32(29) + 320);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static void sub_00438E38(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00438E38, ctx, ram)) return;

            ctx->SetS32(3, 260);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24u));
            // Returns the word at register 4 + 24 plus register 5 × 260, with no range check.
            // Example: index 2 adds 520. Register 5 is left holding the product, and LO/HI hold
            // its low and high halves.
            long product = (long)ctx->GetS32(5) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)product;
            ctx->HI = (ulong)(int)(product >> 32);
            ctx->SetS32(5, (int)product);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static void sub_00438E50(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00438E50, ctx, ram)) return;

            // Index 0, or an index not below the count at register 4 + 28, returns 0. Otherwise it
            // returns the base at +24 plus index × 260; for example, index 3 gives base + 780. The
            // comparison is unsigned over 64 bits, with the count sign-extended from 32 bits.
            if (ctx->GetU64(5) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28u));
                ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
                bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, 260);
                if (inRange)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24u));
                    long product = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)product;
                    ctx->HI = (ulong)(int)(product >> 32);
                    ctx->SetS32(2, (int)product);
                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
            }
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static void sub_00438E80(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00438E80, ctx, ram)) return;

            // Raises the stack pointer by 80 and then runs sub_00438E88, whose 64-byte frame
            // therefore starts 16 bytes above the entry value.
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            sub_00438E88(ctx, ram);
        }

        public static void sub_00438E88(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00438E88, ctx, ram)) return;

            ctx->SetS32(29, ctx->GetS32(29) + -64);
            ctx->SetS32(2, 2);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 8u, (byte)ctx->GetU32(2));
            ctx->SetS32(10, -4194304);
            // -4194304 | 65535 sign-extends to a mask with every bit set except bits 16 to 21. The
            // doubleword at +8 is read after the byte 2 is stored there, so that byte survives and
            // only those six bits are cleared.
            ctx->SetU64(10, ctx->GetU64(10) | 65535UL);
            ctx->SetS32(3, 40);
            ctx->SetU64(9, ctx->GetU64(8) << 32);
            // Shifting left then arithmetically right by 32 sign-extends the low word of register
            // 8. Only that low word reaches +12, while the sign test below uses all 64 bits of
            // register 8.
            ctx->SetS64(9, ctx->GetS64(9) >> 32);
            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 8u));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(10));
            // The record is 40 bytes, matching the 40 stored at +0. Registers 5, 7 and 6 go to +4,
            // +32 and +36, +28 is zeroed, and bytes +16 to +27 are left as they were.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU64(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(9));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(6));
            bool negative = ctx->GetS64(8) < 0L;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(0));
            // A nonnegative register 8 sets flag 8, so the byte at +8 becomes 2|8 = 10; a negative
            // one leaves it at 2.
            if (!negative)
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 8u));
                ctx->SetU64(2, ctx->GetU64(2) | 8UL);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 8u, (byte)ctx->GetU32(2));
            }
            ctx->SetU64(31, 4427496ul);
            // sub_0042F6C8 receives the record through register 5 and the caller's register 4
            // unchanged.
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0042F6C8(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
