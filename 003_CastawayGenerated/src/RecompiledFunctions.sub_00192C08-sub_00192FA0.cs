/*
 * A set of small guest routines that run on the register file in CpuContext and the byte array
 * ram, following MIPS conventions: r0 reads as zero, r4–r7 carry arguments, r2 carries the result,
 * r29 is the stack pointer and r31 the return address. Each routine has a public entry that
 * consults RuntimeDispatcher and a private Body that does the work and returns by handing r31 to
 * RuntimeDispatcher.OnReturn. Some bodies write two fixed addresses into words 0 and 0x18 of an
 * object and then continue into a shared routine. Others dispatch through a table reached from an
 * object's first word, move or scale 12-byte blocks, or return constants and globals near
 * 0x005B7F40. Three bodies end by calling the next entry directly, so control falls from one
 * routine into the next.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Float;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // sub_00192C08 @ 0x00192C08
        public static unsafe void sub_00192C08(CpuContext* ctx, byte* ram)
        {
            // Every public entry here has this shape: it passes its own guest address to
            // RuntimeDispatcher.CheckEntry and, if that returns true, returns at once without
            // running the body. The calls between routines in this file all go through public
            // names, so the check also runs when one routine falls into the next.
            if (RuntimeDispatcher.CheckEntry(0x00192C08u, ctx, ram)) return;
            Body_00192C08(ctx, ram);
        }

        // sub_00192C08 @ 0x00192C08
        private static unsafe void Body_00192C08(CpuContext* ctx, byte* ram)
        {
            // Opens a 48-byte frame. r16 and r17 are spilled as 128-bit values at sp+0x20 and
            // sp+0x10 and r31 at sp+0, because this body reuses r16 and r17 and the nested calls
            // overwrite r31.
            ctx->SetS32(29, (ctx->GetS32(29) + -48));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));
            // Adding r0, which always reads as zero, is a plain register copy: the arguments r5
            // and r4 are parked in r16 and r17 so they survive the call to sub_0017C828.
            ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // r31 is set to the guest address after the call so that the callee's OnReturn comes
            // back here; the same pattern precedes the other nested calls below.
            ctx->SetU64(31, 0x00192C24u);
            ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
            sub_0017C828(ctx, ram);
            // 6029312 is 0x005C0000; adding 0xFFFF801E wraps modulo 2^32 to 0x005B801E, so r3
            // receives the zero-extended halfword stored there.
            ctx->SetS32(2, 6029312);
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0xFFFF801Eu));
            // A nonzero halfword skips the second call entirely, and r2 is then left holding
            // 0x005C0000 from the address setup rather than a result from a callee.
            if ((ctx->GetU64(3) != ctx->GetU64(0)))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
            }
            else
            {
                // Zero case: sub_003DE338 receives this routine's original second argument in r4
                // and its original first argument plus 176 in r5, so the order is swapped relative
                // to the incoming arguments.
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x00192C40u);
                ctx->SetS32(5, (ctx->GetS32(17) + 176));
                sub_003DE338(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
            }
            // Both arms restore r16 first; r17 and r31 are restored here and the frame is released
            // before returning through r31.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (ctx->GetS32(29) + 48));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_00192C58 @ 0x00192C58
        public static unsafe void sub_00192C58(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00192C58u, ctx, ram)) return;
            Body_00192C58(ctx, ram);
        }

        // sub_00192C58 @ 0x00192C58
        private static unsafe void Body_00192C58(CpuContext* ctx, byte* ram)
        {
            // LoadDoubleLeft at +0xB7 and LoadDoubleRight at +0xB0 together fetch the 8 bytes at
            // r4+0xB0 into r2 without needing 8-byte alignment; with the word at +0xB8 this covers
            // 12 bytes.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 0xB7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 0xB0u);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0xB8u));
            // The matching store pair writes those 8 bytes to r5+0..7 and the word goes to r5+8,
            // so the 12-byte block at r4+0xB0 is copied to r5; r2 and r3 are clobbered.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 0x7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x8u, ctx->GetU32(3));
            // Continues into sub_00192C70 with r4 through r8 still as the caller left them and
            // without setting r31, so sub_00192C70 returns straight to this routine's caller.
            sub_00192C70(ctx, ram);
        }

        // sub_00192C70 @ 0x00192C70
        public static unsafe void sub_00192C70(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00192C70u, ctx, ram)) return;
            Body_00192C70(ctx, ram);
        }

        // sub_00192C70 @ 0x00192C70
        private static unsafe void Body_00192C70(CpuContext* ctx, byte* ram)
        {
            // Reserves a 16-byte scratch area; no call is made, so r31 is neither saved nor
            // changed.
            ctx->SetS32(29, (ctx->GetS32(29) + -16));
            // r2 = r4 + 148 (0x94), so the reads at r2+8 and r2+4 are the words at r4+0x9C and
            // r4+0x98; together with r4+0x94 they form three values, and the word at r4+0x90 in f0
            // is their common factor.
            ctx->SetS32(2, (ctx->GetS32(4) + 148));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x90u));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x94u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x8u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x4u));
            ref FpuRegFile fpu = ref ctx->F;
            // Each of the three is multiplied by f0 through Ps2Float.Mul; with a factor of 2.0 and
            // inputs 1.0, 3.0 and 0.5 the products are 2.0, 6.0 and 1.0.
            fpu[3] = Mul(fpu[3], fpu[0]);
            fpu[1] = Mul(fpu[1], fpu[0]);
            fpu[2] = Mul(fpu[2], fpu[0]);
            // The products land at sp+0, sp+4 and sp+8 in the same order as their sources at 0x94,
            // 0x98 and 0x9C, even though the stores are issued out of order.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x8u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x4u, ctx->GetFpuBits(2));
            // The scaled 12-byte block is copied from the stack to the address in r8 with the
            // unaligned double-word pair plus a word, so r8 need not be 8-byte aligned.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(8) + 0x7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 0x8u, ctx->GetU32(3));
            // The scratch block is then zeroed, and a zero word is also stored at the address in
            // r6.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x8u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x4u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(0));
            // Copying the now-zeroed block to r7 writes three zero words there, so r7 receives 12
            // bytes of zeros while r8 received the scaled values; r9 and r10 are clobbered.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 0x7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29));
            ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(7) + 0x7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0x8u, ctx->GetU32(10));
            ctx->SetS32(29, (ctx->GetS32(29) + 16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_00192CE8 @ 0x00192CE8
        public static unsafe void sub_00192CE8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00192CE8u, ctx, ram)) return;
            Body_00192CE8(ctx, ram);
        }

        // sub_00192CE8 @ 0x00192CE8
        private static unsafe void Body_00192CE8(CpuContext* ctx, byte* ram)
        {
            // Opens a 64-byte frame: sp+0x30 holds r31, sp+0x20..0x2B is a 12-byte staging block
            // that starts zeroed, and sp+0x00 and sp+0x0C are two 12-byte slots later passed to
            // sub_00193108.
            ctx->SetS32(29, (ctx->GetS32(29) + -64));
            ctx->SetS32(3, 4915200);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetU32(0));
            ctx->SetS32(2, (ctx->GetS32(29) + 32));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetU64(31));
            ctx->SetS32(6, 4915200);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x28u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x24u, ctx->GetU32(0));
            // r3 is 0x004B0000 here, so f1 is the word at 0x004B3758; r2 points at the staging
            // block.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x3758u));
            // These two copies move the zeroed staging block into sp+0x0C and then into sp+0; both
            // slots are overwritten again before the call.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 0x27u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 0x20u);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x28u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 0x13u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 0xCu);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x14u, ctx->GetU32(5));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 0x13u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 0xCu);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x14u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 0x7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x8u, ctx->GetU32(3));
            // The staging block becomes three copies of f1.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x8u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x4u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetFpuBits(1));
            // r6 is 0x004B0000, so f0 is the word at 0x004B375C.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x375Cu));
            // The f1 triple is copied to sp+0 before the staging block is refilled, so the first
            // slot keeps f1 in all three words.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 0x27u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 0x20u);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x28u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 0x7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x8u, ctx->GetU32(3));
            // The staging block now holds three copies of f0, and the copy that follows places
            // them in sp+0x0C.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x4u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x8u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetFpuBits(0));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 0x27u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 0x20u);
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x28u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 0x13u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 0xCu);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x14u, ctx->GetU32(9));
            // sub_00193108 gets the caller's r4 unchanged and r5 = sp, a 24-byte area holding the
            // word from 0x004B3758 three times and then the word from 0x004B375C three times; r6
            // still holds 0x004B0000.
            ctx->SetU64(31, 0x00192D90u);
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_00193108(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x30u));
            ctx->SetS32(29, (ctx->GetS32(29) + 64));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_00192DA0 @ 0x00192DA0
        public static unsafe void sub_00192DA0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00192DA0u, ctx, ram)) return;
            Body_00192DA0(ctx, ram);
        }

        // sub_00192DA0 @ 0x00192DA0
        private static unsafe void Body_00192DA0(CpuContext* ctx, byte* ram)
        {
            // Raises sp by 16 and falls into sub_00192DA8 without touching r31, so sub_00192DA8
            // returns to this routine's caller with sp 16 bytes higher than it was on entry here.
            ctx->SetS32(29, (ctx->GetS32(29) + 16));
            sub_00192DA8(ctx, ram);
        }

        // sub_00192DA8 @ 0x00192DA8
        public static unsafe void sub_00192DA8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00192DA8u, ctx, ram)) return;
            Body_00192DA8(ctx, ram);
        }

        // sub_00192DA8 @ 0x00192DA8
        private static unsafe void Body_00192DA8(CpuContext* ctx, byte* ram)
        {
            // Spills r16 as a 128-bit value and r31, then keeps the object pointer from r4 in r16
            // across the call to sub_0017C920.
            ctx->SetS32(29, (ctx->GetS32(29) + -32));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x00192DBCu);
            ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
            sub_0017C920(ctx, ram);
            // 4915200 is 0x004B0000; adding 13568 and 13232 gives 0x004B3500 and 0x004B33B0.
            ctx->SetS32(3, 4915200);
            ctx->SetS32(4, 4915200);
            ctx->SetS32(3, (ctx->GetS32(3) + 13568));
            ctx->SetS32(4, (ctx->GetS32(4) + 13232));
            // These stores come after sub_0017C920 returns, so they replace whatever that call
            // left in the object's words at +0x18 and +0.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x18u, ctx->GetU32(3));
            // r2 returns the object pointer itself.
            ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(4));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (ctx->GetS32(29) + 32));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_00192DE8 @ 0x00192DE8
        public static unsafe void sub_00192DE8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00192DE8u, ctx, ram)) return;
            Body_00192DE8(ctx, ram);
        }

        // sub_00192DE8 @ 0x00192DE8
        private static unsafe void Body_00192DE8(CpuContext* ctx, byte* ram)
        {
            ctx->SetS32(29, (ctx->GetS32(29) + -16));
            // Stores the same pair of addresses as sub_00192DA8 (0x004B3500 at +0x18, 0x004B33B0
            // at +0), but before the call, so sub_00193000 already sees them; r5 and r6 pass
            // through untouched.
            ctx->SetS32(2, 4915200);
            ctx->SetS32(3, 4915200);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, (ctx->GetS32(2) + 13568));
            ctx->SetS32(3, (ctx->GetS32(3) + 13232));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x18u, ctx->GetU32(2));
            ctx->SetU64(31, 0x00192E0Cu);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
            // r4 is still the object pointer, and r2 on return is whatever sub_00193000 leaves.
            sub_00193000(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (ctx->GetS32(29) + 16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_00192E18 @ 0x00192E18
        public static unsafe void sub_00192E18(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00192E18u, ctx, ram)) return;
            Body_00192E18(ctx, ram);
        }

        // sub_00192E18 @ 0x00192E18
        private static unsafe void Body_00192E18(CpuContext* ctx, byte* ram)
        {
            // Raises sp by 16 and falls into sub_00192E20, which returns to this routine's caller;
            // sp ends 16 bytes higher than on entry here.
            ctx->SetS32(29, (ctx->GetS32(29) + 16));
            sub_00192E20(ctx, ram);
        }

        // sub_00192E20 @ 0x00192E20
        public static unsafe void sub_00192E20(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00192E20u, ctx, ram)) return;
            Body_00192E20(ctx, ram);
        }

        // sub_00192E20 @ 0x00192E20
        private static unsafe void Body_00192E20(CpuContext* ctx, byte* ram)
        {
            ctx->SetS32(29, (ctx->GetS32(29) + -16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // The object's first word points to a table; the halfword at +0x158 of that table is
            // an offset and the word at +0x15C is the routine address.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            // The (short) cast sign-extends the offset: a halfword of 0xFFF8 becomes -8, which
            // moves r4 back 8 bytes before the call.
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x158u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x15Cu));
            // r5 is loaded with the target address, so the callee sees that address in r5 rather
            // than the caller's second argument.
            uint t9_0 = ctx->GetU32(5);
            ctx->SetU64(31, 0x00192E3Cu);
            ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(3)));
            // CallIndirect jumps to the guest address read from the table; r2 after it becomes
            // this routine's result.
            RuntimeDispatcher.CallIndirect(t9_0, ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (ctx->GetS32(29) + 16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_00192E48 @ 0x00192E48
        public static unsafe void sub_00192E48(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00192E48u, ctx, ram)) return;
            Body_00192E48(ctx, ram);
        }

        // sub_00192E48 @ 0x00192E48
        private static unsafe void Body_00192E48(CpuContext* ctx, byte* ram)
        {
            ctx->SetS32(29, (ctx->GetS32(29) + -16));
            ctx->SetS32(2, 4915200);
            ctx->SetS32(3, 4915200);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, (ctx->GetS32(2) + 13568));
            // Writes 0x004B3500 at +0x18 like the routines above, but 0x004B2EA0 (0x004B0000 plus
            // 11936) at +0, and then calls sub_00193000 with r5 untouched.
            ctx->SetS32(3, (ctx->GetS32(3) + 11936));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x18u, ctx->GetU32(2));
            ctx->SetU64(31, 0x00192E6Cu);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
            sub_00193000(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (ctx->GetS32(29) + 16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_00192E78 @ 0x00192E78
        public static unsafe void sub_00192E78(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00192E78u, ctx, ram)) return;
            Body_00192E78(ctx, ram);
        }

        // sub_00192E78 @ 0x00192E78
        private static unsafe void Body_00192E78(CpuContext* ctx, byte* ram)
        {
            ctx->SetS32(29, (ctx->GetS32(29) + -16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x00192E88u);
            // Calls sub_003C03B0 with 220 in r4, then passes its r2 result as-is to sub_0017D8F8
            // as r4.
            ctx->SetS32(4, 220);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x00192E90u);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_0017D8F8(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (ctx->GetS32(29) + 16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_00192EA0 @ 0x00192EA0
        public static unsafe void sub_00192EA0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00192EA0u, ctx, ram)) return;
            Body_00192EA0(ctx, ram);
        }

        // sub_00192EA0 @ 0x00192EA0
        private static unsafe void Body_00192EA0(CpuContext* ctx, byte* ram)
        {
            ctx->SetS32(29, (ctx->GetS32(29) + -16));
            // Forwards r4–r7 unchanged to sub_0017D8F8; the frame exists only to keep r31 across
            // the call, and the callee's r2 is the result.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x00192EB0u);
            sub_0017D8F8(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (ctx->GetS32(29) + 16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_00192EC0 @ 0x00192EC0
        public static unsafe void sub_00192EC0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00192EC0u, ctx, ram)) return;
            Body_00192EC0(ctx, ram);
        }

        // sub_00192EC0 @ 0x00192EC0
        private static unsafe void Body_00192EC0(CpuContext* ctx, byte* ram)
        {
            ctx->SetS32(29, (ctx->GetS32(29) + -16));
            ctx->SetS32(2, 4915200);
            ctx->SetS32(3, 4915200);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, (ctx->GetS32(2) + 13568));
            ctx->SetS32(3, (ctx->GetS32(3) + 11936));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x18u, ctx->GetU32(2));
            // Otherwise identical to sub_00192E48, except that r5 is set to 2 for sub_00193000.
            ctx->SetS32(5, 2);
            ctx->SetU64(31, 0x00192EE8u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
            sub_00193000(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (ctx->GetS32(29) + 16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_00192EF8 @ 0x00192EF8
        public static unsafe void sub_00192EF8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00192EF8u, ctx, ram)) return;
            Body_00192EF8(ctx, ram);
        }

        // sub_00192EF8 @ 0x00192EF8
        private static unsafe void Body_00192EF8(CpuContext* ctx, byte* ram)
        {
            ctx->SetS32(29, (ctx->GetS32(29) + -16));
            // r6 keeps the object pointer; a zero r4 skips the dispatch, and r2 is then returned
            // as the caller left it.
            ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
            bool neq_0 = (ctx->GetU64(6) != ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (neq_0)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(5, 3);
                // The table reached from the object's first word is read at +0x30 for a signed
                // 16-bit offset and at +0x34 for the target; r4 is moved by the offset and r5 is
                // set to 3.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x30u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x34u));
                uint t9_1 = ctx->GetU32(3);
                ctx->SetU64(31, 0x00192F20u);
                ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(t9_1, ctx, ram);
            }
            // r31 was saved before the test and is restored here on both paths.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (ctx->GetS32(29) + 16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_00192F30 @ 0x00192F30
        public static unsafe void sub_00192F30(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00192F30u, ctx, ram)) return;
            Body_00192F30(ctx, ram);
        }

        // sub_00192F30 @ 0x00192F30
        private static unsafe void Body_00192F30(CpuContext* ctx, byte* ram)
        {
            // Returns the address 0x005B7F40 in r2 (5963776 = 0x005B0000, plus 32576 = 0x7F40).
            ctx->SetS32(2, 5963776);
            ctx->SetS32(2, (ctx->GetS32(2) + 32576));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_00192F40 @ 0x00192F40
        public static unsafe void sub_00192F40(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00192F40u, ctx, ram)) return;
            Body_00192F40(ctx, ram);
        }

        // sub_00192F40 @ 0x00192F40
        private static unsafe void Body_00192F40(CpuContext* ctx, byte* ram)
        {
            // Returns the 32-bit word at 0x005B7F4C; r3 is left holding 0x005B0000.
            ctx->SetS32(3, 5963776);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x7F4Cu));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_00192F50 @ 0x00192F50
        public static unsafe void sub_00192F50(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00192F50u, ctx, ram)) return;
            Body_00192F50(ctx, ram);
        }

        // sub_00192F50 @ 0x00192F50
        private static unsafe void Body_00192F50(CpuContext* ctx, byte* ram)
        {
            // Returns the word at 0x005B7F50, the word right after the one sub_00192F40 reads.
            ctx->SetS32(3, 5963776);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x7F50u));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_00192F60 @ 0x00192F60
        public static unsafe void sub_00192F60(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00192F60u, ctx, ram)) return;
            Body_00192F60(ctx, ram);
        }

        // sub_00192F60 @ 0x00192F60
        private static unsafe void Body_00192F60(CpuContext* ctx, byte* ram)
        {
            // Returns the halfword at 0x005B7F54 zero-extended, so 0xFFFF comes back as 65535, not
            // -1.
            ctx->SetS32(3, 5963776);
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x7F54u));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_00192F90 @ 0x00192F90
        public static unsafe void sub_00192F90(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00192F90u, ctx, ram)) return;
            Body_00192F90(ctx, ram);
        }

        // sub_00192F90 @ 0x00192F90
        private static unsafe void Body_00192F90(CpuContext* ctx, byte* ram)
        {
            // Returns the constant 4 in r2 without touching memory.
            ctx->SetS32(2, 4);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_00192F98 @ 0x00192F98
        public static unsafe void sub_00192F98(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00192F98u, ctx, ram)) return;
            Body_00192F98(ctx, ram);
        }

        // sub_00192F98 @ 0x00192F98
        private static unsafe void Body_00192F98(CpuContext* ctx, byte* ram)
        {
            // Returns the constant 1 in r2 without touching memory.
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_00192FA0 @ 0x00192FA0
        public static unsafe void sub_00192FA0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00192FA0u, ctx, ram)) return;
            Body_00192FA0(ctx, ram);
        }

        // sub_00192FA0 @ 0x00192FA0
        private static unsafe void Body_00192FA0(CpuContext* ctx, byte* ram)
        {
            // Forwards all argument registers to sub_003D1760 and keeps r31 in a 16-byte frame
            // across the call; r2 is whatever that routine leaves.
            ctx->SetS32(29, (ctx->GetS32(29) + -16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x00192FB0u);
            sub_003D1760(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (ctx->GetS32(29) + 16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
