/*
 * Three routines operate on an emulated CPU context, reading and writing numbered registers and a
 * byte-addressed RAM through Ps2Memory. The first builds a 64-byte stack frame and treats the
 * pointer arriving in register 4 as its object. It passes that object through a chain of calls,
 * and their results in register 2 choose which constants and fields are passed on; it stores one
 * chosen value at offset 264 and clears offset 192. The other two take an object in register 4 and
 * a record in register 5, and only when a record word matches the object word at offset 260 do
 * they rewrite bit flags in the object word at offset 280. Each routine that gets past its entry
 * check ends by passing register 31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Register 29 serves as the stack pointer. It drops by 64, and registers 16, 17 and 31 are
        /// saved in the frame; they are restored and the pointer raised by 64 before returning, so
        /// callees may overwrite them. Register 17 keeps the incoming register 4 for the whole
        /// body. Adding register 0 is used as a plain register copy.
        /// </summary>
        public static unsafe void sub_0012FE48(CpuContext* ctx, byte* ram)
        {
            // If CheckEntry returns true for this address, the whole body, including OnReturn, is
            // skipped.
            if (RuntimeDispatcher.CheckEntry(0x0012FE48u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, (ulong)((*ctx).GetU32(29) + 32u), (*ctx).GetVec(17));
            (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ulong)((*ctx).GetU32(29) + 48u), (*ctx).GetVec(16));
            // Register 31 is saved before reuse, because each call below is preceded by loading it
            // with the address that its callee passes to OnReturn.
            Ps2Memory.Write64(ctx, ram, (ulong)((*ctx).GetU32(29) + 16u), (*ctx).GetU64(31));
            (*ctx).SetU64(31, 0x0012FE64u);
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            // Called with register 4 pointing at the bottom of the frame; the word at that address
            // is read back later as an argument to sub_003DE4A8.
            sub_003DE498(ctx, ram);
            (*ctx).SetU64(31, 0x0012FE6Cu);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ulong)((*ctx).GetU32(17) + 196u)));
            // The argument is the word at offset 196 of the object. The result in register 2 has
            // 136 added and is passed to sub_001249A0 with register 5 zero.
            sub_00145888(ctx, ram);
            (*ctx).SetS32(4, (*ctx).GetS32(2) + 136);
            (*ctx).SetU64(31, 0x0012FE78u);
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            sub_001249A0(ctx, ram);
            // The result is tested right after the call, before the next call can replace register
            // 2. Register 4 is reloaded with the frame address for sub_003DE5E0 in either branch.
            bool _cond0 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            // A nonzero result sets register 5 = 4915200 + -27688 = 4887512 and register 3 =
            // 4915200 + -24888 = 4890312; a zero result uses the offsets -26632 and -25048
            // instead. Register 3 is set after the call, so its value survives to the store at
            // offset 264.
            if (!(_cond0)) { (*ctx).SetS32(5, 4915200);
            (*ctx).SetU64(31, 0x0012FE8Cu);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -27688);
            sub_003DE5E0(ctx, ram);
            (*ctx).SetS32(3, 4915200);
            (*ctx).SetS32(3, (*ctx).GetS32(3) + -24888); }
            else { (*ctx).SetS32(5, 4915200);
            (*ctx).SetU64(31, 0x0012FEA4u);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -26632);
            sub_003DE5E0(ctx, ram);
            (*ctx).SetS32(3, 4915200);
            (*ctx).SetS32(3, (*ctx).GetS32(3) + -25048); }
            // Offset 264 now holds the branch-chosen value, and both branches below read it back
            // to find their argument.
            Ps2Memory.Write32(ctx, ram, (ulong)((*ctx).GetU32(17) + 264u), (*ctx).GetU32(3));
            (*ctx).SetS32(4, (*ctx).GetS32(17) + 280);
            (*ctx).SetU64(31, 0x0012FEBCu);
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            sub_001249A0(ctx, ram);
            // This second test uses sub_001249A0's result for the field at offset 280. Register 16
            // is set to the object plus 12 and serves as register 4 for both calls that follow.
            bool _cond2 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(16, (*ctx).GetS32(17) + 12);
            // A nonzero result passes the word at offset 136 of the value stored at 264, and a
            // zero result passes the word at offset 0. The other arguments match: raw bits
            // -1082130432 in FPU register 12, register 5 = 1, register 7 = -1, register 8 = 0.
            if (!(_cond2)) { (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((*ctx).GetU32(17) + 264u)));
            (*ctx).SetS32(1, -1082130432);
            (*ctx).SetFpuBits(12, (*ctx).GetU32(1));
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ulong)((*ctx).GetU32(2) + 136u)));
            (*ctx).SetS32(5, 1);
            (*ctx).SetS32(7, -1);
            (*ctx).SetU64(31, 0x0012FEE8u);
            (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            sub_003F19B0(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0)); }
            else { (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((*ctx).GetU32(17) + 264u)));
            (*ctx).SetS32(1, -1082130432);
            (*ctx).SetFpuBits(12, (*ctx).GetU32(1));
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ulong)((*ctx).GetU32(2))));
            (*ctx).SetS32(5, 1);
            (*ctx).SetS32(7, -1);
            (*ctx).SetU64(31, 0x0012FF14u);
            (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            sub_003F19B0(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0)); }
            (*ctx).SetU64(31, 0x0012FF20u);
            (*ctx).SetS32(5, 1);
            sub_003F2ED8(ctx, ram);
            // Register 0 is written here, which clears the word at offset 192.
            Ps2Memory.Write32(ctx, ram, (ulong)((*ctx).GetU32(17) + 192u), (*ctx).GetU32(0));
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 0x0012FF30u);
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ulong)((*ctx).GetU32(29))));
            // Its two arguments are the frame address and the word that sub_003DE498 left at that
            // address.
            sub_003DE4A8(ctx, ram);
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (ulong)((*ctx).GetU32(29) + 48u)));
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (ulong)((*ctx).GetU32(29) + 32u)));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (ulong)((*ctx).GetU32(29) + 16u)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
        /// <summary>
        /// Updates the flag word at offset 280 of the object in register 4 from fields of the
        /// record in register 5, but only when the record word at 16 equals the object word at 260.
        /// Otherwise it returns with memory untouched.
        /// </summary>
        public static unsafe void sub_0012FF48(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0012FF48u, ctx, ram)) return;
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)((*ctx).GetU32(5) + 16u)));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((*ctx).GetU32(4) + 260u)));
            bool _cond0 = !((*ctx).GetU64(2) == (*ctx).GetU64(3));
            if (!(_cond0)) {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((*ctx).GetU32(5) + 12u)));
            bool _cond1 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((*ctx).GetU32(4) + 280u)));
            // Bit 8 mirrors the record word at 12. It is set when that word is nonzero and cleared
            // with mask -9, which keeps every bit except 8, when it is zero.
            if (!(_cond1)) { (*ctx).SetU64(2, (*ctx).GetU64(2) | 8ul); }
            else { (*ctx).SetS32(3, -9);
            (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(3)); }
            // The word is stored and reloaded so that register 3 holds the updated flags. Register
            // 6 then adds bit 2048, and that value is written at once.
            Ps2Memory.Write32(ctx, ram, (ulong)((*ctx).GetU32(4) + 280u), (*ctx).GetU32(2));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)((*ctx).GetU32(4) + 280u)));
            (*ctx).SetU64(6, (*ctx).GetU64(3) | 2048ul);
            Ps2Memory.Write32(ctx, ram, (ulong)((*ctx).GetU32(4) + 280u), (*ctx).GetU32(6));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((*ctx).GetU32(5) + 20u)));
            bool _cond3 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetU64(2, (*ctx).GetU64(3) | 34816ul);
            // Register 2 starts as the flags with 34816 (2048 plus 32768) added. If the record
            // word at 20 is zero, register 2 is replaced by register 6 masked with -65536 | 32767
            // = 0xFFFF7FFF, which keeps 2048 and clears 32768. For example, flags 0x8000 become
            // 0x0800.
            if (!(_cond3)) { (*ctx).SetS32(2, -65536);
            (*ctx).SetU64(2, (*ctx).GetU64(2) | 32767ul);
            (*ctx).SetU64(2, (*ctx).GetU64(6) & (*ctx).GetU64(2)); }
            Ps2Memory.Write32(ctx, ram, (ulong)((*ctx).GetU32(4) + 280u), (*ctx).GetU32(2));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((*ctx).GetU32(5) + 12u)));
            // Bit 4096 is set here only when the record word at 12 is zero, and it is never
            // cleared.
            bool _cond4 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            if (_cond4) { (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((*ctx).GetU32(4) + 280u)));
            (*ctx).SetU64(2, (*ctx).GetU64(2) | 4096ul);
            Ps2Memory.Write32(ctx, ram, (ulong)((*ctx).GetU32(4) + 280u), (*ctx).GetU32(2)); }
            }
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
        /// <summary>
        /// Runs the same flag sequence as sub_0012FF48 with the record fields rearranged. The match
        /// test uses the record word at 20, bit 32768 follows the word at 16, and bit 4096 is set
        /// when the word at 8 is nonzero rather than zero. Bit 8 still follows the word at 12.
        /// </summary>
        public static unsafe void sub_0012FFC0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0012FFC0u, ctx, ram)) return;
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)((*ctx).GetU32(5) + 20u)));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((*ctx).GetU32(4) + 260u)));
            bool _cond0 = !((*ctx).GetU64(2) == (*ctx).GetU64(3));
            if (!(_cond0)) {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((*ctx).GetU32(5) + 12u)));
            bool _cond1 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((*ctx).GetU32(4) + 280u)));
            if (!(_cond1)) { (*ctx).SetU64(2, (*ctx).GetU64(2) | 8ul); }
            else { (*ctx).SetS32(3, -9);
            (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(3)); }
            Ps2Memory.Write32(ctx, ram, (ulong)((*ctx).GetU32(4) + 280u), (*ctx).GetU32(2));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)((*ctx).GetU32(4) + 280u)));
            (*ctx).SetU64(6, (*ctx).GetU64(3) | 2048ul);
            Ps2Memory.Write32(ctx, ram, (ulong)((*ctx).GetU32(4) + 280u), (*ctx).GetU32(6));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((*ctx).GetU32(5) + 16u)));
            bool _cond3 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetU64(2, (*ctx).GetU64(3) | 34816ul);
            if (!(_cond3)) { (*ctx).SetS32(2, -65536);
            (*ctx).SetU64(2, (*ctx).GetU64(2) | 32767ul);
            (*ctx).SetU64(2, (*ctx).GetU64(6) & (*ctx).GetU64(2)); }
            Ps2Memory.Write32(ctx, ram, (ulong)((*ctx).GetU32(4) + 280u), (*ctx).GetU32(2));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((*ctx).GetU32(5) + 8u)));
            bool _cond4 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            if (!(_cond4)) { (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((*ctx).GetU32(4) + 280u)));
            (*ctx).SetU64(2, (*ctx).GetU64(2) | 4096ul);
            Ps2Memory.Write32(ctx, ram, (ulong)((*ctx).GetU32(4) + 280u), (*ctx).GetU32(2)); }
            }
            // Reached on both the matching and the non-matching path.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}
