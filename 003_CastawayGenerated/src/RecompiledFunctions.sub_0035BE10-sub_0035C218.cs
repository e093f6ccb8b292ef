/*
 * Each method runs one routine of the emulated MIPS program against a CpuContext register file and
 * the emulated RAM: arguments arrive in registers, results go out in register 2, register 29 is
 * the stack pointer and register 31 the return address. The five methods from sub_0035BE10 to
 * sub_0035BEF0 fill an 8-byte record when its first word is zero, and return the record's address.
 * The seven methods starting at sub_0035BF28 each test a word in another table. When that word is
 * zero, they call sub_0035B478 and then sub_0035AE80 with the word's address, and they also return
 * that address. Each of those seven is followed by a small method that forwards to sub_0035ADE8
 * with the argument registers unchanged. Every method first asks RuntimeDispatcher.CheckEntry
 * whether to run its body, and ends by passing register 31 to RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Returns 0x0049BF00 in register 2. If the word there is zero, it first stores 0x004DCAC0
        /// there and 0x004DCB28 at 0x0049BF04, so a later call finds a nonzero word and skips both
        /// stores.
        /// </summary>
        public static void sub_0035BE10(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the body is skipped: no register or memory is changed
            // here and OnReturn is not called.
            if (RuntimeDispatcher.CheckEntry(0x0035BE10u, ctx, ram)) return;
            ctx->SetS32(4, 0x004A0000);
            // The uint add wraps in 32 bits: 0x004A0000 + 0xFFFFBF00 = 0x0049BF00, which is the
            // record's first word.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 0xFFFFBF00u));
            // 16640 is 0x4100, so register 5 holds the same address 0x0049BF00 that was just read.
            ctx->SetS32(5, ctx->GetS32(4) + -16640);
            // MIPS register 0 reads as zero, so this tests whether the loaded word is zero. A
            // nonzero word leaves the record as it is.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(3, 0x004E0000);
                // Register 5 holds 0x0049BF00 here, so this test passes whenever the outer one
                // does.
                if (ctx->GetU64(5) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, 0x004E0000);
                    // 13632 is 0x3540, giving 0x004DCAC0 for the first word. 13528 is 0x34D8,
                    // giving 0x004DCB28 for the second word.
                    ctx->SetS32(3, ctx->GetS32(3) + -13632);
                    ctx->SetS32(2, ctx->GetS32(2) + -13528);
                    // The second word is stored before the first, so the word tested above becomes
                    // nonzero only after both words are in place.
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(5) + 0x4u, (uint)ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4) + 0xFFFFBF00u, (uint)ctx->GetU32(3));
                }
            }
            // Both paths return the record address 0x0049BF00 in register 2, whether or not the
            // record was just filled.
            ctx->SetS32(2, ctx->GetS32(4) + -16640);
            // Register 31 still holds the caller's return address, because this method makes no
            // call and never changes it.
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
        /// <summary>
        /// Follows the pattern of sub_0035BE10 on the record at 0x0049BF08 (16632 is 0x40F8). Its
        /// first word becomes 0x004DCAC8, and its second word, at 0x0049BF0C, gets the shared value
        /// 0x004DCB28.
        /// </summary>
        public static void sub_0035BE48(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0035BE48u, ctx, ram)) return;
            ctx->SetS32(4, 0x004A0000);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 0xFFFFBF08u));
            ctx->SetS32(5, ctx->GetS32(4) + -16632);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(3, 0x004E0000);
                if (ctx->GetU64(5) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, 0x004E0000);
                    // 13624 is 0x3538, so 0x004E0000 - 0x3538 = 0x004DCAC8.
                    ctx->SetS32(3, ctx->GetS32(3) + -13624);
                    ctx->SetS32(2, ctx->GetS32(2) + -13528);
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(5) + 0x4u, (uint)ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4) + 0xFFFFBF08u, (uint)ctx->GetU32(3));
                }
            }
            ctx->SetS32(2, ctx->GetS32(4) + -16632);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
        /// <summary>
        /// Same pattern for the record at 0x0049BF10, with first word 0x004DCAD0 (13616 is 0x3530)
        /// and second word 0x004DCB28.
        /// </summary>
        public static void sub_0035BE80(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0035BE80u, ctx, ram)) return;
            ctx->SetS32(4, 0x004A0000);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 0xFFFFBF10u));
            ctx->SetS32(5, ctx->GetS32(4) + -16624);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(3, 0x004E0000);
                if (ctx->GetU64(5) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, 0x004E0000);
                    ctx->SetS32(3, ctx->GetS32(3) + -13616);
                    ctx->SetS32(2, ctx->GetS32(2) + -13528);
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(5) + 0x4u, (uint)ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4) + 0xFFFFBF10u, (uint)ctx->GetU32(3));
                }
            }
            ctx->SetS32(2, ctx->GetS32(4) + -16624);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
        /// <summary>
        /// Same pattern for the record at 0x0049BF18, with first word 0x004DCAD8 and the shared
        /// second word 0x004DCB28.
        /// </summary>
        public static void sub_0035BEB8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0035BEB8u, ctx, ram)) return;
            ctx->SetS32(4, 0x004A0000);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 0xFFFFBF18u));
            ctx->SetS32(5, ctx->GetS32(4) + -16616);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(3, 0x004E0000);
                if (ctx->GetU64(5) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, 0x004E0000);
                    ctx->SetS32(3, ctx->GetS32(3) + -13608);
                    ctx->SetS32(2, ctx->GetS32(2) + -13528);
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(5) + 0x4u, (uint)ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4) + 0xFFFFBF18u, (uint)ctx->GetU32(3));
                }
            }
            ctx->SetS32(2, ctx->GetS32(4) + -16616);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
        /// <summary>
        /// Same pattern for the record at 0x0049BF20, with first word 0x004DCAE0. From one method
        /// to the next, the record address and its first-word value each step by 8 bytes.
        /// </summary>
        public static void sub_0035BEF0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0035BEF0u, ctx, ram)) return;
            ctx->SetS32(4, 0x004A0000);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 0xFFFFBF20u));
            ctx->SetS32(5, ctx->GetS32(4) + -16608);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(3, 0x004E0000);
                if (ctx->GetU64(5) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, 0x004E0000);
                    ctx->SetS32(3, ctx->GetS32(3) + -13600);
                    ctx->SetS32(2, ctx->GetS32(2) + -13528);
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(5) + 0x4u, (uint)ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4) + 0xFFFFBF20u, (uint)ctx->GetU32(3));
                }
            }
            ctx->SetS32(2, ctx->GetS32(4) + -16608);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
        /// <summary>
        /// Tests the word at 0x005B91A8. If it is zero, calls sub_0035B478 and then sub_0035AE80
        /// with that address in register 4. On every path it returns 0x005B91A8 in register 2.
        /// </summary>
        public static void sub_0035BF28(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0035BF28u, ctx, ram)) return;
            // Opens a 32-byte frame. Register 16 is saved at sp+0 and register 31 at sp+16, both
            // as 64-bit values, and both are reloaded from the same slots before the frame is
            // popped.
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetS32(3, 0x005C0000);
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(16));
            // 0x005C0000 + 0xFFFF91A8 wraps to 0x005B91A8. 28248 is 0x6E58, so register 16 gets
            // the same address.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 0xFFFF91A8u));
            // The address is kept in register 16, which callees preserve under the MIPS calling
            // convention, so it survives both calls. The caller's value of register 16 was saved
            // just above for the same reason.
            ctx->SetS32(16, ctx->GetS32(3) + -28248);
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 0x10u, (ulong)ctx->GetU64(31));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // Setting register 31 to the address after the call site gives the callee the
                // return address it hands to OnReturn. This overwrites the caller's value, which
                // is why that value was saved on the stack first. Registers 4 to 7 still hold the
                // caller's values for sub_0035B478.
                ctx->SetU64(31, 0x0035BF4Cu);
                sub_0035B478(ctx, ram);
                ctx->SetS32(5, 0x004E0000);
                ctx->SetS32(6, 0x00510000);
                // Arguments for sub_0035AE80: register 5 = 0x004E0000 - 0x34A8 = 0x004DCB58, and
                // register 6 = 0x00510000 - 0x58C8 = 0x0050A738.
                ctx->SetS32(5, ctx->GetS32(5) + -13480);
                ctx->SetS32(6, ctx->GetS32(6) + -22728);
                ctx->SetU64(31, 0x0035BF64u);
                // Adding register 0 is a plain move, so register 4 gets the entry address
                // 0x005B91A8 from register 16.
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0035AE80(ctx, ram);
            }
            // The result is the entry address on both paths. Whatever the callees left in register
            // 2 is discarded.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            // Register 31 is reloaded before OnReturn so that control goes back to this method's
            // caller rather than to 0x0035BF64.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 0x10u));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
        /// <summary>
        /// Forwards to sub_0035ADE8 with every argument register as received, and returns whatever
        /// that call leaves in register 2. The 16-byte frame exists only to keep register 31 across
        /// the call.
        /// </summary>
        public static void sub_0035BF78(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0035BF78u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));
            // 0x0035BF88 is the address following the call, passed as the callee's return address.
            ctx->SetU64(31, 0x0035BF88u);
            sub_0035ADE8(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
        /// <summary>
        /// Same as sub_0035BF28 for the entry at 0x005B91B8 (28232 is 0x6E48). Register 5 becomes
        /// 0x004DCB70 (13456 is 0x3490), and register 6 is again 0x0050A738.
        /// </summary>
        public static void sub_0035BF98(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0035BF98u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetS32(3, 0x005C0000);
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(16));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 0xFFFF91B8u));
            ctx->SetS32(16, ctx->GetS32(3) + -28232);
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 0x10u, (ulong)ctx->GetU64(31));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x0035BFBCu);
                sub_0035B478(ctx, ram);
                ctx->SetS32(5, 0x004E0000);
                ctx->SetS32(6, 0x00510000);
                ctx->SetS32(5, ctx->GetS32(5) + -13456);
                ctx->SetS32(6, ctx->GetS32(6) + -22728);
                ctx->SetU64(31, 0x0035BFD4u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // Register 4 is 0x005B91B8 here, copied from register 16, which sub_0035B478 must
                // have preserved.
                sub_0035AE80(ctx, ram);
            }
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 0x10u));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
        /// <summary>
        /// Same forwarder to sub_0035ADE8 as sub_0035BF78. The frame and the saved register 31 are
        /// handled identically.
        /// </summary>
        public static void sub_0035BFE8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0035BFE8u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));
            ctx->SetU64(31, 0x0035BFF8u);
            sub_0035ADE8(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
        /// <summary>
        /// Same pattern for the entry at 0x005B91C8 (28216 is 0x6E38), with register 5 set to
        /// 0x004DCB88 (13432 is 0x3478).
        /// </summary>
        public static void sub_0035C008(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0035C008u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetS32(3, 0x005C0000);
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(16));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 0xFFFF91C8u));
            ctx->SetS32(16, ctx->GetS32(3) + -28216);
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 0x10u, (ulong)ctx->GetU64(31));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x0035C02Cu);
                sub_0035B478(ctx, ram);
                ctx->SetS32(5, 0x004E0000);
                ctx->SetS32(6, 0x00510000);
                ctx->SetS32(5, ctx->GetS32(5) + -13432);
                ctx->SetS32(6, ctx->GetS32(6) + -22728);
                ctx->SetU64(31, 0x0035C044u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0035AE80(ctx, ram);
            }
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 0x10u));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
        /// <summary>
        /// Forwards to sub_0035ADE8 with its arguments and result passed straight through.
        /// </summary>
        public static void sub_0035C058(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0035C058u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));
            ctx->SetU64(31, 0x0035C068u);
            sub_0035ADE8(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
        /// <summary>
        /// Same pattern for the entry at 0x005B91D8, with register 5 set to 0x004DCBA0 (13408 is
        /// 0x3460).
        /// </summary>
        public static void sub_0035C078(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0035C078u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetS32(3, 0x005C0000);
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(16));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 0xFFFF91D8u));
            ctx->SetS32(16, ctx->GetS32(3) + -28200);
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 0x10u, (ulong)ctx->GetU64(31));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x0035C09Cu);
                sub_0035B478(ctx, ram);
                ctx->SetS32(5, 0x004E0000);
                ctx->SetS32(6, 0x00510000);
                ctx->SetS32(5, ctx->GetS32(5) + -13408);
                ctx->SetS32(6, ctx->GetS32(6) + -22728);
                ctx->SetU64(31, 0x0035C0B4u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0035AE80(ctx, ram);
            }
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 0x10u));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
        /// <summary>
        /// Forwarder to sub_0035ADE8, identical apart from its return-site constant 0x0035C0D8.
        /// </summary>
        public static void sub_0035C0C8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0035C0C8u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));
            ctx->SetU64(31, 0x0035C0D8u);
            sub_0035ADE8(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
        /// <summary>
        /// Same pattern for the entry at 0x005B91E8, with register 5 set to 0x004DCBB8 (13384 is
        /// 0x3448).
        /// </summary>
        public static void sub_0035C0E8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0035C0E8u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetS32(3, 0x005C0000);
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(16));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 0xFFFF91E8u));
            ctx->SetS32(16, ctx->GetS32(3) + -28184);
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 0x10u, (ulong)ctx->GetU64(31));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x0035C10Cu);
                sub_0035B478(ctx, ram);
                ctx->SetS32(5, 0x004E0000);
                ctx->SetS32(6, 0x00510000);
                ctx->SetS32(5, ctx->GetS32(5) + -13384);
                ctx->SetS32(6, ctx->GetS32(6) + -22728);
                ctx->SetU64(31, 0x0035C124u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0035AE80(ctx, ram);
            }
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 0x10u));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
        /// <summary>
        /// Forwarder to sub_0035ADE8, identical apart from its return-site constant 0x0035C148.
        /// </summary>
        public static void sub_0035C138(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0035C138u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));
            ctx->SetU64(31, 0x0035C148u);
            sub_0035ADE8(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
        /// <summary>
        /// Same pattern for the entry at 0x005B91F8, with register 5 set to 0x004DCBD0 (13360 is
        /// 0x3430).
        /// </summary>
        public static void sub_0035C158(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0035C158u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetS32(3, 0x005C0000);
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(16));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 0xFFFF91F8u));
            ctx->SetS32(16, ctx->GetS32(3) + -28168);
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 0x10u, (ulong)ctx->GetU64(31));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x0035C17Cu);
                sub_0035B478(ctx, ram);
                ctx->SetS32(5, 0x004E0000);
                ctx->SetS32(6, 0x00510000);
                ctx->SetS32(5, ctx->GetS32(5) + -13360);
                ctx->SetS32(6, ctx->GetS32(6) + -22728);
                ctx->SetU64(31, 0x0035C194u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0035AE80(ctx, ram);
            }
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 0x10u));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
        /// <summary>
        /// Forwarder to sub_0035ADE8, identical apart from its return-site constant 0x0035C1B8.
        /// </summary>
        public static void sub_0035C1A8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0035C1A8u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));
            ctx->SetU64(31, 0x0035C1B8u);
            sub_0035ADE8(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
        /// <summary>
        /// Same pattern for the entry at 0x005B9208, with register 5 set to 0x004DCBE8 (13336 is
        /// 0x3418). Across the seven methods of this kind, the entry address steps by 16 bytes and
        /// the register 5 value by 24 bytes.
        /// </summary>
        public static void sub_0035C1C8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0035C1C8u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetS32(3, 0x005C0000);
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(16));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 0xFFFF9208u));
            ctx->SetS32(16, ctx->GetS32(3) + -28152);
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 0x10u, (ulong)ctx->GetU64(31));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x0035C1ECu);
                sub_0035B478(ctx, ram);
                ctx->SetS32(5, 0x004E0000);
                ctx->SetS32(6, 0x00510000);
                ctx->SetS32(5, ctx->GetS32(5) + -13336);
                ctx->SetS32(6, ctx->GetS32(6) + -22728);
                ctx->SetU64(31, 0x0035C204u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0035AE80(ctx, ram);
            }
            // Register 2 is set after both calls, so the caller always receives 0x005B9208,
            // whatever sub_0035AE80 returned.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 0x10u));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            // The stack pointer goes back up by exactly the 32 bytes taken on entry, leaving the
            // caller's frame as it was.
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
        /// <summary>
        /// Forwarder to sub_0035ADE8, identical apart from its return-site constant 0x0035C228.
        /// </summary>
        public static void sub_0035C218(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0035C218u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));
            ctx->SetU64(31, 0x0035C228u);
            sub_0035ADE8(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            // The 16 bytes taken on entry are released only after register 31 has been reloaded
            // from the frame.
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
    }
}
