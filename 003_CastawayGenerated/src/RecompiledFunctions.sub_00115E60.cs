/*
 * Walks a linked list whose head is the first word of the structure passed in register 4, and
 * works on each listed object whose word at offset 96 equals 1. For such an object it first
 * creates, when still missing, a value cached at offset 100 and an object stored at offset 88,
 * using helper calls. It then sets bits 1024 and 2048 in that object's word at offset 320 and
 * calls sub_003E9248 on it. It stores the caller's register 7 value at its offset 68 and the bits
 * of FPU register 13 at its offset 340. A node counter selects an 8-byte table entry whose signed
 * byte decides whether a stack scratch buffer is filled by other helpers first. Preserved
 * registers are spilled to a 240-byte frame and restored before returning through the dispatcher.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Works only on guest state: inputs are registers 4 to 7 and FPU register 13 in ctx, and
        /// the effects are writes into guest memory in ram.
        /// </summary>
        public static unsafe void sub_00115E60(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true, the whole body is skipped, including frame setup and
            // the final OnReturn, so the dispatcher keeps control.
            if (RuntimeDispatcher.CheckEntry(0x00115E60u, ctx, ram)) return;
            // Register 29 is the guest stack pointer; 240 bytes are reserved here and released at
            // the end, with offsets 64 to 224 holding spills and the lowest 64 bytes left as the
            // scratch buffer passed to helpers.
            ctx->SetS32(29, ctx->GetS32(29) + -240);
            // Spills are full 128-bit values, so upper lanes survive as well; the restore uses the
            // same offsets.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(21));
            // Argument registers 4 to 7 are copied into preserved registers 23, 20, 22 and 21 so
            // they outlive the helper calls.
            ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(22));
            ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(23));
            ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(30));
            ctx->SetU64(23, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetFpuBits(20));
            // Register 30 is the node counter, starting at zero.
            ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(19));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(18));
            // Each node holds its object pointer at offset 0 and the next node at offset 8; a zero
            // next pointer ends the loop.
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            // FPU register 13's bits are kept in preserved FPU register 20 for the store at offset
            // 340.
            ctx->SetFpuBits(20, ctx->GetFpuBits(13));
            // An empty list goes straight to the restore sequence.
            if (!(ctx->GetU64(18) == ctx->GetU64(0))) {
                // Register 19 holds the constant 1 that the offset-96 word is compared against.
                ctx->SetS32(19, 1);
                do {
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    // A null object pointer just advances; the counter is still incremented below.
                    if (ctx->GetU64(16) == ctx->GetU64(0)) {
                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                    } else {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
                        if (!(ctx->GetU64(2) == ctx->GetU64(19))) {
                            // Register 5 is the readiness flag; zero means the node is skipped
                            // below.
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        } else {
                            // If offset 100 is already nonzero the flag stays 1 with no creation
                            // calls, even when offset 88 is zero.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 100));
                            ctx->SetS32(5, 1);
                            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                // The first argument is built as 5767168 + 11704 = 5778872, with
                                // the offset-92 word as second argument.
                                ctx->SetS32(4, 5767168);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 92));
                                // Register 31 is loaded before every call here; this function's
                                // own value was saved at entry and is reloaded before OnReturn.
                                ctx->SetU64(31, 1138412ul);
                                ctx->SetS32(4, ctx->GetS32(4) + 11704);
                                sub_0040D9C0(ctx, ram);
                                // The result is cached at offset 100 even when zero, so a later
                                // call tries again.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 100, ctx->GetU32(2));
                                if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                                    ctx->SetU64(31, 1138428ul);
                                    // Only after a nonzero result: the result of sub_003E6F58, the
                                    // offset-100 value and the object become the arguments of
                                    // sub_003E7060.
                                    sub_003E6F58(ctx, ram);
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 100));
                                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                    ctx->SetU64(31, 1138444ul);
                                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_003E7060(ctx, ram);
                                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                    // Stored at offset 88 even when zero.
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88, ctx->GetU32(4));
                                    if (!(ctx->GetU64(4) == ctx->GetU64(0))) {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 320));
                                        // -3073 is the complement of 3072, so the AND clears bits
                                        // 1024 and 2048; the flag becomes 1 only when offset 88 is
                                        // nonzero.
                                        ctx->SetS32(3, -3073);
                                        ctx->SetS32(5, 1);
                                        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 320, ctx->GetU32(2));
                                    } else {
                                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                    }
                                } else {
                                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                }
                            }
                        }

                        // Otherwise the entry address is the table base, read at offset 20 of the
                        // pointer at offset 12 of the root structure, plus counter times 8;
                        // counter 3 gives base + 24.
                        if (ctx->GetU64(5) == ctx->GetU64(0)) {
                            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                        } else {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 12));
                            ctx->SetS32(4, (int)ctx->GetU32(30) << 3);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                            ctx->SetS32(17, ctx->GetS32(2) + ctx->GetS32(4));
                            // The entry's byte at offset 1 is sign-extended: negative takes the
                            // direct update, zero or positive fills the scratch buffer first.
                            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 1));
                            if (ctx->GetS64(3) < 0L) {
                                // Register 17 now holds the fresh offset-96 word instead of the
                                // entry address, so on the matching path it equals 1.
                                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
                                if (!(ctx->GetU64(17) == ctx->GetU64(19))) {
                                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                                } else {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88));
                                    ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                                    if (!(ctx->GetU64(3) == ctx->GetU64(0))) {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 320));
                                        // Bits 2048 and 1024 are set in two separate
                                        // read-modify-write steps, reloading the offset-88 pointer
                                        // each time.
                                        ctx->SetU64(2, ctx->GetU64(2) | 2048UL);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 320, ctx->GetU32(2));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 320));
                                        ctx->SetU64(2, ctx->GetU64(2) | 1024UL);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 320, ctx->GetU32(2));
                                        ctx->SetU64(31, 1138756ul);
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88));
                                        // After the call the offset-88 pointer is read again
                                        // before the original register 7 value is stored at its
                                        // offset 68.
                                        sub_003E9248(ctx, ram);
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 68, ctx->GetU32(21));
                                    }

                                    // Re-read after the call, so the float store runs only if the
                                    // word is still 1 and offset 88 is still nonzero.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
                                    if (!(ctx->GetU64(2) == ctx->GetU64(17))) {
                                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                                    } else {
                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88));
                                        if (!(ctx->GetU64(6) == ctx->GetU64(0))) {
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 340, ctx->GetFpuBits(20));
                                        }

                                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                                    }
                                }
                            } else {
                                // The count comes from offset 24 of the pointer at offset 44 of
                                // the original register 5 structure; a null pointer or zero count
                                // skips the node.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 44));
                                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                } else {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24));
                                }
                                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                                } else {
                                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                    ctx->SetU64(31, 1138556ul);
                                    ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                                    // Receives the scratch buffer at the stack pointer and the
                                    // original register 6 value.
                                    sub_0011D0B8(ctx, ram);
                                    // The count is read again after the call.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 44));
                                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                    } else {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24));
                                    }
                                    ctx->SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 1));
                                    // Signed compare: byte 2 with count 5 gives 1 and calls
                                    // sub_003F4668; byte 5 with count 5 gives 0 and calls
                                    // sub_003DB680.
                                    ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(2) ? 1UL : 0UL);
                                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                    // sub_003DB680 gets only the buffer, replacing the structure
                                    // pointer just loaded; sub_003F4668 gets the structure, the
                                    // byte in register 5 and the buffer in register 6.
                                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                        ctx->SetU64(31, 1138596ul);
                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                        sub_003DB680(ctx, ram);
                                    } else {
                                        ctx->SetU64(31, 1138612ul);
                                        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                                        sub_003F4668(ctx, ram);
                                    }
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));

                                    if (!(ctx->GetU64(2) == ctx->GetU64(19))) {
                                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                                    } else {
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88));
                                        // Same sequence as the negative path, except register 5
                                        // holds the scratch buffer address when sub_003E9248 runs.
                                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                                        if (!(ctx->GetU64(3) == ctx->GetU64(0))) {
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 320));
                                            ctx->SetU64(2, ctx->GetU64(2) | 2048UL);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 320, ctx->GetU32(2));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 320));
                                            ctx->SetU64(2, ctx->GetU64(2) | 1024UL);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 320, ctx->GetU32(2));
                                            ctx->SetU64(31, 1138672ul);
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88));
                                            sub_003E9248(ctx, ram);
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 68, ctx->GetU32(21));
                                        }

                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
                                        // This re-check compares with register 19, the constant 1.
                                        if (!(ctx->GetU64(2) == ctx->GetU64(19))) {
                                            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                                        } else {
                                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88));
                                            if (!(ctx->GetU64(6) == ctx->GetU64(0))) {
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 340, ctx->GetFpuBits(20));
                                            }

                                            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Incremented on every iteration whatever the branch, so table entry N pairs
                    // with list node N.
                    ctx->SetS32(30, ctx->GetS32(30) + 1);
                } while (!(ctx->GetU64(18) == ctx->GetU64(0)));
            }

            // Spilled registers come back from the offsets they were saved at, before the frame is
            // freed.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224));
            ctx->SetS32(29, ctx->GetS32(29) + 240);
            // Returns through the dispatcher to the register 31 value saved at entry.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
