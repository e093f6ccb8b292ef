/*
 * Routines that run on an emulated MIPS register context and a byte array of guest RAM. Each first
 * asks RuntimeDispatcher.CheckEntry whether to skip its body; all but one finish by passing
 * register 31, the return address, to OnReturn. The registers follow MIPS roles: 29 is the stack
 * pointer, 4 and 5 carry arguments, 2 carries a result, and register 0 is used as zero for tests
 * and clears. Many routines dispatch through an object's table: they read a table pointer, then a
 * signed 16-bit adjustment and a target address from a pair of neighbouring offsets, add the
 * adjustment to the object pointer in register 4, and call the target with CallIndirect. The rest
 * fill fixed header fields in the record that register 5 points to, or are empty stubs.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // sub_003E42A0 @ 0x3E42A0
        public static unsafe void sub_003E42A0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true, the routine returns before building its 48-byte frame,
            // so no register or memory is touched.
            if (RuntimeDispatcher.CheckEntry(0x3E42A0u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
            (*ctx).SetS32(2, 4849664);
            // Registers 16 and 17 are spilled to sp+32 and sp+16 because the body keeps the two
            // incoming arguments in them across the indirect calls. Both are reloaded from these
            // slots before the frame is released.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(17));
            (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            (*ctx).SetS32(6, (int) Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 1664u));
            (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            // The zero test on the word at global base +1664 is taken before the return address is
            // saved. The first dispatch runs only when that word is nonzero.
            bool brtmp0 = (*ctx).GetU64(6) == (*ctx).GetU64(0);
            // The return address is saved at sp+0 because each call below overwrites register 31
            // with its own resume address.
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU64(31));
            if (!brtmp0)
            {
                (*ctx).SetS32(2, (int) Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 8u));
                (*ctx).SetS32(4, (int) (short) Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 32u));
                (*ctx).SetS32(3, (int) Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 36u));
                // The table pointer comes from the global object's field at +8, and the entry is
                // the halfword at +32 with the target at +36. Register 4 becomes the global object
                // plus the sign-extended halfword, so an object at X with a halfword of -8 is
                // called with X-8. The target is latched before register 31 is set to the resume
                // address.
                uint calltmp0 = (*ctx).GetU32(3);
                (*ctx).SetU64(31, 0x3E42D8u);
                (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(calltmp0, ctx, ram);
            }
            (*ctx).SetS32(2, 4849664);
            (*ctx).SetS32(5, (int) Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 1648u));
            // A second global word, at base +1648, is dispatched the same way only when it is
            // nonzero. Here the table pointer is the object's first word and the entry sits at
            // +24/+28.
            if ((*ctx).GetU64(5) != (*ctx).GetU64(0))
            {
                (*ctx).SetS32(2, (int) Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 0u));
                (*ctx).SetS32(4, (int) (short) Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 24u));
                (*ctx).SetS32(3, (int) Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 28u));
                uint calltmp1 = (*ctx).GetU32(3);
                (*ctx).SetU64(31, 0x3E42FCu);
                (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(calltmp1, ctx, ram);
            }
            (*ctx).SetU64(31, 0x3E4304u);
            // This is a direct call. Register 31 is set just above, so that sub_003E6F18 resumes
            // this routine at 0x3E4304.
            sub_003E6F18(ctx, ram);
            (*ctx).SetS32(3, (int) Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0u));
            (*ctx).SetS32(4, (int) (short) Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 184u));
            (*ctx).SetS32(2, (int) Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 188u));
            // The first argument, kept in register 16, is always dispatched through its table
            // entry at +184/+188. So on entry register 4 must point to an object whose first word
            // is a usable table pointer.
            uint calltmp2 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x3E4318u);
            (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(calltmp2, ctx, ram);
            // The second argument, kept in register 17, decides whether entry +192/+196 is also
            // called on the first argument. Both branches reload register 16 from sp+32, and the
            // else branch does so only after its call.
            if ((*ctx).GetU64(17) == (*ctx).GetU64(0))
            {
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
            }
            else
            {
                (*ctx).SetS32(2, (int) Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0u));
                (*ctx).SetS32(4, (int) (short) Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 192u));
                (*ctx).SetS32(3, (int) Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 196u));
                uint calltmp3 = (*ctx).GetU32(3);
                (*ctx).SetU64(31, 0x3E4334u);
                (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(calltmp3, ctx, ram);
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
            }
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
            // The stack pointer is raised by 48 to match the earlier drop, and then the restored
            // register 31 goes to OnReturn.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        // sub_003E4348 @ 0x3E4348
        public static unsafe void sub_003E4348(CpuContext* ctx, byte* ram)
        {
            // This is a leaf routine with no frame, which reads only register 4 and a global.
            if (RuntimeDispatcher.CheckEntry(0x3E4348u, ctx, ram)) return;
            (*ctx).SetS32(2, (int) Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 8u));
            // When the word at argument+8 is zero, the routine returns 1 in register 2. Otherwise
            // it returns the word at the global base plus 4294966720u, which wraps in uint
            // arithmetic to base minus 576.
            bool brtmp0 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
            (*ctx).SetS32(3, 4849664);
            if (!brtmp0)
            {
                (*ctx).SetS32(2, 1);
                // This is the early return for the zero case. Register 2 already holds 1, and the
                // global at base-576 is not read.
                RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
                return;
            }
            (*ctx).SetS32(2, (int) Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294966720u));
            // This is the nonzero path, with the loaded global word left in register 2.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        // sub_003E4368 @ 0x3E4368
        public static unsafe void sub_003E4368(CpuContext* ctx, byte* ram)
        {
            // A 16-byte frame exists only to keep register 31 across the indirect call.
            if (RuntimeDispatcher.CheckEntry(0x3E4368u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
            (*ctx).SetS32(2, 5963776);
            // The object pointer is read from 5963776 plus 4294936180u, which wraps to 5963776
            // minus 31116. The incoming register 4 is ignored, because register 4 is overwritten
            // before the call.
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU64(31));
            (*ctx).SetS32(5, (int) Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294936180u));
            (*ctx).SetS32(3, (int) Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 0u));
            (*ctx).SetS32(4, (int) (short) Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 240u));
            (*ctx).SetS32(2, (int) Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 244u));
            // Table entry +240/+244 is used. The callee gets the adjusted object pointer in
            // register 4 and the unadjusted one in register 5, which replaces the caller's second
            // argument.
            uint calltmp0 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x3E438Cu);
            (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(calltmp0, ctx, ram);
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        // sub_003E4398 @ 0x3E4398
        public static unsafe void sub_003E4398(CpuContext* ctx, byte* ram)
        {
            // This routine has the same shape as sub_003E4368 and reads the same global object,
            // but it differs in the table entry it calls.
            if (RuntimeDispatcher.CheckEntry(0x3E4398u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
            (*ctx).SetS32(2, 5963776);
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU64(31));
            (*ctx).SetS32(5, (int) Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294936180u));
            (*ctx).SetS32(3, (int) Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 0u));
            (*ctx).SetS32(4, (int) (short) Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 248u));
            (*ctx).SetS32(2, (int) Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 252u));
            // Table entry +248/+252 is called. As in sub_003E4368, register 5 holds the raw object
            // pointer and register 4 the adjusted one.
            uint calltmp0 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x3E43BCu);
            (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(calltmp0, ctx, ram);
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        // sub_003E43C8 @ 0x3E43C8
        public static unsafe void sub_003E43C8(CpuContext* ctx, byte* ram)
        {
            // A 64-byte frame keeps registers 16, 17 and 18 at sp+48, sp+32 and sp+16, with
            // register 31 at sp+0.
            if (RuntimeDispatcher.CheckEntry(0x3E43C8u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(16));
            // Register 18 is saved so that it can hold the incoming argument through both calls.
            // Register 5 is later set to that argument plus 24.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(18));
            (*ctx).SetS32(16, 4849664);
            (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // Register 17 is spilled after register 16 and register 18. Until it is reset to the
            // global base just before the first call, it still holds the caller's value.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(17));
            (*ctx).SetS32(4, (int) Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 1832u));
            // Register 31 is saved only after register 4 is loaded with the word at global base
            // +1832, which becomes the argument to sub_003F62F0.
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU64(31));
            (*ctx).SetU64(31, 0x3E43F0u);
            (*ctx).SetS32(17, 4849664);
            // Registers 16 and 17 both hold the global base. Because they are preserved across
            // calls, they can be used for addressing after the call returns.
            sub_003F62F0(ctx, ram);
            (*ctx).SetS32(5, (int) Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 1832u));
            (*ctx).SetS32(2, (int) Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 0u));
            (*ctx).SetS32(4, (int) (short) Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 56u));
            (*ctx).SetS32(3, (int) Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 60u));
            uint calltmp0 = (*ctx).GetU32(3);
            (*ctx).SetU64(31, 0x3E4408u);
            (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
            // The word at base +1832 is read again rather than reused, because register 4 was
            // given up as the argument to the direct call. Table entry +56/+60 is then called on
            // it.
            RuntimeDispatcher.CallIndirect(calltmp0, ctx, ram);
            (*ctx).SetS32(2, 4849664);
            (*ctx).SetS32(8, 4849664);
            (*ctx).SetS32(6, (int) Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 1656u));
            (*ctx).SetS32(7, 4849664);
            (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 4294966744u));
            (*ctx).SetS32(5, (*ctx).GetS32(18) + 24);
            (*ctx).SetS32(2, (int) Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 0u));
            (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4294966740u));
            (*ctx).SetS32(4, (int) (short) Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 40u));
            (*ctx).SetS32(3, (int) Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 44u));
            // Three float words near the global base are shifted. The word at base-552
            // (4294966744u wrapped) moves to base-548, and the word at base-556 moves to base-552.
            // Registers 2, 7, 8 and 17 all hold the same base.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(7) + 4294966748u, (*ctx).GetFpuBits(1));
            (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
            uint calltmp1 = (*ctx).GetU32(3);
            (*ctx).SetU64(31, 0x3E4440u);
            // This store comes before the indirect call, so the callee already sees the shifted
            // values at base-548 and base-552.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(8) + 4294966744u, (*ctx).GetFpuBits(0));
            // The call runs on the object at global base +1656 with entry +40/+44, and register 5
            // holds the argument plus 24.
            RuntimeDispatcher.CallIndirect(calltmp1, ctx, ram);
            // After the call, whatever FPU register 0 holds is written to base-556, the slot just
            // vacated by the shift.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 4294966740u, (*ctx).GetFpuBits(0));
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
            // Registers 16 to 18 and 31 are restored from the frame and the 64 bytes are released
            // before returning.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        // sub_003E4460 @ 0x3E4460
        public static unsafe void sub_003E4460(CpuContext* ctx, byte* ram)
        {
            // This routine keeps a 16-byte frame just for register 31. It passes the argument plus
            // 36 in register 5.
            if (RuntimeDispatcher.CheckEntry(0x3E4460u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
            (*ctx).SetS32(2, 4849664);
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU64(31));
            (*ctx).SetS32(5, (*ctx).GetS32(4) + 36);
            (*ctx).SetS32(6, (int) Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 16288u));
            (*ctx).SetS32(2, (int) Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 32u));
            (*ctx).SetS32(4, (int) (short) Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 56u));
            (*ctx).SetS32(3, (int) Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 60u));
            // The object comes from global base +16288. Its table pointer is the field at +32
            // rather than the first word, and entry +56/+60 is called with register 4 set to the
            // object plus the adjustment.
            uint calltmp0 = (*ctx).GetU32(3);
            (*ctx).SetU64(31, 0x3E4488u);
            (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(calltmp0, ctx, ram);
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        // sub_003E4498 @ 0x3E4498
        public static unsafe void sub_003E4498(CpuContext* ctx, byte* ram)
        {
            // This is an empty body. Apart from CheckEntry, it returns at once with every register
            // and all memory left unchanged.
            if (RuntimeDispatcher.CheckEntry(0x3E4498u, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        // sub_003E44A0 @ 0x3E44A0
        public static unsafe void sub_003E44A0(CpuContext* ctx, byte* ram)
        {
            // This is another empty body that only returns.
            if (RuntimeDispatcher.CheckEntry(0x3E44A0u, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        // sub_003E44A8 @ 0x3E44A8
        public static unsafe void sub_003E44A8(CpuContext* ctx, byte* ram)
        {
            // This is another empty body that only returns.
            if (RuntimeDispatcher.CheckEntry(0x3E44A8u, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        // sub_003E44B0 @ 0x3E44B0
        public static unsafe void sub_003E44B0(CpuContext* ctx, byte* ram)
        {
            // This is another empty body that only returns.
            if (RuntimeDispatcher.CheckEntry(0x3E44B0u, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        // sub_003E44B8 @ 0x3E44B8
        public static unsafe void sub_003E44B8(CpuContext* ctx, byte* ram)
        {
            // The routine adds 784 to register 2 and then continues directly into sub_003E44C0
            // instead of returning itself.
            if (RuntimeDispatcher.CheckEntry(0x3E44B8u, ctx, ram)) return;
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 784);
            // Control passes without OnReturn, so sub_003E44C0 returns on behalf of both routines.
            // Register 2 keeps its +784 value, because sub_003E44C0 does not write register 2
            // before its call.
            sub_003E44C0(ctx, ram);
        }

        // sub_003E44C0 @ 0x3E44C0
        public static unsafe void sub_003E44C0(CpuContext* ctx, byte* ram)
        {
            // This is also the entry reached from sub_003E44B8. It builds a 16-byte frame to keep
            // register 31.
            if (RuntimeDispatcher.CheckEntry(0x3E44C0u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
            (*ctx).SetS32(4, 5439488);
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU64(31));
            (*ctx).SetS32(5, -2147483648);
            (*ctx).SetU64(31, 0x3E44D8u);
            (*ctx).SetS32(4, (*ctx).GetS32(4) + 4528);
            // The call to sub_003E1B68 receives register 4 = 5439488 + 4528 and register 5 =
            // -2147483648, a word with only its top bit set.
            sub_003E1B68(ctx, ram);
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        // sub_003E44E8 @ 0x3E44E8
        public static unsafe void sub_003E44E8(CpuContext* ctx, byte* ram)
        {
            // If the word at argument+32 equals the value in register 5, that word is cleared.
            // Otherwise memory is left unchanged.
            if (RuntimeDispatcher.CheckEntry(0x3E44E8u, ctx, ram)) return;
            (*ctx).SetS32(2, (int) Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 32u));
            if ((*ctx).GetU64(2) == (*ctx).GetU64(5))
            {
                // The word is cleared by storing register 0. Register 2 still holds the old word
                // when the routine returns.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 32u, (*ctx).GetU32(0));
            }
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        // sub_003E4518 @ 0x3E4518
        public static unsafe void sub_003E4518(CpuContext* ctx, byte* ram)
        {
            // This fills the record at register 5. Word 0 gets the address 5242880-2888, the byte
            // at +32 gets 20, and six words at +4 through +24 are cleared.
            if (RuntimeDispatcher.CheckEntry(0x3E4518u, ctx, ram)) return;
            (*ctx).SetS32(2, 5242880);
            (*ctx).SetS32(3, 20);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -2888);
            // The type byte is written before the pointer and the cleared words. The stores do not
            // overlap, so their order does not change the result.
            Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(5) + 32u, (byte)(*ctx).GetU32(3));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 0u, (*ctx).GetU32(2));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 24u, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 4u, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 8u, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 12u, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 16u, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 20u, (*ctx).GetU32(0));
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        // sub_003E4548 @ 0x3E4548
        public static unsafe void sub_003E4548(CpuContext* ctx, byte* ram)
        {
            // This is the short form of sub_003E4518. It writes the same address to word 0 and 20
            // to the byte at +37, clears the byte at +36, and leaves offsets +4 to +32 untouched.
            if (RuntimeDispatcher.CheckEntry(0x3E4548u, ctx, ram)) return;
            (*ctx).SetS32(2, 5242880);
            (*ctx).SetS32(3, 20);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -2888);
            Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(5) + 37u, (byte)(*ctx).GetU32(3));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 0u, (*ctx).GetU32(2));
            Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(5) + 36u, (byte)(*ctx).GetU32(0));
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        // sub_003E4568 @ 0x3E4568
        public static unsafe void sub_003E4568(CpuContext* ctx, byte* ram)
        {
            // This matches sub_003E4518 except for its values. The byte at +32 gets 21 and word 0
            // gets 5242880-2872, which is 16 above the address used there.
            if (RuntimeDispatcher.CheckEntry(0x3E4568u, ctx, ram)) return;
            (*ctx).SetS32(2, 5242880);
            (*ctx).SetS32(3, 21);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -2872);
            Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(5) + 32u, (byte)(*ctx).GetU32(3));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 0u, (*ctx).GetU32(2));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 24u, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 4u, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 8u, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 12u, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 16u, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 20u, (*ctx).GetU32(0));
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        // sub_003E4598 @ 0x3E4598
        public static unsafe void sub_003E4598(CpuContext* ctx, byte* ram)
        {
            // This is the short form paired with sub_003E4568. It writes 21 to the byte at +37 and
            // 5242880-2872 to word 0, and clears the byte at +36.
            if (RuntimeDispatcher.CheckEntry(0x3E4598u, ctx, ram)) return;
            (*ctx).SetS32(2, 5242880);
            (*ctx).SetS32(3, 21);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -2872);
            Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(5) + 37u, (byte)(*ctx).GetU32(3));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 0u, (*ctx).GetU32(2));
            Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(5) + 36u, (byte)(*ctx).GetU32(0));
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        // sub_003E45B8 @ 0x3E45B8
        public static unsafe void sub_003E45B8(CpuContext* ctx, byte* ram)
        {
            // This routine has the long form's layout with the byte at +32 set to 23 and word 0
            // set to 5242880-2856. Unlike the other long forms, it stores 1 in the word at +4
            // instead of clearing it.
            if (RuntimeDispatcher.CheckEntry(0x3E45B8u, ctx, ram)) return;
            (*ctx).SetS32(2, 5242880);
            (*ctx).SetS32(3, 23);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -2856);
            (*ctx).SetS32(4, 1);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 0u, (*ctx).GetU32(2));
            Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(5) + 32u, (byte)(*ctx).GetU32(3));
            // Register 4 is loaded with 1 just above, so the word at +4 starts as 1. The words at
            // +8 through +24 are still cleared.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 4u, (*ctx).GetU32(4));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 24u, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 8u, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 12u, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 16u, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 20u, (*ctx).GetU32(0));
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        // sub_003E45F0 @ 0x3E45F0
        public static unsafe void sub_003E45F0(CpuContext* ctx, byte* ram)
        {
            // This is the short form paired with sub_003E45B8. It writes 23 to the byte at +37 and
            // 5242880-2856 to word 0, and clears the byte at +36.
            if (RuntimeDispatcher.CheckEntry(0x3E45F0u, ctx, ram)) return;
            (*ctx).SetS32(2, 5242880);
            (*ctx).SetS32(3, 23);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -2856);
            Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(5) + 37u, (byte)(*ctx).GetU32(3));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 0u, (*ctx).GetU32(2));
            Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(5) + 36u, (byte)(*ctx).GetU32(0));
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}
