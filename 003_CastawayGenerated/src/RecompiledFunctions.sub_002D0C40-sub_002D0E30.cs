/*
 * Two routines act on emulated PS2 CPU state: each takes the register context and RAM, reads its
 * arguments from MIPS registers, and returns through RuntimeDispatcher.OnReturn with the address
 * in register 31. sub_002D0C40 works on an object whose address arrives in register 4. It clears
 * three handler slots after calling through them, runs a chain of calls on the object's nonzero
 * fields, and calls sub_003C0480 on the object when bit 0 of register 5 is set. sub_002D0E30 tests
 * a global state word for 51 or 52 and keeps a counter for state 51. On the first and second
 * counts, or on state 52, it calls sub_002BBBF0 with fixed arguments, but only while another
 * global word is nonzero. Both routines save register 31 in a frame below register 29 and restore
 * it before returning.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Register 16 holds the object address and register 17 the flag word for the whole body,
        /// which is why both are saved first and restored at the end.
        /// </summary>
        public static unsafe void sub_002D0C40(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the body is skipped entirely, so no frame is pushed and
            // none of the stores below happen.
            if (RuntimeDispatcher.CheckEntry(0x002D0C40, ctx, ram)) return;

            // Reserves a 48-byte frame with the return address at offset 0, register 17's 128-bit
            // value at 16 and register 16's at 32; the epilogue reads them back from the same
            // offsets before adding 48.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            ctx->SetS32(2, 5046272);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            ctx->SetS32(2, ctx->GetS32(2) + 13728);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            // Adding register 0, the MIPS zero register, is a plain copy: register 16 becomes the
            // object address and register 17 the flags.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // The word at offset 132 is set here to one constant address and overwritten near the
            // end with another, so every routine called in between sees the first value.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132, ctx->GetU32(2));
            // If the word at offset 140 is nonzero it is passed to sub_00279AB8 and then zeroed; a
            // zero word skips both steps.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140));
            bool b = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            if (!b)
            {
                // Register 31 is loaded with the address the callee returns to, as is done before
                // every call below.
                ctx->SetU64(31, 2952308);
                sub_00279AB8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140, ctx->GetU32(0));
            }
            ctx->SetS32(2, 5308416);
            ctx->SetS32(5, 52);
            ctx->SetU64(31, 2952328);
            // sub_00277398 is called unconditionally, with a global word as its first argument and
            // 52 as its second.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20256));
            sub_00277398(ctx, ram);
            // Offsets 148, 152 and 144 are handled alike: a nonzero slot points to something whose
            // word at 132 addresses a table. The signed halfword at table+8 is added to the slot
            // value to form register 4, and the word at table+12 is called indirectly with
            // register 5 set to 3. Example: a slot value of 4096 with a halfword of -8 passes
            // 4088.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148));
            bool c = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(5, 3);
            if (!c)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                uint d = ctx->GetU32(3);
                ctx->SetU64(31, 2952360);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(d, ctx, ram);
            }
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152));
            bool e = ctx->GetU64(6) == ctx->GetU64(0);
            // Offset 148 is zeroed after its own handler has run and before the handler for 152 is
            // called; 152 and 144 are cleared the same way, so each slot reads zero once its
            // handler returns.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148, ctx->GetU32(0));
            if (!e)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132));
                ctx->SetS32(5, 3);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                uint f = ctx->GetU32(3);
                ctx->SetU64(31, 2952396);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(f, ctx, ram);
            }
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
            bool g = ctx->GetU64(6) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 152, ctx->GetU32(0));
            if (!g)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132));
                ctx->SetS32(5, 3);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                uint h = ctx->GetU32(3);
                ctx->SetU64(31, 2952432);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(h, ctx, ram);
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144, ctx->GetU32(0));
            ctx->SetS32(2, 26);
            ctx->SetS32(3, 4784128);
            // The object's first word gates the whole block of field calls; when it is zero,
            // execution goes straight to sub_002800F0.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool i = ctx->GetU64(4) == ctx->GetU64(0);
            // The store of 26 to a global happens whether or not the block runs.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 10504, ctx->GetU32(2));
            if (!i)
            {
                // Three unconditional calls pair the words at offsets 4, 8 and 12 with the
                // addresses of the object's own regions at 40, 56 and 72.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                ctx->SetU64(31, 2952468);
                ctx->SetS32(5, ctx->GetS32(16) + 40);
                sub_0027B450(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                ctx->SetU64(31, 2952480);
                ctx->SetS32(5, ctx->GetS32(16) + 56);
                sub_0027B820(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                ctx->SetU64(31, 2952492);
                ctx->SetS32(5, ctx->GetS32(16) + 72);
                sub_0027BB08(ctx, ram);
                ctx->SetS32(3, ctx->GetS32(16) + 88);
                // Register 4 becomes a flag. It is set to 1 when the word at offset 96 (88+8) or
                // the word at offset 88 is nonzero, and it stays 0 only when both are zero.
                // Register 5 carries the address of offset 88 into the call.
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
                bool j = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                if (!j)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                        goto L0;
                }
                ctx->SetS32(4, 1);
                L0:;
                bool k = ctx->GetU64(4) == ctx->GetU64(0);
                // Register 3 is set again after the call so the following test does not depend on
                // what sub_002807D8 leaves in it; the same flag test is then applied to offsets
                // 112 and 104.
                ctx->SetS32(3, ctx->GetS32(16) + 104);
                if (!k)
                {
                    ctx->SetU64(31, 2952544);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                    sub_002807D8(ctx, ram);
                    ctx->SetS32(3, ctx->GetS32(16) + 104);
                }
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
                bool l = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                if (!l)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                        goto L1;
                }
                ctx->SetS32(4, 1);
                L1:;
                // From here on, register 4 holds the next field to test. Each nonzero word among
                // offsets 20 (only under the flag), 24, 28, 32 and 36 is passed to its own
                // routine, the last four with the word at offset 124 as second argument. The next
                // field is loaded whichever branch is taken.
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
                }
                else
                {
                    ctx->SetU64(31, 2952596);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
                    sub_0027C518(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
                }
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
                }
                else
                {
                    ctx->SetU64(31, 2952616);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124));
                    sub_00280B68(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
                }
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
                }
                else
                {
                    ctx->SetU64(31, 2952636);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124));
                    sub_0027A488(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
                }
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
                }
                else
                {
                    ctx->SetU64(31, 2952656);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124));
                    sub_0027A7C8(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
                }
                if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                {
                    ctx->SetU64(31, 2952676);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124));
                    sub_0027B058(ctx, ram);
                }
            }
            ctx->SetU64(31, 2952684);
            // No arguments are set for sub_002800F0 here. Its result in register 2 becomes the
            // first argument to sub_002803B0, along with the object address plus 128 and a
            // constant address.
            sub_002800F0(ctx, ram);
            ctx->SetS32(6, 5046272);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(6) + 4992);
            ctx->SetU64(31, 2952704);
            ctx->SetS32(5, ctx->GetS32(16) + 128);
            sub_002803B0(ctx, ram);
            ctx->SetS32(2, 4980736);
            // Only bit 0 of the saved flags is tested: an odd value such as 3 calls sub_003C0480
            // with the object, while an even value such as 2 skips the call.
            ctx->SetU64(3, ctx->GetU64(17) & 1);
            ctx->SetS32(2, ctx->GetS32(2) + -2192);
            bool m = ctx->GetU64(3) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132, ctx->GetU32(2));
            if (!m)
            {
                ctx->SetU64(31, 2952732);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003C0480(ctx, ram);
            }
            // Restores registers 16, 17 and 31 from the frame and pops 48 bytes; OnReturn then
            // receives the restored return address.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Acts only when a global state word is 51 or 52; any other value returns at once after
        /// popping the 16-byte frame.
        /// </summary>
        public static unsafe void sub_002D0E30(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002D0E30, ctx, ram)) return;

            ctx->SetS32(2, 4849664);
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // Adding 4294941788 to a 32-bit address wraps modulo 2^32, so this reads 25508 bytes
            // below the base. The counter read further down sits 4 bytes higher, at base minus
            // 25504.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294941788));
            ctx->SetS32(3, 51);
            bool b = ctx->GetU64(4) == ctx->GetU64(3);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!b)
            {
                ctx->SetS32(2, 52);
                bool c = ctx->GetU64(4) == ctx->GetU64(2);
                // Register 31 is reloaded from the frame on every path before returning, because
                // the calls to sub_002BBBF0 overwrite it.
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                if (c)
                    goto L0;
                goto L2;
            }
            ctx->SetS32(2, 4849664);
            ctx->SetS32(4, 1);
            // For state 51 the counter is incremented and stored back before any test, so it grows
            // on every call. Only the new values 1 and 2 lead to a call; a count of 3 or more does
            // nothing else.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294941792));
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            bool d = !(ctx->GetU64(3) == ctx->GetU64(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294941792, ctx->GetU32(3));
            if (!d)
            {
                ctx->SetS32(2, 5308416);
                ctx->SetS32(3, 5046272);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19460));
                ctx->SetS32(6, ctx->GetS32(3) + 5048);
                ctx->SetS32(2, 5046272);
                // When the global word at offset 19460 is zero the call is skipped; the same guard
                // applies to all three calls to sub_002BBBF0.
                bool e = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(7, ctx->GetS32(2) + 5064);
                if (e)
                    goto L1;
                // Arguments for the count-1 call: register 5 is 51, registers 8 and 9 are 0, and
                // registers 6, 7 and 10 are constant addresses.
                ctx->SetS32(10, 2949120);
                ctx->SetS32(5, 51);
                ctx->SetS32(10, ctx->GetS32(10) + 3632);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 2952872);
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                sub_002BBBF0(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                goto L2;
            }
            // The count-2 call matches the count-1 call, except that register 7 uses offset 5088
            // instead of 5064 and register 9 is 1.
            ctx->SetS32(2, 2);
            bool g = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            if (g)
                goto L2;
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, 5046272);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19460));
            ctx->SetS32(6, ctx->GetS32(3) + 5048);
            ctx->SetS32(2, 5046272);
            bool h = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(7, ctx->GetS32(2) + 5088);
            if (h)
                goto L2;
            ctx->SetS32(10, 2949120);
            ctx->SetS32(5, 51);
            ctx->SetS32(10, ctx->GetS32(10) + 3632);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2952944);
            ctx->SetS32(9, 1);
            sub_002BBBF0(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            goto L2;
        // State 52 leaves the counter untouched. It passes 52 in register 5, offsets 5104 and 5120
        // in registers 6 and 7, and 1 in register 9.
        L0:;
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, 5046272);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19460));
            ctx->SetS32(6, ctx->GetS32(3) + 5104);
            ctx->SetS32(2, 5046272);
            bool j = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(7, ctx->GetS32(2) + 5120);
            if (!j)
            {
                ctx->SetS32(10, 2949120);
                ctx->SetS32(5, 52);
                ctx->SetS32(10, ctx->GetS32(10) + 3632);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 2953004);
                ctx->SetS32(9, 1);
                sub_002BBBF0(ctx, ram);
            }
        L1:;
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // All exits meet here to pop the 16-byte frame and return to the address in register 31.
        L2:;
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
