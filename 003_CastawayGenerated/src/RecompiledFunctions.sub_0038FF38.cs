/*
 * Runs one routine over a shared CPU context and RAM. It saves registers in a 64-byte stack frame,
 * may call sub_0038D430, and then uses a word from register 2 to index a 37-entry jump table. A
 * table entry that lands on one of 37 case addresses spaced 196 apart is handled by
 * sub_0038FF38_CreateSlotObject; any other target goes to RuntimeDispatcher.JumpIndirect. The
 * helper fills an empty per-index slot with a newly obtained object, sets its fields and calls a
 * handler read from memory.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated {
    public static partial class RecompiledFunctions {
        public static unsafe void sub_0038FF38(CpuContext* ctx, byte* ram) {
            // When the dispatcher reports that it handled this entry, nothing here runs and no
            // stack frame is set up.
            if (RuntimeDispatcher.CheckEntry(3735352u, ctx, ram)) {
                return;
            }
            // Register 29 serves as the stack pointer: 64 bytes are reserved, with vector
            // registers 16–18 at offsets 48, 32 and 16 and register 31 at offset 0, and the
            // epilogue reads them back from the same offsets.
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -64));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(18));
            bool argumentIsZero = ctx->GetU64(5) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // When register 5 differs from register 0, sub_0038D430 gets register 4 = (word at
            // register 6) + 8 and register 5 = halfword at that word + 2; otherwise register 2
            // becomes register 0 doubled and the call is skipped.
            if (!argumentIsZero) {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
                ctx->SetZ32(5, unchecked((uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(4) + 2u))));
                // Register 31 is set before each call as the return address the callee sees.
                ctx->SetU64(31, 3735392ul);
                ctx->SetS32(4, unchecked(ctx->GetS32(4) + 8));
                sub_0038D430(ctx, ram);
            }
            else {
                ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            }
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            }
            else {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4u))));
                // The word at register 2 + 4, minus one, is the table index; the unsigned compare
                // with 37 also rejects a word of 0, because 0 − 1 wraps to a huge value.
                ctx->SetS32(4, unchecked(ctx->GetS32(2) + -1));
                ctx->SetU64(3, ctx->GetU64(4) < 37ul ? 1ul : 0ul);
                bool indexOutOfRange = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(2, 5111808);
                if (!indexOutOfRange) {
                    ctx->SetS32(3, unchecked((int)(ctx->GetU32(4) << 2)));
                    ctx->SetS32(2, unchecked(ctx->GetS32(2) + 17232));
                    // The table base is 5111808 + 17232 = 5129040, so index 2 reads the word at
                    // 5129048.
                    ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                    uint target = ctx->GetU32(4);
                    uint delta = unchecked(target - 3735456u);
                    // A target counts as a case only if it is a multiple of 196 past 3735456 and
                    // below case 37. For example, 3735456 + 588 gives delta 588 and case 3;
                    // anything else leaves through JumpIndirect.
                    if (delta % 196u != 0u || delta / 196u >= 37u) {
                        RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                        return;
                    }
                    sub_0038FF38_CreateSlotObject(ctx, ram, (int)(delta / 196u));
                }
                else {
                    ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 64));
            // Control returns through the dispatcher with the restored register 31.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        private static unsafe void sub_0038FF38_CreateSlotObject(CpuContext* ctx, byte* ram, int index) {
            // Holds one offset per case; each is added to 3735552 to form the value stored at
            // object + 36.
            ReadOnlySpan<int> handlerOffsets = new int[] {
                -8848, -8648, -8432, -8232, -8032, -7832, -7632, -7432, -7232, -7040,
                -6824, -6624, -6408, -6208, -6008, -5808, -5608, -5408, -5208, -5000,
                -4736, -4352, -4088, -3824, -3560, -3296, -3032, -2840, -2568, -2184,
                -1912, -1640, -1368, -1096, -824, -560, -216
            };
            // This is the start of the case's 196-byte block; register 31 is set to fixed offsets
            // inside it before each call.
            uint caseAddress = unchecked(3735456u + 196u * (uint)index);
            // Added to register 18 with wraparound, this subtracts 6412, so index 2 uses the slot
            // at 4849664 − 6412 + 8 = 4843260.
            uint slotOffset = unchecked(4294960884u + 4u * (uint)index);

            ctx->SetS32(18, 4849664);
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + slotOffset))));
            bool slotInUse = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(5, 40);
            // For a filled slot, nothing is created, and the function returns with register 2
            // holding the existing slot value and register 5 = 40.
            if (slotInUse) {
                return;
            }
            ctx->SetS32(2, 5439488);
            ctx->SetU64(31, unchecked(caseAddress + 28u));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294940956u))));
            // Called with register 5 = 40 and with register 4 read from 5439488 − 26340; its
            // register 2 result becomes the new object, kept in register 16 across the later
            // calls.
            sub_003ACFC8(ctx, ram);
            ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(17, 3735552);
            ctx->SetS32(17, unchecked(ctx->GetS32(17) + handlerOffsets[index]));
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, unchecked(caseAddress + 52u));
            ctx->SetS32(5, 9);
            sub_003ACB48(ctx, ram);
            ctx->SetS32(3, 5177344);
            ctx->SetS32(4, unchecked(ctx->GetS32(16) + 12));
            ctx->SetS32(3, unchecked(ctx->GetS32(3) + 4928));
            ctx->SetS32(5, 8);
            ctx->SetU64(31, unchecked(caseAddress + 76u));
            // After sub_003A2418 returns, this value at object + 8 is replaced by the address in
            // register 8.
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 8u), ctx->GetU32(3));
            sub_003A2418(ctx, ram);
            Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(16) + 32u), unchecked((byte)ctx->GetU32(0)));
            ctx->SetS32(5, -257);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            ctx->SetS32(2, -16580608);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 32u))));
            ctx->SetS32(6, -513);
            // Register 2 becomes 0xFF030000 | 0xFFFF = 0xFF03FFFF, so the AND below clears bits
            // 18–23 of the object's first word, and the OR with 262144 then sets bit 18.
            ctx->SetU64(2, unchecked(ctx->GetU64(2) | 65535ul));
            ctx->SetS32(8, 5111808);
            // The ANDs with −257 and −513 clear bits 8 and 9 of the word at object + 32.
            ctx->SetU64(3, unchecked(ctx->GetU64(3) & ctx->GetU64(5)));
            ctx->SetS32(8, unchecked(ctx->GetS32(8) + 5584));
            ctx->SetU64(3, unchecked(ctx->GetU64(3) & ctx->GetU64(6)));
            ctx->SetU64(4, unchecked(ctx->GetU64(4) & ctx->GetU64(2)));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 32u), ctx->GetU32(3));
            ctx->SetS32(2, 262144);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 36u), ctx->GetU32(17));
            ctx->SetU64(4, unchecked(ctx->GetU64(4) | ctx->GetU64(2)));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 8u), ctx->GetU32(8));
            ctx->SetS32(5, 5111808);
            // The slot is written only after the object's fields are set, and the final re-read
            // returns its value in register 2.
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18) + slotOffset), ctx->GetU32(16));
            ctx->SetS32(6, 5111808);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(4));
            ctx->SetS32(5, unchecked(ctx->GetS32(5) + 17056));
            ctx->SetS32(6, unchecked(ctx->GetS32(6) + 17144));
            ctx->SetS32(7, 669 + 4 * index);
            // The signed adjustment to register 4 and the handler address both come from the
            // record at 5111808 + 5584, the same address just stored at object + 8.
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(8) + 8u))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(8) + 12u))));
            uint handler = ctx->GetU32(2);
            ctx->SetU64(31, unchecked(caseAddress + 188u));
            ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
            // The handler gets register 7 = 669 + 4 × index, for example 677 for index 2.
            RuntimeDispatcher.CallIndirect(handler, ctx, ram);
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + slotOffset))));
        }
    }
}
