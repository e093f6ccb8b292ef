/*
 * Implements a guest routine that dispatches on a command index in register 5 through a jump table
 * in guest memory, acting on the object whose address arrives in register 4. Indices of 25 or more
 * skip the dispatch entirely. Each known table target is handled inline. Depending on the target,
 * it calls helpers on the object, toggles or tests a global flag word at 4784128+8332, writes
 * fixed float bit patterns into the object, or builds a small record on the stack and calls
 * through a function pointer. Register 16 and the return address are saved in a 64-byte frame and
 * restored on every path that reaches the end, while an unknown target is handed to JumpIndirect.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0015EC10(CpuContext* ctx, byte* ram)
    {
        // The value is this method's own address, matching its name in hex. When CheckEntry
        // returns true, the method exits before any frame is allocated, so nothing needs
        // restoring.
        if (RuntimeDispatcher.CheckEntry(1436688u, ctx, ram))
        {
            return;
        }

        #region Prologue
        // Reserves a 64-byte frame on register 29. Bytes 48 to 63 hold the saved register 16,
        // bytes 32 to 39 hold the return address, and bytes 0 to 23 serve as scratch for the
        // record built in the stack-record cases.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        #endregion

        // The compare is unsigned, so an index of 25 or more gives 0 and skips the table. A
        // negative index, read as a huge unsigned value, is skipped the same way.
        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < 25ul ? 1 : 0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        bool skipCommand = ctx->GetU64(2) == ctx->GetU64(0);
        // Copies register 4 into register 16, with register 0 reading as zero, so the object
        // address survives helper calls that take their own arguments in register 4.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));

        if (!skipCommand)
        {
            ctx->SetS32(2, 4915200);
            // Table entries are 4 bytes wide, so index 3 reads the word 12 bytes past the table
            // base built next.
            ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + 912);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            uint target = ctx->GetU32(4);

            // Each case label is a table entry value treated as a code address, and the switch
            // runs that target's code inline.
            switch (target)
            {
                case 1436740:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 400u));
                    // The helper runs only when the word at offset 400 of the object is nonzero.
                    // Register 31 is set to the address where execution resumes afterwards.
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 1436760ul);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0015F0E0(ctx, ram);
                    }
                    break;

                case 1436768:
                    ctx->SetS32(3, 4784128);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8332u));
                    // XOR with 1 flips bit 0 of the global flag word, so repeated calls alternate
                    // it.
                    ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8332u, ctx->GetU32(2));
                    break;

                case 1436788:
                    ctx->SetS32(2, 4784128);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8332u));
                    // This case and the next three differ only in which constant is stored and
                    // whether it lands at offset 56 or 52. Nothing is written while the flag word
                    // is zero.
                    if (ctx->GetU64(3) != ctx->GetU64(0))
                    {
                        ctx->SetS32(1, 1101004800);
                        // The constant passes through FPU register 0 as raw bits, so it is stored
                        // unchanged as a float bit pattern.
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, ctx->GetFpuBits(0));
                    }
                    break;

                case 1436820:
                    ctx->SetS32(2, 4784128);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8332u));
                    if (ctx->GetU64(3) != ctx->GetU64(0))
                    {
                        ctx->SetS32(1, -1046478848);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, ctx->GetFpuBits(0));
                    }
                    break;

                case 1436852:
                    ctx->SetS32(2, 4784128);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8332u));
                    if (ctx->GetU64(3) != ctx->GetU64(0))
                    {
                        ctx->SetS32(1, -1046478848);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52u, ctx->GetFpuBits(0));
                    }
                    break;

                case 1436884:
                    ctx->SetS32(2, 4784128);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8332u));
                    if (ctx->GetU64(3) != ctx->GetU64(0))
                    {
                        ctx->SetS32(1, 1101004800);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52u, ctx->GetFpuBits(0));
                    }
                    break;

                case 1436916:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 400u));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 1436936ul);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0015F2C8(ctx, ram);
                    }
                    break;

                case 1436944:
                case 1436976:
                {
                    // Both entries share this code. They differ only in the return address given
                    // to the first call and in the second argument, 1 or 0, passed to
                    // sub_0015DAB0.
                    bool isFirstEntry = target == 1436944;
                    ctx->SetS32(2, 1);
                    ctx->SetS32(4, 1935278080);
                    // Builds a 32-bit argument in two steps: the upper half is set first, then the
                    // OR fills in the low 16 bits.
                    ctx->SetU64(4, ctx->GetU64(4) | 44473ul);
                    ctx->SetU64(31, isFirstEntry ? 1436964ul : 1436996ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 492u, ctx->GetU32(2));
                    sub_002E90C0(ctx, ram);
                    ctx->SetS32(4, ctx->GetS32(16) + 400);
                    if (isFirstEntry)
                    {
                        ctx->SetS32(5, 1);
                    }
                    else
                    {
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    }

                    ctx->SetU64(31, 1437012ul);
                    sub_0015DAB0(ctx, ram);
                    // After sub_0015DAB0 returns, offsets 480 and 476 of the object are cleared.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 480u, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 476u, ctx->GetU32(0));
                    break;
                }

                case 1437024:
                case 1437048:
                {
                    // The two entries put different values in word 0 of the stack record: 7 here,
                    // and 8 in the other path after sub_0047C480 runs.
                    if (target == 1437024)
                    {
                        ctx->SetS32(2, 4915200);
                        ctx->SetS32(3, 7);
                        ctx->SetS32(2, ctx->GetS32(2) + 2864);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 400u));
                        // When offset 400 is nonzero, this entry only calls sub_002E90C0 and
                        // leaves, skipping both the record and the indirect call.
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(4, 1848049664);
                            ctx->SetU64(31, 1437072ul);
                            ctx->SetU64(4, ctx->GetU64(4) | 30903ul);
                            sub_002E90C0(ctx, ram);
                            break;
                        }

                        ctx->SetS32(4, 5308416);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(4, ctx->GetS32(4) + -21488);
                        ctx->SetU64(31, 1437096ul);
                        ctx->SetS32(6, 24);
                        // Called with register 4 set to the computed address, register 5 set to
                        // zero and register 6 set to 24.
                        sub_0047C480(ctx, ram);
                        ctx->SetS32(3, 4915200);
                        ctx->SetS32(2, 8);
                        ctx->SetS32(3, ctx->GetS32(3) + 2864);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
                    }

                    // Register 5 must take the object's offset 496 before register 16 is
                    // overwritten below, because this is the last use of the object address on
                    // this path.
                    ctx->SetS32(5, ctx->GetS32(16) + 496);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(0));
                    ctx->SetS32(16, 4915200);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
                    ctx->SetS32(16, ctx->GetS32(16) + 5872);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
                    // Word 8 of the block at offset 496 goes into the record at offset 4. Word 12
                    // of that block is the function address called next, with register 4 pointing
                    // at the record.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                    uint callee = ctx->GetU32(3);
                    ctx->SetU64(31, 1437160ul);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    RuntimeDispatcher.CallIndirect(callee, ctx, ram);
                    // Register 16 now holds the address built before the call, and it is written
                    // into the record's offset 8 after the callee returns. Register 16 itself is
                    // restored from the frame afterwards.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
                    break;
                }

                case 1437164:
                    break;

                default:
                    // An unrecognized entry hands control to JumpIndirect and returns at once, so
                    // the saved registers and the frame are not restored on this path.
                    RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                    return;
            }
        }

        // Reloads all 128 bits of register 16, undoing the overwrite made in the stack-record
        // path.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));

        #region Epilogue
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // Control returns through OnReturn using the restored return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        #endregion
    }
}
