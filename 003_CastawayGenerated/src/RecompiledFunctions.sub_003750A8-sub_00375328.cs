/*
 * Two routines that work on emulated CPU registers held in a CpuContext and on memory reached
 * through Ps2Memory, with register 29 as the stack pointer, register 31 as the return address and
 * registers 4 onward as arguments. sub_003750A8 treats the structure addressed by its first
 * argument as a stack of object pointers, with a count at offset 0 and an array base at offset 8.
 * It calls two helpers on entries near the top, pops entries and calls their table methods, then
 * pushes either a helper's result or a fallback object and calls that object's methods. The whole
 * sequence is bracketed by a 16-bit counter that is raised on entry and lowered on exit, and
 * sub_003AD7F8 is called when the counter drops to zero. sub_00375328 replaces its second argument
 * with two words from the record it addresses and forwards to sub_00369AA0.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

#pragma warning disable CS0219, CS0414
#pragma warning disable CA1416

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // Function at 003750A8
        public static unsafe void sub_003750A8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the body is skipped before the prologue, so no frame is
            // allocated and no registers change here.
            if (RuntimeDispatcher.CheckEntry(0x003750A8, ctx, ram))
                return;
            // Allocates a 144-byte frame: seven 128-bit saves fill offsets 32 to 128, register 31
            // goes at 16, and offset 0 holds a word that is read back near the end.
            ctx->SetS32(29, ctx->GetS32(29) + -144);
            // Upper half of an address. The 16-bit read below adds 4294964776u to register 8,
            // which wraps to register 8 minus 2520 (2^32 - 2520). That is the same address placed
            // in register 9 and stored at the frame base.
            ctx->SetS32(8, 4849664);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(17));
            ctx->SetS32(9, ctx->GetS32(8) + -2520);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(20));
            // Adding register 0, which the code treats as zero, is a plain copy: register 17 keeps
            // the first argument, the stack structure, across the calls, and register 22 keeps the
            // second.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(22));
            ctx->SetS32(21, 5111808);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(16));
            ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(19));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
            // Loads the 16-bit counter that is shared with the exit path. It is incremented here,
            // written back before the first call, and decremented at the end of the routine.
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(8) + 4294964776u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0u)));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8u)));
            ctx->SetS32(6, ctx->GetS32(6) + 1);
            // Entries are 4 bytes, and each read uses base + n*4 - 4, so n selects index n-1. With
            // a count of 5, register 4 gets entry 4, register 18 gets entry 3 and register 16 gets
            // entry 2.
            ctx->SetS32(5, ctx->GetS32(2) + -2);
            ctx->SetS32(3, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(7));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(7));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294967292u)));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4294967292u)));
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967292u)));
            // The second argument for sub_003A8AC8 is the frame base, whose first word is set to
            // the counter's address just before the call.
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(8) + 4294964776u), (ushort)(ushort)ctx->GetU32(6));
            // Before each call, register 31 is set to an address inside this routine; 3625260 lies
            // between 0x003750A8 (3625128) and 0x00375328 (3625768).
            ctx->SetU64(31, 3625260ul);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)(ctx->GetU32(9)));
            sub_003A8AC8(ctx, ram);
            ctx->SetU64(31, 3625268ul);
            // sub_003A8700 receives the entry two below the top, and its result in register 2 is
            // kept in register 20 for sub_00368698.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003A8700(ctx, ram);
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0u)));
            // The count is re-read after the two helper calls; a count of zero or less skips every
            // table call in this block.
            bool isEmpty = ctx->GetS64(2) <= (long)(0L);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            if (!isEmpty)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8u)));
                ctx->SetS32(3, 5111808);
                ctx->SetS32(19, ctx->GetS32(21) + -6424);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                ctx->SetS32(16, ctx->GetS32(3) + -6264);
                // Loads the top entry. Offset 8 of that object points to a table whose slot holds
                // a signed 16-bit adjustment at 16 and a target address at 20.
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967292u)));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(7, 160);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8u)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 16u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20u)));
                uint firstTarget = ctx->GetU32(3);
                ctx->SetU64(31, 3625340ul);
                // The first argument is the object pointer plus that adjustment. Registers 5 and 6
                // carry 5111808-6264 and 5111808-6424, and register 7 carries 160.
                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
                // The count is re-read after the call instead of being reused, so any change a
                // callee makes is seen, and the value stored back is that count minus one.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0u)));
                ctx->SetS32(2, ctx->GetS32(3) + -1);
                bool emptyAfterFirst = ctx->GetS64(2) <= (long)(0L);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0u), (uint)(ctx->GetU32(2)));
                if (!emptyAfterFirst)
                {
                    // Writes count-2 and, while that stays positive, calls the same table slot on
                    // the entry at index count-3, then re-reads and decrements once more. Tracing
                    // a count of 5 that no callee changes: 4 is written, then 3, the call goes to
                    // entry 2, and 2 remains.
                    ctx->SetS32(2, ctx->GetS32(3) + -2);
                    bool emptyAfterSecond = ctx->GetS64(2) <= (long)(0L);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0u), (uint)(ctx->GetU32(2)));
                    if (!emptyAfterSecond)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8u)));
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetS32(7, 160);
                        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967292u)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(9) + 8u)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16u)));
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20u)));
                        uint secondTarget = ctx->GetU32(8);
                        ctx->SetU64(31, 3625416ul);
                        ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0u)));
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0u), (uint)(ctx->GetU32(2)));
                    }
                }
            }
            // Arguments for sub_00368698: register 4 is the stack structure, 5 the entry saved in
            // register 18, 6 the word at offset 8 of the second argument's record, 7 the frame
            // base, 8 the sub_003A8700 result and 9 the constant 1.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 8u)));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 3625456ul);
            ctx->SetS32(9, 1);
            sub_00368698(ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8u)));
            // The result is kept in register 16 and decides below whether it or a fallback object
            // is pushed.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, 5111808);
            ctx->SetS32(3, 5111808);
            ctx->SetS32(19, ctx->GetS32(2) + -3224);
            // Calls slot 16/20 of the register-18 entry's table, with 6866 in register 7.
            // Registers 19 and 20 are rebuilt here as 5111808-3224 and 5111808-6008 so the later
            // call can reuse them.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 16u)));
            ctx->SetS32(20, ctx->GetS32(3) + -6008);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 20u)));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            uint thirdTarget = ctx->GetU32(2);
            ctx->SetU64(31, 3625508ul);
            ctx->SetS32(7, 6866);
            RuntimeDispatcher.CallIndirect(thirdTarget, ctx, ram);
            // Zero test on the sub_00368698 result. Register 5 gets its upper half before the
            // branch because both paths add -6480 to it.
            bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(5, 5111808);
            if (!isNull)
            {
                // Pushes the result at base + count*4, one past the top, and grows the count by
                // one; with a count of 2, it lands at index 2 and the count becomes 3.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0u)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8u)));
                ctx->SetS32(5, ctx->GetS32(5) + -6480);
                ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(6, ctx->GetS32(21) + -6424);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), (uint)(ctx->GetU32(16)));
                ctx->SetS32(7, 138);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0u), (uint)(ctx->GetU32(3)));
                // Calls two slots of the pushed object's table, first 8/12 with 138 in register 7
                // and then 16/20 with 6872, each time adding the signed 16-bit adjustment to the
                // object pointer.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12u)));
                uint fourthTarget = ctx->GetU32(3);
                ctx->SetU64(31, 3625576ul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(fourthTarget, ctx, ram);
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u)));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetS32(7, 6872);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(8) + 16u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 20u)));
                uint fifthTarget = ctx->GetU32(2);
                ctx->SetU64(31, 3625608ul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(fifthTarget, ctx, ram);
                // Reloads the word at the frame base, which held the counter's address when the
                // call sequence began.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0u)));
            }
            else
            {
                // With a zero result, pushes instead the word at 5439488 plus 4294945772u, which
                // wraps to 5439488 - 21524, and calls only slot 8/12 on it.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0u)));
                ctx->SetS32(4, 5439488);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8u)));
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4294945772u)));
                ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(6));
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), (uint)(ctx->GetU32(8)));
                ctx->SetS32(5, ctx->GetS32(5) + -6480);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0u), (uint)(ctx->GetU32(3)));
                ctx->SetS32(6, ctx->GetS32(21) + -6424);
                ctx->SetS32(7, 138);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8u)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12u)));
                uint defaultTarget = ctx->GetU32(3);
                ctx->SetU64(31, 3625684ul);
                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(defaultTarget, ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0u)));
            }
            // Decrements the counter, and only its low 16 bits decide the test. Entered at 0, the
            // counter went to 1 and now returns to 0, so sub_003AD7F8 runs; entered at 2, it goes
            // to 3 and back to 2, and the call is skipped.
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 0u)));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetU64(3, ctx->GetU64(2) & 65535UL);
            bool counterNonZero = !(ctx->GetU64(3) == ctx->GetU64(0));
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(5) + 0u), (ushort)(ushort)ctx->GetU32(2));
            if (!counterNonZero)
            {
                // Arguments for sub_003AD7F8: the 16-bit value 4 bytes after the counter, plus 9,
                // and the word at 5439488 plus 4294940952u, which wraps to 5439488 - 26344.
                ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 4u)));
                ctx->SetS32(2, 5439488);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940952u)));
                ctx->SetU64(31, 3625728ul);
                ctx->SetS32(6, ctx->GetS32(6) + 9);
                sub_003AD7F8(ctx, ram);
            }
            // Restores the seven vector registers and the return address from the same offsets the
            // prologue used, then releases the 144-byte frame so OnReturn receives the caller's
            // register 31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetS32(29, ctx->GetS32(29) + 144);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // Function at 00375328
        public static unsafe void sub_00375328(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00375328, ctx, ram))
                return;
            // A 16-byte frame is enough to keep register 31 across the single call.
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
            // Register 6 is loaded from offset 8 before register 5 is overwritten with offset 4,
            // since both loads go through register 5. Register 4 passes through unchanged, so
            // sub_00369AA0 receives the record's two fields in place of its address.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8u)));
            ctx->SetU64(31, 3625788ul);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4u)));
            sub_00369AA0(ctx, ram);
            // Register 31 is restored before the frame is freed, so OnReturn receives the caller's
            // return address.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
