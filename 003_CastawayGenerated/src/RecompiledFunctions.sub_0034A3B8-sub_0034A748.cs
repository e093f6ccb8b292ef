/*
 * Routines that read, write and clear word fields of an object passed in register 4, and look up
 * 32-byte table entries through two-step calls to sub_00455030 and sub_00455140. Each routine
 * keeps its state in CpuContext registers and the ram byte array: register 29 serves as the stack
 * pointer, register 31 holds the return address handed to RuntimeDispatcher.OnReturn, registers 4
 * to 6 carry arguments and register 2 carries the result. Routines that call others first push
 * register 31 and any of registers 16 and 17 they use, then restore them before returning, so
 * those values survive the calls. Field 376 links the routines: sub_0034A3B8 tears down and clears
 * it, and sub_0034A748 looks up an entry through it.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        // sub_0034A3B8 @ 0x0034A3B8
        public static void sub_0034A3B8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true the routine returns without running its body; every
            // routine here starts this way.
            if (RuntimeDispatcher.CheckEntry(0x0034A3B8u, ctx, ram)) return;
            // Opens a 48-byte frame with register 31 at sp, register 17 at sp+16 and register 16
            // at sp+32; the reads after the branch undo this in reverse before OnReturn.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Adding register 0 is used as a plain register copy; register 17 keeps the object
            // pointer because register 4 is overwritten with each call's argument.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            // Register 16 takes the word at object+376; when it is zero the routine only stores
            // register 0 back into that field.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 376u));
            if (ctx->GetU64(16) == (ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 376u, ctx->GetU32(0));
            }
            else
            {
                // Before each call register 31 gets an address inside this routine: 3449824 is
                // 0x34A3E0, between this routine's start 0x34A3B8 and the next routine at
                // 0x34A420.
                ctx->SetU64(31, 3449824ul);
                // sub_0024FBC0 still receives the original object in register 4, and its result in
                // register 2 becomes the argument of sub_0024FD08.
                sub_0024FBC0(ctx, ram);
                ctx->SetU64(31, 3449832ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0024FD08(ctx, ram);
                ctx->SetU64(31, 3449840ul);
                // The saved field-376 value is passed to sub_00347898, then its address plus 76
                // with register 5 set to 2 goes to sub_00193000, then the value itself goes to
                // sub_003C0480.
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00347898(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(16) + 76);
                ctx->SetU64(31, 3449852ul);
                ctx->SetS32(5, 2);
                sub_00193000(ctx, ram);
                ctx->SetU64(31, 3449860ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003C0480(ctx, ram);
                // Both branches leave field 376 at register 0's value, which is the case
                // sub_0034A748 tests for.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 376u, ctx->GetU32(0));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_0034A420 @ 0x0034A420
        public static void sub_0034A420(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0034A420u, ctx, ram)) return;
            // Returns field 384 plus 512, or 0 when the field is 0; for example 0x1000 gives
            // 0x1200.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 384u));
            // The flag is taken before the add, so the test is on the raw field and not on the
            // sum.
            var v1 = ctx->GetU64(2) != (ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + 512);
            if (v1)
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            else
            {
                // Copies register 0 into the result, giving 0 for an empty field.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            }
        }

        // sub_0034A440 @ 0x0034A440
        public static void sub_0034A440(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0034A440u, ctx, ram)) return;
            // Stores register 5 as field 384, the word read back by sub_0034A448 and offset by
            // sub_0034A420.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 384u, ctx->GetU32(5));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_0034A448 @ 0x0034A448
        public static void sub_0034A448(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0034A448u, ctx, ram)) return;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 384u));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_0034A450 @ 0x0034A450
        public static void sub_0034A450(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0034A450u, ctx, ram)) return;
            // Stores register 5 as the word at object+400.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 400u, ctx->GetU32(5));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_0034A458 @ 0x0034A458
        public static void sub_0034A458(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0034A458u, ctx, ram)) return;
            // Releases 32 bytes of stack and continues straight into sub_0034A460 with the same
            // registers; that routine's OnReturn ends both.
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            sub_0034A460(ctx, ram);
        }

        // sub_0034A460 @ 0x0034A460
        public static void sub_0034A460(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0034A460u, ctx, ram)) return;
            // A 16-byte frame that holds only register 31.
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Same value as sub_0034A420 computes: field 384 plus 512, or 0 for an empty field.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 384u));
            var v1 = ctx->GetU64(2) != (ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + 512);
            if (!v1)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            var v2 = ctx->GetU64(2) == (ctx->GetU64(0));
            // Register 31 is reloaded before the test and again after the call, because setting it
            // for the call at sub_003EC570 overwrites it.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            // The call is skipped when the value is zero; a field of 0xFFFFFE00 also sums to zero
            // and skips it.
            if (!v2)
            {
                // Field 384 is read from memory again to build the same value as the argument in
                // register 4.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 384u));
                var v3 = ctx->GetU64(4) != (ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(4) + 512);
                if (!v3)
                {
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                }
                ctx->SetU64(31, 3450008ul);
                sub_003EC570(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            }
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_0034A4A8 @ 0x0034A4A8
        public static void sub_0034A4A8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0034A4A8u, ctx, ram)) return;
            // 5439488 is 0x530000; the offset 4294939816u is 0xFFFF94A8 and the uint add wraps, so
            // the word is read from 0x5294A8.
            ctx->SetS32(3, 5439488);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294939816u));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_0034A4B8 @ 0x0034A4B8
        public static void sub_0034A4B8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0034A4B8u, ctx, ram)) return;
            // 32-byte frame: register 31 at sp, register 16 at sp+16.
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
            // Register 16 keeps the register-5 argument for the second call; a zero argument skips
            // both calls and returns the word at 0x5294A8.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            var v1 = ctx->GetU64(16) == (ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!v1)
            {
                // First step calls sub_00455030 with the word at object+408 and the constant
                // 0x4D9C48 (0x4E0000 plus -25528).
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 408u));
                ctx->SetS32(5, 5111808);
                ctx->SetU64(31, 3450076ul);
                ctx->SetS32(5, ctx->GetS32(5) + -25528);
                sub_00455030(ctx, ram);
                // Second step calls sub_00455140 with the word at 0x514EC8 (0x510000 plus 20168),
                // the first result and the saved argument.
                ctx->SetS32(3, 5308416);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20168u));
                ctx->SetU64(31, 3450096ul);
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00455140(ctx, ram);
                // A zero result falls back to the word at 0x5294A8, as sub_0034A4A8 returns;
                // otherwise the result is the first word at the returned pointer.
                var v2 = ctx->GetU64(2) == (ctx->GetU64(0));
                ctx->SetS32(3, 5439488);
                if (v2)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294939816u));
                else
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
            else
            {
                ctx->SetS32(3, 5439488);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294939816u));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_0034A518 @ 0x0034A518
        public static void sub_0034A518(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0034A518u, ctx, ram)) return;
            // Loads register 2 from the address in register 3, then continues into sub_0034A520.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            sub_0034A520(ctx, ram);
        }

        // sub_0034A520 @ 0x0034A520
        public static void sub_0034A520(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0034A520u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
            // Same two-step lookup as sub_0034A4B8, but both the zero-argument and failed-lookup
            // cases return 0 instead of the word at 0x5294A8.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            var v1 = ctx->GetU64(16) == (ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!v1)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 408u));
                ctx->SetS32(5, 5111808);
                ctx->SetU64(31, 3450180ul);
                ctx->SetS32(5, ctx->GetS32(5) + -25528);
                sub_00455030(ctx, ram);
                ctx->SetS32(3, 5308416);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20168u));
                ctx->SetU64(31, 3450200ul);
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00455140(ctx, ram);
                // A found record yields its word at offset 36.
                if (ctx->GetU64(2) == (ctx->GetU64(0)))
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                else
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36u));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_0034A580 @ 0x0034A580
        public static void sub_0034A580(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0034A580u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
            // Same lookup again; only the offset of the returned word differs.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            var v1 = ctx->GetU64(16) == (ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!v1)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 408u));
                ctx->SetS32(5, 5111808);
                ctx->SetU64(31, 3450276ul);
                ctx->SetS32(5, ctx->GetS32(5) + -25528);
                sub_00455030(ctx, ram);
                ctx->SetS32(3, 5308416);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20168u));
                ctx->SetU64(31, 3450296ul);
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00455140(ctx, ram);
                // A found record yields its word at offset 40.
                if (ctx->GetU64(2) == (ctx->GetU64(0)))
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                else
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 40u));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_0034A5E0 @ 0x0034A5E0
        public static void sub_0034A5E0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0034A5E0u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
            // Register 16 keeps 0x510000 across the call so the fallback path can rebuild the base
            // 0x514D30 (0x510000 plus 19760).
            ctx->SetS32(16, 5308416);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Register 17 keeps the one-based index from register 5 across the call.
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(16) + 19760);
            ctx->SetS32(5, 5111808);
            // The key word sits at 0x514D30+428 = 0x514EDC, the same word sub_0034A6D0 reads as
            // 0x510000+20188.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 428u));
            ctx->SetU64(31, 3450380ul);
            ctx->SetS32(5, ctx->GetS32(5) + -25512);
            sub_00455030(ctx, ram);
            // The lookup result is used as a record: a nonzero word at +12 gates the table, and
            // the word at +4 points to a cell holding the array base.
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
            var inRange = false;
            if (ctx->GetU64(2) != (ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                // A null base gives a count of 0; otherwise the count is the word 4 bytes before
                // the base, since 4294967292u wraps to -4.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                if (ctx->GetU64(2) == (ctx->GetU64(0)))
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                else
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
                // The entry is accepted when count >= index-1, compared as signed; for count 5 and
                // index 3, 5 < 2 is false, so the entry is used.
                ctx->SetS32(4, ctx->GetS32(17) + -1);
                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(4) ? 1u : 0u);
                if (ctx->GetU64(2) == (ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                    inRange = true;
                }
            }
            if (inRange)
            {
                // Entries are 32 bytes, so index 3 gives offset (3-1)<<5 = 64; the result is the
                // first word of that entry.
                ctx->SetS32(4, ctx->GetS32(4) << 5);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            }
            else
            {
                // When the record is empty or the index is past the count, the result comes from
                // sub_0034A678 instead, called with 0x514D30 in register 4.
                ctx->SetU64(31, 3450440ul);
                ctx->SetS32(4, ctx->GetS32(16) + 19760);
                sub_0034A678(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_0034A678 @ 0x0034A678
        public static void sub_0034A678(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0034A678u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            // Register 16 takes 0x514D30, and the key word is read at +428 for both calls.
            ctx->SetS32(2, 5308416);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
            ctx->SetS32(5, 5111808);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(16, ctx->GetS32(2) + 19760);
            // The first call's constant is 0x4E0000 plus -25496.
            ctx->SetS32(5, ctx->GetS32(5) + -25496);
            ctx->SetU64(31, 3450524ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 428u));
            sub_00455030(ctx, ram);
            // A zero first result returns 0; otherwise sub_00455140 gets the key word, that result
            // and 0x4E0000 plus -25472, and its register 2 is returned.
            var v1 = ctx->GetU64(2) != (ctx->GetU64(0));
            // Register 6 gets its high half before the branch; the low half is added only on the
            // path that makes the second call.
            ctx->SetS32(6, 5111808);
            if (!v1)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 428u));
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 3450556ul);
                ctx->SetS32(6, ctx->GetS32(6) + -25472);
                sub_00455140(ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_0034A6D0 @ 0x0034A6D0
        public static void sub_0034A6D0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0034A6D0u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetS32(2, 5308416);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
            // Register 16 keeps the one-based index across the call.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            // 0x510000+20188 is 0x514EDC, the key word sub_0034A5E0 and sub_0034A678 reach through
            // 0x514D30+428.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20188u));
            ctx->SetS32(5, 5111808);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 3450612ul);
            ctx->SetS32(5, ctx->GetS32(5) + -25512);
            sub_00455030(ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
            var v1 = ctx->GetU64(2) == (ctx->GetU64(0));
            // Register 2 is preset to 0 so every failed test returns 0; there is no fallback call
            // here.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!v1)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                if (ctx->GetU64(2) == (ctx->GetU64(0)))
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                else
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
                ctx->SetS32(4, ctx->GetS32(16) + -1);
                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(4) ? 1u : 0u);
                var v2 = ctx->GetU64(2) != (ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!v2)
                {
                    // Unlike sub_0034A5E0, this returns the entry's address, base plus
                    // (index-1)*32, not the word stored there.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                    ctx->SetS32(4, ctx->GetS32(4) << 5);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_0034A748 @ 0x0034A748
        public static void sub_0034A748(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0034A748u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Register 3 takes field 376, the one sub_0034A3B8 clears; a zero field returns 0.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 376u));
            var v1 = ctx->GetU64(3) == (ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!v1)
            {
                ctx->SetS32(2, 5308416);
                ctx->SetS32(5, 5111808);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20188u));
                ctx->SetS32(5, ctx->GetS32(5) + -25512);
                ctx->SetU64(31, 3450744ul);
                // The one-based index is the word at offset 60 of the field-376 record, kept in
                // register 16 across the call.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u));
                sub_00455030(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                var v2 = ctx->GetU64(2) == (ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!v2)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    if (ctx->GetU64(2) == (ctx->GetU64(0)))
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    else
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
                    // Same range test as sub_0034A6D0: the entry is used when count >= index-1.
                    ctx->SetS32(4, ctx->GetS32(16) + -1);
                    ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(4) ? 1u : 0u);
                    var v3 = ctx->GetU64(2) != (ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!v3)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                        ctx->SetS32(4, ctx->GetS32(4) << 5);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        // The result is the entry address, base plus (index-1)*32; for index 1
                        // that is the base itself.
                        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(4));
                    }
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
