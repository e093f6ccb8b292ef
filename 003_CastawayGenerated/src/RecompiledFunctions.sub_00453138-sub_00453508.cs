/*
 * Routines that work on a CpuContext and a byte array of guest memory. Arguments arrive in
 * registers 4 to 8 and results come back in register 2. Register 29 is the stack pointer: a
 * routine that calls others reserves a frame, stores register 31 and the callee-saved registers it
 * uses there, and reloads them before OnReturn hands control to the address in register 31. Two
 * routines look up a table entry from an index that sub_004641F0 leaves in their frame. Others
 * read fields of one global block, or set up and later step down an object whose first word
 * sub_004532A8 uses as a table for an indirect call.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_00453138(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports that the dispatcher has taken this entry, the whole body is
            // skipped, including the OnReturn at the end.
            if (RuntimeDispatcher.CheckEntry(0x453138, ctx, ram)) return;
            // Reserve a 48-byte frame; register 16 is saved at +0x20 and register 31 at +0x10, and
            // both are reloaded before the frame is released.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(16));
            // Registers 6, 7 and 8 receive sp, sp|4 and sp|8, three word slots at the bottom of
            // the frame; the ORs equal sp+4 and sp+8 as long as the low bits of the stack pointer
            // are clear.
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU64(31));
            // Keep the incoming object pointer in register 16 so it survives the call; register 5
            // reaches sub_004641F0 unchanged.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(29) | 4);
            ctx->SetU64(8, ctx->GetU64(29) | 8);
            // Register 31 is loaded with the address after the call before each call, as the
            // return address for that call.
            ctx->SetU64(31, 0x45315CUL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            sub_004641F0(ctx, ram);
            // The word at the bottom of the frame is used as an index, scaled by 4 and added to
            // the table base in the object's second word; index 3 with base 0x1000 loads the entry
            // at 0x100C.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(5, 0x500000);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            // 0x500000 + 0x4B00 gives 0x504B00, passed as the second argument to sub_0047C808 with
            // the looked-up entry as the first.
            ctx->SetS32(5, ctx->GetS32(5) + 0x4B00);
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->SetU64(31, 0x453180UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0047C808(ctx, ram);
            // A nonzero result from sub_0047C808 replaces the entry with 0, so the routine returns
            // either the entry itself or 0.
            if (ctx->GetU64(2) != 0) {
                ctx->SetU64(16, ctx->GetU64(0));
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10));
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Looks up a table entry as sub_00453138 does, writes the entry's second and third words
        /// through the pointers passed in registers 6 and 7, and returns its first word.
        /// </summary>
        public static unsafe void sub_00453198(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x453198, ctx, ram)) return;
            // An 80-byte frame holds registers 16, 17 and 18 at +0x40, +0x30 and +0x20, and
            // register 31 at +0x10.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(16));
            ctx->SetU64(8, ctx->GetU64(29) | 8);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(18));
            // Registers 17 and 18 keep the two output pointers, because registers 6 and 7 are
            // reused for the frame slots handed to sub_004641F0.
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU64(31));
            ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(29) | 4);
            ctx->SetU64(31, 0x4531CCUL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            sub_004641F0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            // The entry's first word points to a record; if the record's word at +4 is nonzero, it
            // goes to sub_004128D0 with the record pointer in register 5, otherwise the record's
            // 16-bit counter at +12 is incremented.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
            if ((ctx->GetU64(4) != ctx->GetU64(0))) {
                ctx->SetU64(31, 0x4531F8UL);
                sub_004128D0(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            } else {
                // Zero-extended read and truncating write, so a counter at 0xFFFF wraps to 0.
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 12));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 12, (ushort)ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10));
            // Each output store comes before the reload of its saved register, because the reload
            // overwrites the pointer being written through.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
            // The entry's first word is the return value.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Gets an object from sub_00453340 with argument 0x80, initializes it with sub_00453390,
        /// and returns the pointer that sub_00453390 leaves in register 2.
        /// </summary>
        public static unsafe void sub_00453238(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x453238, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x453248UL);
            ctx->SetS32(4, 0x80);
            sub_00453340(ctx, ram);
            ctx->SetU64(31, 0x453250UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00453390(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Like sub_00453238, but the object is at the caller's address: sub_00453380 ignores the
        /// 0x80 in register 4 and returns register 5, which holds that address.
        /// </summary>
        public static unsafe void sub_00453260(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x453260, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x453274UL);
            ctx->SetS32(4, 0x80);
            sub_00453380(ctx, ram);
            ctx->SetU64(31, 0x45327CUL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00453390(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Calls sub_00453438 with 2 as the flags; bit 0 is clear, so its final
        /// sub_003BD250/sub_003BFF60 stage is skipped.
        /// </summary>
        public static unsafe void sub_00453288(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x453288, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x453298UL);
            ctx->SetS32(5, 2);
            sub_00453438(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Makes an indirect call through the table of a non-null object in register 4; a null
        /// pointer makes no call.
        /// </summary>
        public static unsafe void sub_004532A8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x4532A8, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            bool __branchCond = (ctx->GetU64(6) == ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!__branchCond) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(5, 3);
                // The object's first word points to a table: the signed 16-bit value at +0x30 is
                // added to the object pointer, and the word at +0x34 is the target, called with 3
                // in register 5; an offset of -8 moves the pointer back 8 bytes.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x30));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x34));
                uint __targetVar = ctx->GetU32(3);
                ctx->SetU64(31, 0x4532D0UL);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(__targetVar, ctx, ram);
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns the constant 0x5C0000 - 0x6AE0 = 0x5B9520.
        /// </summary>
        public static unsafe void sub_004532E0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x4532E0, ctx, ram)) return;
            ctx->SetS32(2, 0x5C0000);
            ctx->SetS32(2, ctx->GetS32(2) + -0x6ae0);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Adding 0xFFFF952C wraps in 32 bits, so the word comes from 0x5B952C, twelve bytes past
        /// the address that sub_004532E0 returns.
        /// </summary>
        public static unsafe void sub_004532F0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x4532F0, ctx, ram)) return;
            ctx->SetS32(3, 0x5C0000);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFF952C));
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Reads the word at 0x5B9530, the word after the one sub_004532F0 reads.
        /// </summary>
        public static unsafe void sub_00453300(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x453300, ctx, ram)) return;
            ctx->SetS32(3, 0x5C0000);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFF9530));
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns the zero-extended 16-bit value at 0x5B9534.
        /// </summary>
        public static unsafe void sub_00453310(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x453310, ctx, ram)) return;
            ctx->SetS32(3, 0x5C0000);
            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xFFFF9534));
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Calls sub_003BD250 with register 4 unchanged, then passes its result, the saved register
        /// 4, 0x10 and two zeros to sub_003BFC60, whose result is returned.
        /// </summary>
        public static unsafe void sub_00453340(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x453340, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x453354UL);
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            sub_003BD250(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(6, 0x10);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x45336CUL);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003BFC60(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns its second argument and ignores the first.
        /// </summary>
        public static unsafe void sub_00453380(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x453380, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Releases 16 bytes of stack and continues into sub_00453390 with no OnReturn of its own,
        /// so sub_00453390 returns through register 31 as it stands.
        /// </summary>
        public static unsafe void sub_00453388(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x453388, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            sub_00453390(ctx, ram);
        }

        /// <summary>
        /// Initializes the object at register 4 and returns the same pointer in register 2.
        /// </summary>
        public static unsafe void sub_00453390(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x453390, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetS32(6, unchecked((int)0xFF000000));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(16));
            ctx->SetS32(5, 0x1000000);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(4, 1);
            ctx->SetS32(3, 0x1FF0000);
            // The word at +0x10 is masked to its top byte, bit 24 is set, and then only bits 0 to
            // 24 are kept, so 0x01000000 is stored whatever was there; 0xAB123456 becomes
            // 0xAB000000, stays 0xAB000000 after the OR, and ends as 0x01000000.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x10));
            ctx->SetU64(3, ctx->GetU64(3) | 0xFFFF);
            // The 16-bit field at +12 starts at 1; the field at +14 and the words at +4 and +8
            // start at zero.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 12, (ushort)ctx->GetU32(4));
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));
            // 0x500000 + 0x5110 = 0x505110 becomes the first word, the same value sub_00453438
            // writes first.
            ctx->SetS32(5, 0x500000);
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            ctx->SetS32(5, ctx->GetS32(5) + 0x5110);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 14, (ushort)ctx->GetU32(0));
            ctx->SetS32(4, ctx->GetS32(16) + 0x14);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(5));
            ctx->SetU64(31, 0x4533ECUL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x10, ctx->GetU32(2));
            // sub_00405790 receives the sub-object at +0x14.
            sub_00405790(ctx, ram);
            // FPU registers 0 and 1 take the two bit patterns; register 0 is stored at +0x50 and
            // at +0x60 through +0x6C, and register 1 at +0x4C.
            ctx->SetS32(1, 0x3F800000);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(3, ctx->GetS32(16) + 0x60);
            ctx->SetS32(1, unchecked((int)0xBF800000L));
            ctx->SetFpuBits(1, ctx->GetU32(1));
            // The word at +0x70 is set to all ones and +0x54 is zeroed.
            ctx->SetS32(4, -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x50, ctx->GetFpuBits(0));
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x4C, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x54, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0xC, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x60, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x70, ctx->GetU32(4));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Steps the object in register 4 through stages, rewriting its first word to 0x505110,
        /// 0x505C08 and 0x4B36E0 in turn; bit 0 of the flags in register 5 selects a last stage.
        /// </summary>
        public static unsafe void sub_00453438(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x453438, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            ctx->SetS32(2, 0x500000);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(16));
            ctx->SetS32(2, ctx->GetS32(2) + 0x5110);
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(31, 0x453460UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            // sub_004534C8 visits the list at +0x18 before the sub-object at +0x14 goes to
            // sub_004057F8 with 2.
            sub_004534C8(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(16) + 0x14);
            ctx->SetU64(31, 0x45346CUL);
            ctx->SetS32(5, 2);
            sub_004057F8(ctx, ram);
            ctx->SetS32(2, 0x500000);
            // The word at +4 is read before the first word is rewritten; zero there, as
            // sub_00453390 leaves it, skips sub_00412B00.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetS32(2, ctx->GetS32(2) + 0x5C08);
            bool __branchCond = (ctx->GetU64(4) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            if (!__branchCond) {
                ctx->SetU64(31, 0x453488UL);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00412B00(ctx, ram);
            }
            ctx->SetS32(2, 0x4B0000);
            // Flags 2 give 2 & 1 = 0 and skip the next calls; flags 3 pass the result of
            // sub_003BD250 and the object to sub_003BFF60.
            ctx->SetU64(3, ctx->GetU64(17) & 1);
            ctx->SetS32(2, ctx->GetS32(2) + 0x36E0);
            bool __branchCond2 = (ctx->GetU64(3) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            if (!__branchCond2) {
                ctx->SetU64(31, 0x4534A4UL);
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x4534B0UL);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Walks a singly linked list whose head is at +0x18 of the object in register 4, passing
        /// each node's first word to sub_00405628 and following the link at +8 until it is zero; an
        /// empty list makes no call.
        /// </summary>
        public static unsafe void sub_004534C8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x4534C8, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(16));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x18));
            if ((ctx->GetU64(16) == ctx->GetU64(0))) {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
            } else {
                do {
                    ctx->SetU64(31, 0x4534E8UL);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    sub_00405628(ctx, ram);
                    // The link is read after the call returns, so it reflects any change the call
                    // made to the node.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                } while (!(ctx->GetU64(16) == ctx->GetU64(0)));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Pops 16 bytes and continues directly into sub_00453510, which makes the return.
        /// </summary>
        public static unsafe void sub_00453508(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x453508, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            sub_00453510(ctx, ram);
        }
    }
}
