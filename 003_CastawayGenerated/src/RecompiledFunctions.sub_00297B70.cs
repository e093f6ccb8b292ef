/*
 * Runs a state-dependent sequence on an object whose address arrives in register 4 and is kept in
 * register 17. The signed word at offset 180 is the state, and values 0 to 9 index a table in
 * emulated memory holding code addresses. Each known address supplies a pair of constants, which
 * are combined into one argument for sub_0027A1D0 when the words at offsets 0 and 28 are both
 * nonzero. Then, unless the table gave an unknown address, the sub-object at offset 192 goes
 * through sub_0027D850, sub_0027DA00, sub_0027E130 and sub_0027D910 in that order. The float
 * argument of the third call depends on the state.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // Function: sub_00297B70
        public static unsafe void sub_00297B70(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports true, the whole body is skipped, including the frame
            // setup, so nothing is pushed or restored.
            if (RuntimeDispatcher.CheckEntry(0x297B70u, ctx, ram)) return;

            /* Prologue: reserve the frame and save $s0-$s2 and $ra */
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -0x40);
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(17));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(16));
            (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(18));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));

            /* State index below 10 selects an entry of the jump table */
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 180u));
            (*ctx).SetU64(2, (*ctx).GetU64(3) < 10ul ? 1ul : 0ul);
            // The state is read as signed but compared as unsigned 64-bit, so a negative state
            // such as -1 counts as out of range and skips the table.
            bool cond = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, 0x4D0000);

            // The entry address is 0x4C9C50 plus four times the state, so state 3 reads the word
            // at 0x4C9C5C.
            if (!cond)
            {
                (*ctx).SetS32(3, (int)((*ctx).GetU32(3) << 2));
                (*ctx).SetS32(2, (*ctx).GetS32(2) + -0x63B0);
                (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));

                uint t = (*ctx).GetU32(4);
                uint upper;
                uint lower;
                bool upperInDelaySlot;
                // Only the 0x297D34 entry changes this return address, to 0x297D64.
                ulong returnAddress = 0x297D2Cul;
                switch (t)
                {
                    case 0x297BB0u: upper = 0x487A0000u; lower = 0xEAEBu; upperInDelaySlot = true; break;
                    case 0x297BD8u: upper = 0x7A3C0000u; lower = 0x8D7Fu; upperInDelaySlot = true; break;
                    case 0x297C00u: upper = 0x487A0000u; lower = 0xEAEBu; upperInDelaySlot = true; break;
                    case 0x297C28u: upper = 0x24320000u; lower = 0xB84Du; upperInDelaySlot = true; break;
                    case 0x297C50u: upper = 0xD9AF0000u; lower = 0x5BB5u; upperInDelaySlot = false; break;
                    case 0x297C7Cu: upper = 0x17EC0000u; lower = 0x8873u; upperInDelaySlot = true; break;
                    case 0x297CA4u: upper = 0xF3210000u; lower = 0x7510u; upperInDelaySlot = false; break;
                    case 0x297CD0u: upper = 0xCCA20000u; lower = 0x6531u; upperInDelaySlot = false; break;
                    case 0x297CFCu: upper = 0x83510000u; lower = 0xFB23u; upperInDelaySlot = false; break;
                    case 0x297D34u: upper = 0xECF40000u; lower = 0xD019u; upperInDelaySlot = false; returnAddress = 0x297D64ul; break;
                    default:
                        // An unknown table target is handed to the dispatcher, and this function
                        // returns without restoring its frame or running the calls below.
                        RuntimeDispatcher.JumpIndirect(t, ctx, ram);
                        return;
                }

                /* Every table entry runs the same sequence with its own constants */
                (*ctx).SetS32(2, 0x4D0000);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                // A zero word at offset 0 skips straight to the shared calls. Register 5 is set to
                // 0x4C99D0 for sub_0027A1D0 either way.
                bool firstMissing = (*ctx).GetU64(3) == (*ctx).GetU64(0);
                (*ctx).SetS32(5, (*ctx).GetS32(2) + -0x6630);
                if (!firstMissing)
                {
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 28u));
                    bool secondMissing = (*ctx).GetU64(4) == (*ctx).GetU64(0);
                    // This choice only changes which register is written early. Both registers are
                    // set again before any use that follows.
                    if (upperInDelaySlot)
                        (*ctx).SetS32(6, (int)upper);
                    else
                        (*ctx).SetS32(16, (*ctx).GetS32(17) + 192);

                    // Register 6 is set as a sign-extended 32-bit value and then gets the low 16
                    // bits ORed in, so the upper constant supplies the high half.
                    if (!secondMissing)
                    {
                        (*ctx).SetS32(6, (int)upper);
                        (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 124u));
                        (*ctx).SetU64(6, (*ctx).GetU64(6) | lower);
                        (*ctx).SetU64(31, returnAddress);
                        (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        // The arguments are the word at offset 28, 0x4C99D0, the combined
                        // constant, the word at offset 124, and zero in register 8.
                        sub_0027A1D0(ctx, ram);
                    }
                }
            }

            (*ctx).SetS32(16, (*ctx).GetS32(17) + 192);

            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 0x297D74ul);
            (*ctx).SetU64(18, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // Register 18 keeps the address of offset 192 so that later calls can reuse it after
            // register 16 is clobbered.
            sub_0027D850(ctx, ram);

            (*ctx).SetS32(5, 0x4D0000);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 0x297D84ul);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -0x6640);
            // The second argument is 0x4C99C0.
            sub_0027DA00(ctx, ram);

            /* States 5 and 8 get -90.0f, all others 0 */
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 180u));
            (*ctx).SetS32(2, 5);
            // The state is read again here, so it reflects any change made by the calls above.
            bool isFive = (*ctx).GetU64(3) == (*ctx).GetU64(2);
            (*ctx).SetS32(2, 8);
            if (isFive || (*ctx).GetU64(3) == (*ctx).GetU64(2))
            {
                (*ctx).SetS32(1, unchecked((int)0xC2B40000u));
                (*ctx).SetFpuBits(12, (*ctx).GetU32(1));
                (*ctx).SetU64(31, 0x297DACul);
            }
            else
            {
                (*ctx).SetFpuBits(12, (*ctx).GetU32(0));
                (*ctx).SetU64(31, 0x297DC0ul);
            }
            (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            // Register 12 of the FPU holds the float argument chosen above.
            sub_0027E130(ctx, ram);

            (*ctx).SetU64(31, 0x297DC8ul);
            (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            sub_0027D910(ctx, ram);

            /* Epilogue: restore saved registers and return */
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 0x40);
            // The return goes through the dispatcher, using the return address restored from the
            // frame.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}
