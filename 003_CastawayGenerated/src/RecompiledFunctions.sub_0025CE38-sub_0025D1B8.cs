/*
 * Functions run against the register file in ctx and the memory image in ram, taking arguments in
 * registers 4 to 7, returning results in register 2 and handing control back through
 * RuntimeDispatcher.OnReturn with the address in register 31. Most are small accessors: they
 * follow the pointer stored at offset 4 of the object in register 4 and return one field of the
 * record it reaches, either a sign-extended 16-bit value or one bit of the 32-bit flag word at
 * offset 16. sub_0025CF28 calls through a table reached from the object's first word. sub_0025CE38
 * builds local records on its stack, calls helpers on them and picks one of two finishing calls by
 * comparing two words. Register 29 serves as the stack pointer, and any frame a function opens
 * must be closed by the same amount before it returns.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>Function sub_0025CE38 at 0x0025CE38</summary>
        public static unsafe void sub_0025CE38(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the body is skipped, so no frame is opened and no
            // register or memory here changes; every function in this file starts with the same
            // guard.
            if (RuntimeDispatcher.CheckEntry(0x0025CE38u, ctx, ram)) return;

            // Opens a 192-byte frame: registers 16 to 21 are saved as full 128-bit values at
            // offsets 176 down to 96 and the return address at 80, leaving offsets 0 to 79 for
            // local records that must not overlap those save slots.
            ctx->SetS32(29, ctx->GetS32(29) + -192);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(18));
            // Adding register 0, which always reads zero, makes this a plain copy; the first
            // argument is kept in register 17 because the calls below may change register 4.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(19));
            // Register 18 holds the address of the local buffer at frame offset 16, used as the
            // first argument of sub_0025DD10 and, on the unequal path, of sub_0025DD20.
            ctx->SetS32(18, ctx->GetS32(29) + 16);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(20));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(21));
            // Register 20 points at frame offset 4; together with the store of the second argument
            // at offset 0 this forms a record of a word at 0, a word at 4 and a halfword at 8.
            ctx->SetS32(20, ctx->GetS32(29) + 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));
            // The fourth argument is preserved in register 21 so it can be written out after the
            // calls on either branch.
            ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
            // Register 19 is the first argument plus 4, passed as the second argument of
            // sub_0025A8D0 and sub_0025AB38.
            ctx->SetS32(19, ctx->GetS32(17) + 4);
            // Copies six bytes from the address in the third argument: a 32-bit word to frame
            // offset 4 and a zero-extended 16-bit halfword to offset 8.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
            // Register 31 is loaded with the resume address before each call so the callee's own
            // OnReturn sees where to continue.
            ctx->SetU64(31, 2477704ul);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(20) + 4u, (ushort)ctx->GetU32(3));
            sub_0025DD10(ctx, ram);
            // sub_0025A8D0 receives the buffer at frame offset 32 in register 4, the first
            // argument plus 4 in register 5 and the frame base, holding the record at offsets 0 to
            // 9, in register 6.
            ctx->SetS32(16, ctx->GetS32(29) + 32);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2477724ul);
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0025A8D0(ctx, ram);
            // The word at offset 32 left by sub_0025A8D0 is copied to offset 16 before
            // sub_0025DD00 runs on offset 32 with the first argument plus 8, so the two can be
            // compared afterwards.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(17) + 8);
            ctx->SetU64(31, 2477744ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
            sub_0025DD00(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            // Both words come from sign-extended 32-bit loads, so the 64-bit comparison amounts to
            // a 32-bit equality test; when they match the first block runs.
            bool cmp0 = ctx->GetU64(3) != ctx->GetU64(2);
            // This load of the saved second argument is only used by the equal branch; the other
            // branch replaces register 2 with the result of sub_0025DD20.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (!cmp0)
            {
                // Builds a 16-byte record at frame offset 64: the second argument at 64, the word
                // from offset 4 at 68, the halfword from offset 8 at 72 and the fourth argument at
                // 76, then calls sub_0025AB38 with offset 48 in register 4, the first argument
                // plus 4 in register 5, the record in register 6 and zero in register 7.
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                ctx->SetS32(4, ctx->GetS32(29) + 48);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(2));
                ctx->SetS32(6, ctx->GetS32(29) + 64);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(3));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 4u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76u, ctx->GetU32(21));
                ctx->SetU64(31, 2477804ul);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 72u, (ushort)ctx->GetU32(2));
                sub_0025AB38(ctx, ram);
            }
            else
            {
                // sub_0025DD20 is called on the buffer at offset 16, and the address it returns in
                // register 2 gets the fourth argument written at its offset 12.
                ctx->SetU64(31, 2477820ul);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0025DD20(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetU32(21));
            }
            // Restores registers 16 to 21 and the return address from the offsets they were saved
            // at; all these loads are relative to register 29, so they must come before the 192
            // bytes are released.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetS32(29, ctx->GetS32(29) + 192);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>Function sub_0025CF28 at 0x0025CF28 (56 bytes)</summary>
        public static unsafe void sub_0025CF28(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025CF28u, ctx, ram)) return;

            // Opens a 32-byte frame that holds the saved return address at offset 16 and a 6-byte
            // record at offset 0: the third argument as a word and a zero halfword taken from
            // register 0.
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            // The object's first word points at a table whose signed halfword at offset 32 is
            // added to the object pointer and whose word at offset 36 is the call target; for
            // example an object at 4096 with a stored offset of -8 is passed as 4088.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 4u, (ushort)ctx->GetU32(0));
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
            uint target_0025cf60 = ctx->GetU32(2);
            ctx->SetU64(31, 2477904ul);
            // Register 6 is replaced by the address of the local record, so the callee receives
            // the adjusted object, the unchanged second argument and this record instead of the
            // original third argument.
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            // The target is known only at run time, so the call goes through CallIndirect rather
            // than a direct method call.
            RuntimeDispatcher.CallIndirect(target_0025cf60, ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>Function sub_0025CF60 at 0x0025CF60 (16 bytes)</summary>
        public static unsafe void sub_0025CF60(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025CF60u, ctx, ram)) return;

            // Reads the record pointer at offset 4 of the object and returns its signed 16-bit
            // field at offset 0; stored values from 32768 to 65535 come back negative.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>Function sub_0025CF70 at 0x0025CF70 (16 bytes)</summary>
        public static unsafe void sub_0025CF70(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025CF70u, ctx, ram)) return;

            // Same lookup as sub_0025CF60 but for the signed halfword at offset 2.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 2u));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>Function sub_0025CF80 at 0x0025CF80 (24 bytes)</summary>
        public static unsafe void sub_0025CF80(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025CF80u, ctx, ram)) return;

            // Returns the sum of the signed halfwords at offsets 2 and 4; for 100 and -3 the
            // result is 97. The sum is formed in 32 bits, so two 16-bit inputs cannot overflow it.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 4u));
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 2u));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>Function sub_0025CF98 at 0x0025CF98 (16 bytes)</summary>
        public static unsafe void sub_0025CF98(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025CF98u, ctx, ram)) return;

            // Returns the signed halfword at offset 4 of the record.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 4u));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>Function sub_0025CFA8 at 0x0025CFA8 (8 bytes)</summary>
        public static unsafe void sub_0025CFA8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025CFA8u, ctx, ram)) return;

            // Returns its first argument unchanged, since adding register 0 adds zero.
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>Function sub_0025CFB0 at 0x0025CFB0 (8 bytes)</summary>
        public static unsafe void sub_0025CFB0(CpuContext* ctx, byte* ram)
        {
            // Does nothing but return; registers and memory are left as they were.
            if (RuntimeDispatcher.CheckEntry(0x0025CFB0u, ctx, ram)) return;

            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>Function sub_0025CFB8 at 0x0025CFB8 (8 bytes)</summary>
        public static unsafe void sub_0025CFB8(CpuContext* ctx, byte* ram)
        {
            // Same empty body as sub_0025CFB0.
            if (RuntimeDispatcher.CheckEntry(0x0025CFB8u, ctx, ram)) return;

            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>Function sub_0025CFC0 at 0x0025CFC0 (8 bytes)</summary>
        public static unsafe void sub_0025CFC0(CpuContext* ctx, byte* ram)
        {
            // Same empty body as sub_0025CFB0.
            if (RuntimeDispatcher.CheckEntry(0x0025CFC0u, ctx, ram)) return;

            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>Function sub_0025CFC8 at 0x0025CFC8 (8 bytes)</summary>
        public static unsafe void sub_0025CFC8(CpuContext* ctx, byte* ram)
        {
            // Same empty body as sub_0025CFB0.
            if (RuntimeDispatcher.CheckEntry(0x0025CFC8u, ctx, ram)) return;

            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>Function sub_0025CFD0 at 0x0025CFD0 (16 bytes)</summary>
        public static unsafe void sub_0025CFD0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025CFD0u, ctx, ram)) return;

            // Returns the signed halfword at offset 20 of the record.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 20u));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>Function sub_0025CFE0 at 0x0025CFE0 (16 bytes)</summary>
        public static unsafe void sub_0025CFE0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025CFE0u, ctx, ram)) return;

            // Returns the signed halfword at offset 26 of the record.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 26u));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>Function sub_0025CFF0 at 0x0025CFF0 (16 bytes)</summary>
        public static unsafe void sub_0025CFF0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025CFF0u, ctx, ram)) return;

            // Returns bit 0 of the 32-bit flag word at offset 16: 1 when the word is odd, 0
            // otherwise.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>Function sub_0025D000 at 0x0025D000 (20 bytes)</summary>
        public static unsafe void sub_0025D000(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025D000u, ctx, ram)) return;

            // Bit 1 of the flag word: the shift by 1 moves it to bit 0 and the mask discards the
            // rest, so a word of 6 gives 1.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(2, ctx->GetS32(2) >> 1);
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>Function sub_0025D018 at 0x0025D018 (20 bytes)</summary>
        public static unsafe void sub_0025D018(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025D018u, ctx, ram)) return;

            // Bit 2; the arithmetic shift copies the sign bit into the top, but the mask keeps
            // only the lowest bit, so the sign never affects the result.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>Function sub_0025D030 at 0x0025D030 (20 bytes)</summary>
        public static unsafe void sub_0025D030(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025D030u, ctx, ram)) return;

            // Bit 3 of the flag word; a word of 8 gives 1 and a word of 7 gives 0.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>Function sub_0025D048 at 0x0025D048 (20 bytes)</summary>
        public static unsafe void sub_0025D048(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025D048u, ctx, ram)) return;

            // Bit 4 of the flag word.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(2, ctx->GetS32(2) >> 4);
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>Function sub_0025D060 at 0x0025D060 (24 bytes)</summary>
        public static unsafe void sub_0025D060(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025D060u, ctx, ram)) return;

            // Returns the inverse of bit 6: the XOR flips the lowest bit after shifting and the
            // mask then clears the rest, so a word of 64 gives 0 and a word of 0 gives 1.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(2, ctx->GetS32(2) >> 6);
            ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>Function sub_0025D078 at 0x0025D078 (24 bytes)</summary>
        public static unsafe void sub_0025D078(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025D078u, ctx, ram)) return;

            // Bit 13 of the flag word.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(2, ctx->GetS32(2) >> 13);
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>Function sub_0025D090 at 0x0025D090 (24 bytes)</summary>
        public static unsafe void sub_0025D090(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025D090u, ctx, ram)) return;

            // Bit 5 of the flag word.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(2, ctx->GetS32(2) >> 5);
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>Function sub_0025D0A8 at 0x0025D0A8 (24 bytes)</summary>
        public static unsafe void sub_0025D0A8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025D0A8u, ctx, ram)) return;

            // Bit 14 of the flag word.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(2, ctx->GetS32(2) >> 14);
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>Function sub_0025D0C0 at 0x0025D0C0 (24 bytes)</summary>
        public static unsafe void sub_0025D0C0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025D0C0u, ctx, ram)) return;

            // Bit 18 of the flag word.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(2, ctx->GetS32(2) >> 18);
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>Function sub_0025D0D8 at 0x0025D0D8 (24 bytes)</summary>
        public static unsafe void sub_0025D0D8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025D0D8u, ctx, ram)) return;

            // Bit 19 of the flag word.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(2, ctx->GetS32(2) >> 19);
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>Function sub_0025D0F0 at 0x0025D0F0 (24 bytes)</summary>
        public static unsafe void sub_0025D0F0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025D0F0u, ctx, ram)) return;

            // Bit 15; the word is read whole, so no halfword sign extension affects it.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(2, ctx->GetS32(2) >> 15);
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>Function sub_0025D108 at 0x0025D108 (16 bytes)</summary>
        public static unsafe void sub_0025D108(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025D108u, ctx, ram)) return;

            // Returns bit 0 of the halfword at offset 18; sign extension only touches the upper
            // bits, which the mask removes.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 18u));
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>Function sub_0025D118 at 0x0025D118 (16 bytes)</summary>
        public static unsafe void sub_0025D118(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025D118u, ctx, ram)) return;

            // Returns the signed halfword at offset 24 of the record.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>Function sub_0025D128 at 0x0025D128 (64 bytes)</summary>
        public static unsafe void sub_0025D128(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025D128u, ctx, ram)) return;

            // Returns 1 at once when bit 7 (value 128) of the flag word at offset 16 is set;
            // register 4 starts at zero and holds the answer until it is copied to register 2.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetU64(2, ctx->GetU64(2) & 128ul);
            bool cmp1 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cmp1)
            {
                // Otherwise follows the pointer at offset 28: if it is nonzero, register 3 becomes
                // the word it points to, else register 3 stays zero and the next halfword is read
                // from address 0.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                bool cmp2 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                if (!cmp2)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
                // The answer is 1 only when that halfword, zero-extended, equals 33; any other
                // value leaves it at 0.
                ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(2, 33);
                bool cmp3 = ctx->GetU64(3) == ctx->GetU64(2);
                if (cmp3)
                {
                    ctx->SetS32(4, 1);
                }
            }
            else
            {
                ctx->SetS32(4, 1);
            }
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>Function sub_0025D168 at 0x0025D168 (24 bytes)</summary>
        public static unsafe void sub_0025D168(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025D168u, ctx, ram)) return;

            // Bit 8 of the flag word; a word of 256 gives 1.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(2, ctx->GetS32(2) >> 8);
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>Function sub_0025D180 at 0x0025D180 (24 bytes)</summary>
        public static unsafe void sub_0025D180(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025D180u, ctx, ram)) return;

            // Bit 9 of the flag word.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(2, ctx->GetS32(2) >> 9);
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>Function sub_0025D198 at 0x0025D198 (24 bytes)</summary>
        public static unsafe void sub_0025D198(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025D198u, ctx, ram)) return;

            // Returns 1 when the signed halfword at offset 22 is at least 100 and 0 otherwise: the
            // less-than test gives 1 below 100 and the XOR flips it, so 100 yields 1, 99 yields 0
            // and a negative value such as -5 yields 0.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 22u));
            ctx->SetU64(2, (ctx->GetS64(2) < 100L ? 1UL : 0UL));
            ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>Function sub_0025D1B0 at 0x0025D1B0 (8 bytes)</summary>
        public static unsafe void sub_0025D1B0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025D1B0u, ctx, ram)) return;

            // Returns the constant 16 without reading memory.
            ctx->SetS32(2, 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>Function sub_0025D1B8 at 0x0025D1B8 (24 bytes)</summary>
        public static unsafe void sub_0025D1B8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0025D1B8u, ctx, ram)) return;

            // Bit 10 of the flag word.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(2, ctx->GetS32(2) >> 10);
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
