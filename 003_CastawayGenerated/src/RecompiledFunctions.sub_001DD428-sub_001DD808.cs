/*
 * These routines run MIPS-style code over CpuContext registers and a byte array of memory.
 * Arguments arrive in register 4 (and 5 and 6), results leave in register 2, register 29 is the
 * stack pointer, and register 31 holds the address that each routine hands to
 * RuntimeDispatcher.OnReturn. Adding register 0, the MIPS zero register, to itself is how a
 * register is cleared. Every routine first asks RuntimeDispatcher.CheckEntry whether to skip its
 * body. Routines that call others reserve a stack frame, spill register 31 and any of registers 16
 * to 18 they use, set register 31 to a resume address before each call, and reload everything
 * before returning. Most follow pointer chains from the object in register 4 and either return a
 * 0/1 flag or forward a loaded pointer to another routine.
 */
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Reads the word at offset 1424 of the object in register 4. When that word is nonzero it
        /// becomes the argument to sub_002513A8, whose register 2 is the result; otherwise the
        /// result is zero. sub_001DD450, sub_001DD4D0 and sub_001DD4F8 have the same shape, with a
        /// different callee and resume address.
        /// </summary>
        public static unsafe void sub_001DD428(CpuContext* ctx, byte* ram)
        {
            // A true result from CheckEntry ends the routine before any register or memory is
            // touched.
            if (RuntimeDispatcher.CheckEntry(0x001DD428u, ctx, ram)) return;
            // Reserves a 16-byte frame and spills register 31 at its base, because the nested call
            // overwrites register 31.
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1424u));
            // The null test is captured before register 2 is cleared, so the zero result is
            // already in place if the call is skipped; a call replaces it.
            bool cmp605 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cmp605)
            {
                // Register 31 is set to the address just past the call site so the callee's
                // OnReturn resumes here.
                ctx->SetU64(31, 0x001DD444u);
                sub_002513A8(ctx, ram);
            }
            // Restores register 31 and releases the frame in the reverse order of the prologue,
            // then continues at the caller's address.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_001DD450(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001DD450u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1424u));
            bool cmp640 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cmp640)
            {
                ctx->SetU64(31, 0x001DD46Cu);
                sub_002513B0(ctx, ram);
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Follows offset 236 of the object to an inner record. If that record's word at 188 is
        /// nonzero, the result is 0. Otherwise the routine returns 1 when the record pointed to by
        /// the word at 192 holds 5 at offset 4. If it does not, the word at offset 1424 of the
        /// original object is forwarded to sub_002513F0 when nonzero, and the result is 0 when it
        /// is zero.
        /// </summary>
        public static unsafe void sub_001DD478(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001DD478u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // Register 5 keeps a copy of the incoming object because register 4 is reused, first
            // for the constant 5 and later for the forwarded pointer.
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 236u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 188u));
            // When the word at offset 188 is nonzero, everything below is skipped and the zero
            // loaded on the next line is returned.
            bool cmp676 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (cmp676)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 192u));
                ctx->SetS32(4, 5);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                // Example: a word of 5 at offset 4 returns 1 without any call; a word of 4 falls
                // through to the forward through offset 1424.
                bool cmp816 = ctx->GetU64(3) == ctx->GetU64(4);
                if (cmp816)
                {
                    ctx->SetS32(2, 1);
                }
                else
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 1424u));
                    bool cmp717 = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!cmp717)
                    {
                        ctx->SetU64(31, 0x001DD4C0u);
                        sub_002513F0(ctx, ram);
                    }
                }
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_001DD4D0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001DD4D0u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1424u));
            bool cmp748 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cmp748)
            {
                ctx->SetU64(31, 0x001DD4ECu);
                sub_002513C0(ctx, ram);
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_001DD4F8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001DD4F8u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1424u));
            bool cmp772 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cmp772)
            {
                ctx->SetU64(31, 0x001DD514u);
                sub_002513D0(ctx, ram);
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Leaf routine with no frame: it makes no calls, so register 31 is never overwritten and
        /// is passed to OnReturn as received.
        /// </summary>
        public static unsafe void sub_001DD520(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001DD520u, ctx, ram)) return;
            // Walks the same chain as sub_001DD478: offset 236, then a zero check on offset 188,
            // then the record at offset 192.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 236u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 188u));
            bool cmp788 = ctx->GetU64(2) == ctx->GetU64(0);
            if (cmp788)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 192u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                // An XOR with 1 followed by an unsigned less-than-1 test yields 1 exactly when the
                // word at offset 4 equals 1. A word of 1 becomes 0 and tests as 1; a word of 3
                // becomes 2 and tests as 0.
                ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
                ctx->SetU64(2, ctx->GetU64(2) < 1ul ? 1ul : 0ul);
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            // A nonzero word at offset 188 returns 0.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns 1 when the word at 188 (in the record at offset 236) is zero and the first word
        /// of the record at its offset 192 is also zero. When offset 188 holds a pointer,
        /// sub_001249A0 supplies the answer instead.
        /// </summary>
        public static unsafe void sub_001DD550(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001DD550u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 236u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 188u));
            // The test is captured before 136 is added to register 4, so it checks the loaded
            // pointer itself. The adjusted value is the first argument to sub_001249A0, and
            // register 5, cleared, is the second.
            bool cmp809 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(4) + 136);
            if (cmp809)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 192u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                // An unsigned less-than-1 test turns a zero word into 1 and any nonzero word into
                // 0.
                ctx->SetU64(2, ctx->GetU64(2) < 1ul ? 1ul : 0ul);
            }
            else
            {
                ctx->SetU64(31, 0x001DD580u);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001249A0(ctx, ram);
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Computes the same flag as sub_001DD550 along the same two paths, then flips bit 0 of
        /// register 2.
        /// </summary>
        public static unsafe void sub_001DD590(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001DD590u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 236u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 188u));
            bool cmp836 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(4) + 136);
            if (!cmp836)
            {
                ctx->SetU64(31, 0x001DD5B0u);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001249A0(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 192u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                // Example: a first word of 0 gives 1 here and 0 after the flip; a nonzero word
                // gives 0 and then 1.
                ctx->SetU64(2, ctx->GetU64(3) < 1ul ? 1ul : 0ul);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            }
            // The flip runs on both paths, after register 31 is reloaded, and it also inverts bit
            // 0 of whatever sub_001249A0 returned.
            ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns 1 in register 2 and touches nothing else.
        /// </summary>
        public static unsafe void sub_001DD5D8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001DD5D8u, ctx, ram)) return;
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Clears the word at offset 124 of each 168-byte record between a begin pointer at offset
        /// 1488 of the object and an end pointer four bytes after it. When begin equals end,
        /// nothing is written.
        /// </summary>
        public static unsafe void sub_001DD5E0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001DD5E0u, ctx, ram)) return;
            ctx->SetS32(5, ctx->GetS32(4) + 1488);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1488u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
            bool cmp846 = ctx->GetU64(3) == ctx->GetU64(2);
            // Register 4 is repointed at the begin/end pair so the loop can read the end pointer
            // through it.
            ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
            if (!cmp846)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 124u, ctx->GetU32(0));
                // Example: begin 0x1000 and end 0x1150 clear 0x107C and 0x1124; the cursor then
                // reaches 0x1150 and the loop stops. The loop exits only when the cursor equals
                // the end pointer exactly.
                while (true)
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 168);
                    // The end pointer is reloaded from memory on every pass rather than kept in a
                    // register.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                    if (ctx->GetU64(3) == ctx->GetU64(2))
                    {
                        break;
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 124u, ctx->GetU32(0));
                }
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Loads a pointer from a fixed global base. When the word at its offset 1044 is zero, the
        /// routine returns 0 without any call. Otherwise it clears two global words, calls
        /// sub_00215868 on the object's part at offset 132, may update a halfword through
        /// sub_00215D90, and refreshes a value at offset 200 of the object at offset 1520. It
        /// finishes with sub_002143A0 on the object.
        /// </summary>
        public static unsafe void sub_001DD618(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001DD618u, ctx, ram)) return;
            // The 48-byte frame holds register 31 at its base and the 128-bit contents of
            // registers 17 and 16 at offsets 16 and 32. Both are restored before return because
            // they carry the object and its offset-132 part across calls.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            ctx->SetS32(2, 5308416);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // The large unsigned offset wraps around in 32-bit addition, so this read lands below
            // the base held in register 2.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944424u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1044u));
            bool cmp684 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, 4784128);
            if (!cmp684)
            {
                // Registers 2 and 3 share one base, so the two zero stores hit adjacent words at
                // offsets 10276 and 10280 of it.
                ctx->SetS32(2, 4784128);
                ctx->SetS32(16, ctx->GetS32(17) + 132);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 10280u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10276u, ctx->GetU32(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001DD65Cu);
                ctx->SetS32(5, 1);
                // Called with the offset-132 part and 1; the halfword read next goes through the
                // pointer this call returns in register 2.
                sub_00215868(ctx, ram);
                ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                // Only bit 0 of the zero-extended halfword is tested. When it is clear, the
                // halfword update and the offset-1520 refresh are skipped.
                ctx->SetU64(3, ctx->GetU64(3) & 1ul);
                bool cmp823 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (!cmp823)
                {
                    ctx->SetU64(31, 0x001DD674u);
                    ctx->SetS32(5, 1);
                    sub_00215868(ctx, ram);
                    // After a second sub_00215868 call with the same arguments, the halfword it
                    // points to is masked with -2, which clears bit 0. For example, 0x0007 becomes
                    // 0x0006, which is passed as the third argument to sub_00215D90.
                    ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(6, -2);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(5, 1);
                    ctx->SetU64(31, 0x001DD68Cu);
                    ctx->SetU64(6, ctx->GetU64(3) & ctx->GetU64(6));
                    sub_00215D90(ctx, ram);
                    // From here register 16 holds the pointer at offset 1520; the offset-132 value
                    // is no longer needed.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1520u));
                    bool cmp813 = ctx->GetU64(16) == ctx->GetU64(0);
                    if (!cmp813)
                    {
                        ctx->SetU64(31, 0x001DD6A0u);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0011D2B0(ctx, ram);
                        // The raw bits of FPU register 0, as left after sub_0011D2B0, are stored
                        // as a word at offset 200 of that object.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 200u, ctx->GetFpuBits(0));
                    }
                }
                ctx->SetU64(31, 0x001DD6ACu);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // Runs whenever offset 1044 was nonzero, whatever the halfword bit; its register 2
                // becomes this routine's result.
                sub_002143A0(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Calls sub_00212920 with the incoming object. Then, when the object's word at offset 1520
        /// is nonzero, it calls sub_0011D2B0 on that pointer and stores the bits of FPU register 0
        /// at its offset 200, the same refresh sub_001DD618 performs.
        /// </summary>
        public static unsafe void sub_001DD6D0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001DD6D0u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x001DD6E4u);
            // Register 16 keeps the object across the call; it is spilled first and restored on
            // both exit paths.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            sub_00212920(ctx, ram);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1520u));
            bool cmp712 = ctx->GetU64(16) == ctx->GetU64(0);
            if (!cmp712)
            {
                ctx->SetU64(31, 0x001DD6F8u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0011D2B0(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 200u, ctx->GetFpuBits(0));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            }
            else
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Leaf check that returns 1 only when the word at offset 20 is a nonzero pointer and the
        /// word at offset 1948 of its target is nonzero; either zero gives 0.
        /// </summary>
        public static unsafe void sub_001DD710(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001DD710u, ctx, ram)) return;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u));
            bool cmp704 = ctx->GetU64(2) == ctx->GetU64(0);
            if (cmp704)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1948u));
                bool cmp725 = ctx->GetU64(3) == ctx->GetU64(0);
                // 1 is loaded before the branch and replaced by zero when the word at offset 1948
                // is zero.
                ctx->SetS32(2, 1);
                if (cmp725)
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Scans a collection at offset 32 of the object from its last index down to 0, passing
        /// each element through sub_001E3A50 and then sub_001E3AA0. At the first value equal to 393
        /// it calls sub_00251430 and returns 1; if no value matches, it returns 0.
        /// </summary>
        public static unsafe void sub_001DD738(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001DD738u, ctx, ram)) return;
            // The 64-byte frame saves registers 16, 17 and 18 plus register 31, because all three
            // carry state across the loop's calls: 17 the object, 16 the index, 18 the constant
            // 393.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x001DD758u);
            ctx->SetS32(4, ctx->GetS32(17) + 32);
            sub_001E3A88(ctx, ram);
            // sub_001E3A88 returns a count, and the index starts at count minus one. A count of 0
            // fails the non-negative test and returns 0 without entering the loop; a count of 3
            // visits indices 2, 1 and 0.
            ctx->SetS32(16, ctx->GetS32(2) + -1);
            bool cmp897 = ctx->GetS64(16) < 0;
            ctx->SetS32(18, 393);
            bool matched = false;
            if (!cmp897)
            {
                // Register 4 is rebuilt from register 17 before every sub_001E3A50 call, on entry
                // and at the end of each pass, because register 4 also carries each call's
                // argument.
                ctx->SetS32(4, ctx->GetS32(17) + 32);
                bool cmp789;
                do
                {
                    ctx->SetU64(31, 0x001DD770u);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_001E3A50(ctx, ram);
                    ctx->SetU64(31, 0x001DD778u);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_001E3AA0(ctx, ram);
                    // The index is decremented before a match is acted on; this does not affect
                    // the result, since the match path leaves the loop.
                    bool cmp769 = ctx->GetU64(2) != ctx->GetU64(18);
                    ctx->SetS32(16, ctx->GetS32(16) + -1);
                    if (!cmp769)
                    {
                        // On a match, sub_00251430 receives the word at offset 1424 and 42, plus
                        // the sign-extended halfword at that word's offset 192 with bit 2 set
                        // (0x0010 becomes 0x0014). The callee's result is then replaced by 1.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1424u));
                        ctx->SetS32(5, 42);
                        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 192u));
                        ctx->SetU64(31, 0x001DD794u);
                        ctx->SetU64(6, ctx->GetU64(6) | 4ul);
                        sub_00251430(ctx, ram);
                        ctx->SetS32(2, 1);
                        matched = true;
                        break;
                    }
                    // The loop continues while the decremented index is still zero or above.
                    cmp789 = ctx->GetS64(16) >= 0;
                    ctx->SetS32(4, ctx->GetS32(17) + 32);
                } while (cmp789);
            }
            if (!matched)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Picks one 64-byte slot from a table at offset 540 of the object. When the words at
        /// offsets 768 and 772 of that table differ, the word at 768 is reduced modulo 12, and the
        /// slot at that remainder times 64 is passed to sub_0024D6F0.
        /// </summary>
        public static unsafe void sub_001DD7C0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001DD7C0u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            ctx->SetS32(3, ctx->GetS32(4) + 540);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 768u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 772u));
            bool cmp762 = ctx->GetU64(2) == ctx->GetU64(4);
            // The divisor 12 is loaded before the branch; when the two words are equal, nothing is
            // called.
            ctx->SetS32(2, 12);
            if (!cmp762)
            {
                uint _t378 = ctx->GetU32(4);
                uint _t379 = ctx->GetU32(2);
                // Unsigned division leaves the quotient in LO and the remainder in HI; a zero
                // divisor instead sets LO to all ones and HI to the dividend.
                if (_t379 == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)_t378; }
                else { ctx->LO = (ulong)(int)(_t378 / _t379); ctx->HI = (ulong)(int)(_t378 % _t379); }
                // A zero divisor also calls Break with 7 after the division step.
                if (ctx->GetU64(2) == ctx->GetU64(0)) { RuntimeDispatcher.Break(ctx, ram, 7u); }
                // Only the remainder is used. Example: 29 at offset 768 gives remainder 5, and
                // shifting by 6 gives 320, so sub_0024D6F0 receives the table address plus 320.
                // Remainders 0 to 11 reach offsets 0 to 704.
                ctx->SetU64(4, ctx->HI);
                ctx->SetS32(4, (int)ctx->GetU32(4) << 6);
                ctx->SetU64(31, 0x001DD7F8u);
                ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(4));
                sub_0024D6F0(ctx, ram);
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Calls sub_00177FC8 with the incoming value. Only if that value equals a word at a fixed
        /// global address does it call sub_00177F18 with the returned value and two zeros, and a
        /// nonzero result from that call is then passed to sub_001765B8.
        /// </summary>
        public static unsafe void sub_001DD808(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001DD808u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x001DD81Cu);
            // Register 16 keeps the incoming value so it can be compared after sub_00177FC8 has
            // run.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            sub_00177FC8(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20132u));
            bool cmp822 = ctx->GetU64(16) != ctx->GetU64(3);
            // Register 2 is cleared before the comparison branches, so a mismatch reaches the
            // second test with zero and skips sub_001765B8.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cmp822)
            {
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001DD83Cu);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00177F18(ctx, ram);
            }
            bool cmp806 = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 16 is reloaded before the second test and again after the optional call, so
            // it is restored on both paths.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            if (!cmp806)
            {
                ctx->SetU64(31, 0x001DD84Cu);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_001765B8(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
