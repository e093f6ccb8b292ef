using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Keeps its first argument in register 16 and its second in register 17 for the whole
        /// body; both are spilled at entry and reloaded before return, so the caller gets its own
        /// values back. The 96-byte frame holds the vector saves at +80 and +64, register 31 at
        /// +48, and the frame base itself is handed to the helpers as a work area.
        /// </summary>
        public static unsafe void sub_0043D988(CpuContext* ctx, byte* ram)
        {
            // A true result returns before register 29 is touched, so there is no frame to unwind
            // on that path.
            if (RuntimeDispatcher.CheckEntry(0x0043D988U, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -96);
            // Saved with a 128-bit write, so the whole vector register comes back on reload, not
            // just its low 64 bits.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80U, (*ctx).GetVec(16));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64U, (*ctx).GetVec(17));
            (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            // Every call below overwrites register 31 with its own resume address; this slot is
            // the only copy of the caller's value that OnReturn later receives.
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 48U, (*ctx).GetU64(31));
            (*ctx).SetU64(31, 4446632UL);
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            // Register 4 holds the frame base, so this call works on the method's own stack area.
            sub_003D9A80(ctx, ram);
            (*ctx).SetS32(6, 1095630848);
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetU64(6, (*ctx).GetU64(6) | 18765UL);
            (*ctx).SetS32(7, 21);
            (*ctx).SetU64(31, 4446660UL);
            (*ctx).SetS32(8, 21);
            // Arguments are the frame base, the second caller argument, a 32-bit constant
            // assembled from a high part plus an OR of its low 16 bits, and 21 in both registers 7
            // and 8. Its register 2 result decides the branch below.
            sub_003C5DA8(ctx, ram);
            // The zero test is taken here, and the reload of register 4 that follows is shared by
            // both branches.
            bool _b_0 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            // A nonzero result runs the merge path; a zero result only closes with sub_003D9AB0.
            if (!(_b_0))
            {
            (*ctx).SetU64(31, 4446676UL);
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            // The frame words at +16 and +4 are read only after this call returns.
            sub_003D9B48(ctx, ram);
            (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 16U));
            (*ctx).SetS32(2, 16711680);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16U));
            (*ctx).SetU64(2, (*ctx).GetU64(2) | 65535UL);
            (*ctx).SetS32(4, -16777216);
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4U));
            (*ctx).SetU64(7, (*ctx).GetU64(7) & (*ctx).GetU64(4));
            (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(2));
            (*ctx).SetU64(7, (*ctx).GetU64(7) | (*ctx).GetU64(3));
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 4446728UL);
            // The word at argument+16 keeps its top byte (mask -16777216, 0xFF000000) and takes
            // its low 24 bits from the frame word at +16 (mask 16711680 | 65535, 0x00FFFFFF).
            // Example: old 0xAB123456 with frame word 0x77ABCDEF gives 0xABABCDEF. The store comes
            // before the next call, so that call sees the merged word.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 16U, (*ctx).GetU32(7));
            // Receives the first argument in register 4, the second in register 5 and the frame
            // word from +4 in register 6, loaded earlier and not changed since.
            sub_0043D5A8(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 4446740UL);
            (*ctx).SetS32(5, 2);
            sub_003D9AB0(ctx, ram);
            }
            else
            {
            (*ctx).SetU64(31, 4446760UL);
            (*ctx).SetS32(5, 2);
            // Register 4 already holds the frame base from the load before the branch, so only
            // registers 5 and 31 are set here.
            sub_003D9AB0(ctx, ram);
            }
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80U));
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64U));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 48U));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 96);
            // Register 29 is back at its entry value; control goes to the low 32 bits of the
            // restored register 31.
            RuntimeDispatcher.OnReturn(ctx, (uint)((*ctx).GetU64(31) & 0xFFFFFFFFu));
        }
        /// <summary>
        /// Keeps the first argument in register 18 and the second in register 17. Every indirect
        /// call follows one pattern: read the word at second-argument+40, take the signed halfword
        /// at its +24 as an offset to add to the second argument (register 4) and the word at its
        /// +28 as the call target, with a destination address in register 5 and a constant in
        /// register 6. Where another destination follows, that constant (4, 12, 16, 64) equals the
        /// gap to it.
        /// </summary>
        public static unsafe void sub_0043DA40(CpuContext* ctx, byte* ram)
        {
            // A true result skips the whole body, including the 240-byte frame setup.
            if (RuntimeDispatcher.CheckEntry(0x0043DA40U, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -240);
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 192U, (*ctx).GetVec(18));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 208U, (*ctx).GetVec(17));
            (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            // Registers 16 and 19 to 23 and 30 all serve as loop state or saved addresses below,
            // so each is spilled here and restored before return.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 224U, (*ctx).GetVec(16));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 176U, (*ctx).GetVec(19));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 160U, (*ctx).GetVec(20));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144U, (*ctx).GetVec(21));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128U, (*ctx).GetVec(22));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112U, (*ctx).GetVec(23));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96U, (*ctx).GetVec(30));
            // The return address is kept at frame+80, below the vector save area that starts at
            // +96.
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 80U, (*ctx).GetU64(31));
            (*ctx).SetU64(31, 4446844UL);
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            sub_003D9A80(ctx, ram);
            (*ctx).SetS32(6, 1128792064);
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetU64(6, (*ctx).GetU64(6) | 21059UL);
            (*ctx).SetS32(7, 9);
            (*ctx).SetU64(31, 4446872UL);
            (*ctx).SetS32(8, 9);
            // Same argument pattern as in sub_0043D988 but with a different constant and 9 in
            // registers 7 and 8; a zero result in register 2 selects the else branch.
            sub_003C5DA8(ctx, ram);
            bool _b_0 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // Either branch ends by loading register 3 with the word at second-argument+40, which
            // the code after the branch needs.
            if (!(_b_0))
            {
            (*ctx).SetU64(31, 4446888UL);
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            sub_003D9B48(ctx, ram);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 40U));
            }
            else
            {
            (*ctx).SetU64(31, 4446904UL);
            (*ctx).SetS32(4, (*ctx).GetS32(29) + 32);
            // The zero-result path uses frame+32 as a work area for this call, sub_003D9C18 and
            // sub_003DE4A8, which also gets the word at frame+32 in register 5.
            sub_003DE498(ctx, ram);
            (*ctx).SetS32(16, (*ctx).GetS32(29) + 32);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 4446920UL);
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            sub_003D9C18(ctx, ram);
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 32U));
            (*ctx).SetU64(31, 4446932UL);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            sub_003DE4A8(ctx, ram);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 40U));
            }
            (*ctx).SetS32(5, (*ctx).GetS32(29) + 64);
            (*ctx).SetS32(6, 4);
            (*ctx).SetS32(21, (*ctx).GetS32(18) + 20);
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 24U));
            (*ctx).SetS32(30, (*ctx).GetS32(18) + 48);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 28U));
            (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
            // The target is copied out of register 2 before the call; register 22 is set to
            // first-argument+32, an address used only after the outer loop.
            uint _r_1580 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 4446976UL);
            (*ctx).SetS32(22, (*ctx).GetS32(18) + 32);
            // Writes 4 bytes to frame+64; that word is the outer loop count.
            RuntimeDispatcher.CallIndirect(_r_1580, ctx, ram);
            (*ctx).SetS32(23, (*ctx).GetS32(18) + 44);
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 64U));
            (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 4446996UL);
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // Gets first-argument+20, the count and 0. After it returns, the word at
            // first-argument+20 is used as the base of an array of 192-byte elements.
            sub_0044C3E0(ctx, ram);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 64U));
            // The count is loaded as a signed 32-bit value, so zero or a negative count skips the
            // outer loop.
            if (!((*ctx).GetS64(2) > (long)0))
            {
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 40U));
            }
            else
            {
            (*ctx).SetS32(3, 192);
            bool _b_3;
            // Register 16 is the outer index i and register 3 holds the stride 192, reset at the
            // end of each pass because the multiply overwrites it.
            do
            {
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 40U));
            {
                // The product is also written to LO and HI, low 32 bits to LO and high 32 to HI,
                // both sign-extended. Example: i = 2 gives 384, the byte offset of element 2.
                long mul_240 = (long)((*ctx).GetS32(16)) * (long)((*ctx).GetS32(3));
                (*ctx).LO = (ulong)(int)mul_240; (*ctx).HI = (ulong)(int)(mul_240 >> 32); (*ctx).SetS32(3, (int)mul_240);
            }
            (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 0U));
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 24U));
            (*ctx).SetS32(6, 4);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 28U));
            (*ctx).SetS32(20, (*ctx).GetS32(16) + 1);
            (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
            (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetS32(18, (*ctx).GetS32(7) + (*ctx).GetS32(3));
            (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            // Register 18 is the element base (array base plus i*192) and register 20 keeps i+1,
            // because register 16 is reset to 0 as the inner index.
            uint _r_1652 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 4447068UL);
            (*ctx).SetS32(19, (*ctx).GetS32(18) + 4);
            // Writes 4 bytes to element+0; register 19 is element+4, which holds the inner array
            // pointer.
            RuntimeDispatcher.CallIndirect(_r_1652, ctx, ram);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 40U));
            (*ctx).SetS32(5, (*ctx).GetS32(29) + 68);
            (*ctx).SetS32(6, 4);
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 24U));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 28U));
            uint _r_1676 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 4447096UL);
            (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
            // Writes 4 bytes to frame+68; that word is the inner count.
            RuntimeDispatcher.CallIndirect(_r_1676, ctx, ram);
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 68U));
            (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 4447112UL);
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // Gets element+4, the inner count and 0; the inner loop then addresses 4-byte slots
            // from the word at element+4.
            sub_00101378(ctx, ram);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 68U));
            // A zero or negative inner count skips the inner loop; register 3 is reloaded either
            // way because the calls after it need it.
            bool _b_1 = (*ctx).GetS64(2) <= (long)0;
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 40U));
            if (!(_b_1))
            {
            bool _b_2;
            // Slot j is at the word from element+4 plus j<<2; example: j = 3 targets +12.
            do
            {
            (*ctx).SetS32(7, (int)((*ctx).GetU32(16) << 2));
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 0U));
            (*ctx).SetS32(6, 4);
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 24U));
            (*ctx).SetS32(16, (*ctx).GetS32(16) + 1);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 28U));
            (*ctx).SetS32(5, (*ctx).GetS32(5) + (*ctx).GetS32(7));
            uint _r_1730 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 4447164UL);
            (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(_r_1730, ctx, ram);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 68U));
            (*ctx).SetU64(3, (*ctx).GetS64(16) < (*ctx).GetS64(3) ? 1UL : 0UL);
            // The incremented j is compared, as a signed value, with the inner count read again
            // from frame+68 on each pass.
            _b_2 = (*ctx).GetU64(3) != (*ctx).GetU64(0);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 40U));
            } while (_b_2);
            }
            (*ctx).SetS32(5, (*ctx).GetS32(18) + 16);
            (*ctx).SetS32(6, 12);
            (*ctx).SetU64(16, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 24U));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 28U));
            // Register 16 has just been set back to i+1 from register 20, after the inner loop
            // used it for j.
            uint _r_1784 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 4447208UL);
            (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
            // Writes 12 bytes to element+16.
            RuntimeDispatcher.CallIndirect(_r_1784, ctx, ram);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 40U));
            (*ctx).SetS32(5, (*ctx).GetS32(18) + 28);
            (*ctx).SetS32(6, 16);
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 24U));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 28U));
            uint _r_1800 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 4447236UL);
            (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
            // Writes 16 bytes to element+28, ending at +44.
            RuntimeDispatcher.CallIndirect(_r_1800, ctx, ram);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 40U));
            (*ctx).SetS32(5, (*ctx).GetS32(29) + 48);
            (*ctx).SetS32(6, 1);
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 24U));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 28U));
            uint _r_1820 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 4447264UL);
            (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
            // Reads one byte into frame+48 to serve as a flag.
            RuntimeDispatcher.CallIndirect(_r_1820, ctx, ram);
            (*ctx).SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(29) + 48U));
            (*ctx).SetS32(5, (*ctx).GetS32(18) + 48);
            (*ctx).SetS32(6, 64);
            (*ctx).SetU64(3, (*ctx).GetU64(0) < (*ctx).GetU64(3) ? 1UL : 0UL);
            // Element+176 gets 1 when that byte is nonzero and 0 when it is zero.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 176U, (*ctx).GetU32(3));
            (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 40U));
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(7) + 24U));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 28U));
            uint _r_1844 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 4447304UL);
            (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
            // Writes 64 bytes to element+48.
            RuntimeDispatcher.CallIndirect(_r_1844, ctx, ram);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 40U));
            (*ctx).SetS32(5, (*ctx).GetS32(18) + 112);
            (*ctx).SetS32(6, 64);
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 24U));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 28U));
            uint _r_1860 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 4447332UL);
            (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
            // Writes 64 bytes to element+112, ending exactly at the flag word at +176.
            RuntimeDispatcher.CallIndirect(_r_1860, ctx, ram);
            (*ctx).SetS32(5, (*ctx).GetS32(18) + 180);
            (*ctx).SetU64(31, 4447344UL);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            // The same helper as the zero-result path, here given the second argument and
            // element+180.
            sub_003D9C18(ctx, ram);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 64U));
            (*ctx).SetU64(3, (*ctx).GetS64(16) < (*ctx).GetS64(3) ? 1UL : 0UL);
            // Loops while i+1 is less than the outer count at frame+64, as a signed comparison.
            _b_3 = (*ctx).GetU64(3) != (*ctx).GetU64(0);
            (*ctx).SetS32(3, 192);
            } while (_b_3);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 40U));
            }
            (*ctx).SetU64(5, (*ctx).GetU64(22) + (*ctx).GetU64(0));
            (*ctx).SetS32(6, 12);
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 24U));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 28U));
            uint _r_1916 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 4447388UL);
            (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
            // After the loop, 12 bytes go to first-argument+32, then 4 to +44 and 4 to +48 through
            // registers 23 and 30.
            RuntimeDispatcher.CallIndirect(_r_1916, ctx, ram);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 40U));
            (*ctx).SetU64(5, (*ctx).GetU64(23) + (*ctx).GetU64(0));
            (*ctx).SetS32(6, 4);
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 24U));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 28U));
            uint _r_1932 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 4447416UL);
            (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(_r_1932, ctx, ram);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 40U));
            (*ctx).SetU64(5, (*ctx).GetU64(30) + (*ctx).GetU64(0));
            (*ctx).SetS32(6, 4);
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 24U));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 28U));
            uint _r_1948 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 4447444UL);
            (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(_r_1948, ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 4447456UL);
            (*ctx).SetS32(5, 2);
            // Closes with the frame base and 2, as sub_0043D988 does.
            sub_003D9AB0(ctx, ram);
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 224U));
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 208U));
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 192U));
            (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 176U));
            (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 160U));
            (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144U));
            (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128U));
            (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112U));
            (*ctx).SetVec(30, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96U));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 80U));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 240);
            // All spilled registers and register 29 are restored before control returns through
            // the saved register 31.
            RuntimeDispatcher.OnReturn(ctx, (uint)((*ctx).GetU64(31) & 0xFFFFFFFFu));
        }
        /// <summary>
        /// Keeps its argument in register 16 in an 80-byte frame. The indirect call goes through
        /// the table whose address is the word at argument+0: the signed halfword at its +104 is
        /// added to the argument, and the word at +108 is the target.
        /// </summary>
        public static unsafe void sub_0043DD10(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0043DD10U, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64U, (*ctx).GetVec(16));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 48U, (*ctx).GetU64(31));
            (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0U));
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 104U));
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 108U));
            uint _r_2200 = (*ctx).GetU32(5);
            (*ctx).SetU64(31, 4447540UL);
            (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
            // After this call the words at +20, +24 and +28 are read; all three loads finish
            // before any store, so the frame copies hold the old values.
            RuntimeDispatcher.CallIndirect(_r_2200, ctx, ram);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 20U));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 28U));
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 24U));
            // Each of the three object words is zeroed after its value is copied into frame+0, +4
            // and +8.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 28U, (0U));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8U, (*ctx).GetU32(2));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0U, (*ctx).GetU32(3));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 20U, (0U));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4U, (*ctx).GetU32(4));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 24U, (0U));
            (*ctx).SetU64(2, (*ctx).GetU64(3) < (*ctx).GetU64(4) ? 1UL : 0UL);
            bool _b_0 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            // Register 3 steps in 12-byte strides from the +20 value until it is no longer below
            // the +24 value, compared unsigned. Example: 100 and 130 give 112, 124, 136 and stop.
            // Only register 3 changes.
            if (!(_b_0))
            {
            (*ctx).SetS32(3, (*ctx).GetS32(3) + 12);
            while (true)
            {
            (*ctx).SetU64(2, (*ctx).GetU64(3) < (*ctx).GetU64(4) ? 1UL : 0UL);
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            break;
            (*ctx).SetS32(3, (*ctx).GetS32(3) + 12);
            }
            }
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 0U));
            // A zero word in frame+0, the old +20 value, skips the call; otherwise sub_003C0540
            // gets it in register 4 with the frame base in register 5.
            bool _b_1 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64U));
            // Register 16 is reloaded before this call and again after it, so it leaves holding
            // the saved value on both paths.
            if (!(_b_1))
            {
            (*ctx).SetU64(31, 4447636UL);
            sub_003C0540(ctx, ram);
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64U));
            }
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 48U));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
            // Register 29 is raised by 80 to its entry value before control returns through the
            // restored register 31.
            RuntimeDispatcher.OnReturn(ctx, (uint)((*ctx).GetU64(31) & 0xFFFFFFFFu));
        }
    }
    
}
