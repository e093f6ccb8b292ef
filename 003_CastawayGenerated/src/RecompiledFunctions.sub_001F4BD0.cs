/*
 * Compares an integer argument, converted to float, with a float returned by a call through the
 * table of a global object. When they differ, it clamps the integer into 0..1024 and stores it at
 * offset 28 of the object passed in register 4. It may then make two more pairs of calls for that
 * object. Registers 16 to 19, F20 and register 31 are saved in a 96-byte frame below register 29
 * and restored on every path. Register 2 always ends as 1. Register 16 carries the register 5
 * argument across the calls and register 18 carries the register 4 argument.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_001F4BD0(CpuContext* ctx, byte* ram) {
            // When CheckEntry returns true the body is skipped, so no frame is built and no
            // register changes here.
            if (RuntimeDispatcher.CheckEntry(0x001f4bd0u, ctx, ram)) return;

            (*ctx).SetS32(29, (*ctx).GetS32(29) + (-96));
            (*ctx).SetS32(2, 4849664);
            // Register 16 is stored before it is overwritten with the register 5 argument; slot 64
            // is read again inside the branches because register 16 is reused there.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(16));
            (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(18));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(19));
            (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetFpuBits(20));
            (*ctx).SetU64(19, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(17));
            (*ctx).SetFpuBits(20, (*ctx).GetU32(16));
            (*ctx).F[20] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(20));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU64(31));
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 1648u));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 0u));
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 120u));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 124u));

            // The object pointer is the word at 0x4A0000 + 1648, and its first word points to a
            // table. The halfword at table+120 is a signed displacement added to the object
            // pointer to form register 4. The word at table+124 is the call target, held in
            // return_address.
            uint return_address = (uint)((*ctx).GetU32(3));
            (*ctx).SetU64(31, 2051104u);
            (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
            // The comparison below reads the float that the target leaves in F0 against F20, which
            // is the register 5 argument's low 32 bits converted from signed integer, e.g. 300
            // becomes 300.0.
            RuntimeDispatcher.CallIndirect(return_address, ctx, ram);

            (*ctx).Cop1Condition = Ps2Float.CompareEq((*ctx).F[20], (*ctx).F[0]);
            // On equal values every update is skipped; only register 16 is reloaded here and the
            // rest comes back in the shared closing sequence.
            if ((*ctx).Cop1Condition) {
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
            } else {
                // Clamps the full 64-bit register 16 before the store at offset 28: -5 stores 0
                // (register 0 supplies the zero), 300 stores 300, and 2000 stores 1024, the
                // largest value that passes the < 1025 test.
                bool nonNegative = (*ctx).GetS64(16) >= 0L;
                (*ctx).SetU64(2, ((*ctx).GetS64(16) < 1025L ? 1UL : 0UL));
                if (!nonNegative) {
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 28u, (*ctx).GetU32(0));
                } else if ((*ctx).GetU64(2) != (*ctx).GetU64(0)) {
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 28u, (*ctx).GetU32(16));
                } else {
                    (*ctx).SetS32(2, 1024);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 28u, (*ctx).GetU32(2));
                }

                (*ctx).SetS32(2, 5308416);
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 2296u));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12u));
                // The further calls run only under three conditions. The word at offset 12 of the
                // object read from 0x510000 + 2296 must equal the register 18 object. That
                // object's word at offset 16 must be zero. The word at offset 40 of the register
                // 18 object must also be zero. Any other outcome goes straight to the closing
                // sequence.
                bool notCurrent = (*ctx).GetU64(3) != (*ctx).GetU64(18);
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
                if (!notCurrent) {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 16u));
                    bool busy = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                    (*ctx).SetS32(2, 1);
                    if (!busy) {
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 40u));
                        bool locked = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                        (*ctx).SetS32(2, 1);
                        if (!locked) {
                            (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 1648u));
                            (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                            (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0u));
                            (*ctx).SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(16) + 112u));
                            (*ctx).SetS32(16, (*ctx).GetS32(16) + 112);
                            (*ctx).SetU64(31, 2051224u);
                            (*ctx).SetS32(17, (*ctx).GetS32(17) + (*ctx).GetS32(2));
                            // Register 16 becomes the table address plus 112, and register 17 the
                            // global object plus the halfword at table+112. sub_0024BEF8 gets the
                            // register 18 object in register 4. Its F0 result is moved into F12 as
                            // the float argument for the target read from table+116.
                            RecompiledFunctions.sub_0024BEF8(ctx, ram);

                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u));
                            (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(0));
                            return_address = (uint)((*ctx).GetU32(2));
                            (*ctx).SetU64(31, 2051240u);
                            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                            RuntimeDispatcher.CallIndirect(return_address, ctx, ram);

                            (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 1648u));
                            (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                            (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0u));
                            (*ctx).SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(16) + 128u));
                            (*ctx).SetS32(16, (*ctx).GetS32(16) + 128);
                            (*ctx).SetU64(31, 2051268u);
                            (*ctx).SetS32(17, (*ctx).GetS32(17) + (*ctx).GetS32(2));
                            // Repeats the pattern at offset 128: sub_0024BF10 runs first, then its
                            // F0 goes in F12 to the target read from table+132.
                            RecompiledFunctions.sub_0024BF10(ctx, ram);

                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u));
                            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                            return_address = (uint)((*ctx).GetU32(2));
                            (*ctx).SetU64(31, 2051284u);
                            (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(0));
                            // Registers 16 and 17 were reassigned in this branch, so register 16
                            // is reloaded from slot 64 right after; register 17 comes back in the
                            // closing sequence.
                            RuntimeDispatcher.CallIndirect(return_address, ctx, ram);
                            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
                        }
                    }
                }
            }

            (*ctx).SetS32(2, 1);

            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
            (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0u));
            (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 80u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 96);

            // OnReturn receives the register 31 value just restored from slot 0.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}
