/*
 * Releases up to three pointers held in words just below 0x510000: each non-zero one is passed to
 * a cleanup or table call, and the word is then cleared. After that, offset 16 of the register 4
 * object is zeroed and sub_001E4D00 runs. Registers 16 to 18 and 31 are kept in a 64-byte frame
 * and restored before OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_001F4CF8(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x001f4cf8u, ctx, ram)) return;

            (*ctx).SetS32(29, (*ctx).GetS32(29) + (-64));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(17));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(18));
            (*ctx).SetS32(17, 5308416);
            (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(16));
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4294944408u));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU64(31));

            // Large offsets wrap in unsigned addition: 0x510000 + 4294944408 = 0x50A698, 0x5968
            // below the base. The other large offsets here wrap the same way to 0x50A684 and
            // 0x50A680.
            if ((*ctx).GetU64(4) != (*ctx).GetU64(0)) {
                (*ctx).SetU64(31, 2051364u);
                (*ctx).SetS32(5, 3);
                // Register 4 holds the non-zero word itself and register 5 is 3.
                RecompiledFunctions.sub_001B8CA8(ctx, ram);
            }
            (*ctx).SetS32(16, 5308416);
            // The word is cleared whether or not it held a pointer, so a second run finds zero and
            // skips the call.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 4294944408u, (*ctx).GetU32(0));
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4294944388u));

            if ((*ctx).GetU64(4) == (*ctx).GetU64(0)) {
                (*ctx).SetS32(16, 5308416);
            } else {
                (*ctx).SetU64(31, 2051392ul);
                // The word at 0x50A684 is read again after sub_00221168 instead of reusing
                // register 4, so the table call sees whatever value that call left there.
                RecompiledFunctions.sub_00221168(ctx, ram);
                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4294944388u));
                (*ctx).SetS32(5, 3);
                if ((*ctx).GetU64(6) != (*ctx).GetU64(0)) {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 12u));
                    (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 8u));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12u));
                    // The object's word at +12 points to a table. The halfword at table+8 is a
                    // signed displacement added to the object pointer for register 4, and the word
                    // at table+12 is the target; register 5 is 3.
                    uint return_address = (uint)((*ctx).GetU32(3));
                    (*ctx).SetU64(31, 2051424ul);
                    (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                    RuntimeDispatcher.CallIndirect(return_address, ctx, ram);
                }
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4294944388u, (*ctx).GetU32(0));
                (*ctx).SetS32(16, 5308416);
            }

            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4294944384u));
            (*ctx).SetS32(5, 3);
            // Same sequence for the word at 0x50A680, which is cleared afterwards even when it was
            // already zero.
            if ((*ctx).GetU64(6) != (*ctx).GetU64(0)) {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 12u));
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 8u));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12u));
                uint return_address = (uint)((*ctx).GetU32(3));
                (*ctx).SetU64(31, 2051464ul);
                (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(return_address, ctx, ram);
            }
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4294944384u, (*ctx).GetU32(0));

            (*ctx).SetU64(31, 2051476ul);
            // Register 18 still holds the incoming register 4 pointer, so this zeroes that
            // object's offset 16 before the final call.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 16u, (*ctx).GetU32(0));
            RecompiledFunctions.sub_001E4D00(ctx, ram);

            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);

            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}
