/*
 * Runs one guest routine against the CPU context and RAM. After the dispatcher entry check it
 * builds a 192-byte stack frame, saves registers 16–22 and the return address, and keeps its three
 * arguments (registers 4, 5, 6) in registers 17, 18 and 16. It calls sub_001DA788, then gets an
 * object from sub_00263F18, stores its pointer in the frame word at offset 4, and calls methods
 * found through that object's table to check a count taken from the record in register 16. If the
 * count passes, it fills frame buffers through sub_00227200 and finishes in one of two branches
 * chosen by sub_001DA788's result. Each path that obtained the object passes it to sub_00263F48 at
 * the end, and register 2 returns 1, or -1 on the failure paths.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        // Function at 0x2284f8
        public static void sub_002284F8(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check returns true, the body is skipped entirely: no
            // frame is built, nothing is restored and OnReturn is not called here.
            if (RuntimeDispatcher.CheckEntry(0x002284F8, ctx, ram)) return;
            // Frame layout used below: a halfword count at 0, the object pointer word at 4,
            // buffers at 16, 32 and 48, the return address at 64, and registers 22 down to 16
            // saved as 128-bit values at 80 through 176.
            ctx->SetS32(29, ctx->GetS32(29) + -192);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(17));
            // Register 0 reads as zero, so adding it is a plain copy. Register 16 keeps the third
            // argument, a record read at offsets 0, 2, 4, 5 and 6, until it is reused for other
            // values.
            ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
            // Register 31 is set to the address after each direct or indirect call, like the
            // guest's link register. The copy saved at frame offset 64 is what the epilogue
            // returns through.
            ctx->SetU64(31, 0x22852C);
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            sub_001DA788(ctx, ram);
            // The result of sub_001DA788 is kept in register 22 and later decides which of the two
            // completion branches runs.
            ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, 4784128);
            bool bcnd0 = ctx->GetU64(22) != ctx->GetU64(0);
            // 4784128 + 9236 is an absolute guest address, and the word there is kept in register
            // 21 as a second selector. Example: if sub_001DA788 returns 0 and that word is 0, the
            // function returns 1 without ever obtaining the object.
            ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9236u));
            if (!bcnd0)
            {
                bool bcnd1 = ctx->GetU64(21) == ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (bcnd1) goto Block_02284BC4;
            }
            // Bit 0 of the record's halfword at offset 2 picks where the count comes from. When it
            // is set, sub_00235968 computes the count; when it is clear, the byte at offset 4 is
            // used directly.
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 2u));
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            bool bcnd2 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (bcnd2)
            {
                // Arguments passed: register 4 = first argument, 5 = byte at +5, 6 = sign-extended
                // halfword at +6, and registers 7, 8 and 10 are zeroed. Register 9 = the frame
                // base, and the halfword at the frame base is read back afterwards.
                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 5u));
                ctx->SetS32(6, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 6u)));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(9, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x228570);
                ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00235968(ctx, ram);
                ctx->SetS32(3, -1);
                // A result of -1 from sub_00235968 returns -1 before the object is obtained, so
                // sub_00263F48 is not called on this path.
                bool bcnd3 = ctx->GetU64(2) != ctx->GetU64(3);
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                if (!bcnd3)
                {
                    int jpcnd0 = 1;
                    ctx->SetS32(2, -1);
                    if (jpcnd0 != 0) goto Block_02284BC4;
                }
                int jpcnd1 = 1;
                // The halfword read back from the frame is incremented by one, so a stored 4
                // becomes a count of 5.
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                if (jpcnd1 != 0) goto Block_02284A0C;
            }
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 4u));
            Block_02284A0C:
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
            // sub_00263F48 is first called with 0 and the object slot is cleared. Then
            // sub_00263F18's result in register 2 becomes the object stored at frame offset 4.
            ctx->SetU64(31, 0x2285A0);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00263F48(ctx, ram);
            ctx->SetU64(31, 0x2285A8);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
            sub_00263F18(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
            // Each indirect call follows one pattern: the object's first word points to a table,
            // and each entry holds a signed 16-bit adjustment added to the object pointer for
            // register 4, with the target address four bytes later. This call uses the entry at
            // 240/244. It passes the record's halfword at offset 0 in register 6, and in register
            // 5 a word reached by following the second argument's word at +16 through two +4
            // links.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 240u)));
            ctx->SetS32(6, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16))));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 244u));
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
            uint jptr0 = ctx->GetU32(8);
            ctx->SetU64(31, 0x2285D0);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
            RuntimeDispatcher.CallIndirect(jptr0, ctx, ram);
            ctx->SetS32(16, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
            // A negative stored count goes straight to the failure block.
            bool bcnd4 = ctx->GetS64(16) < 0L;
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            if (!bcnd4)
            {
                ctx->SetS32(5, -1);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u));
                uint jptr1 = ctx->GetU32(2);
                ctx->SetU64(31, 0x2285F4);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(jptr1, ctx, ram);
                // The table method at 112/116 is called with -1, and the count passes only if the
                // result is not less than the count (signed comparison). Example: with a count of
                // 5, a result of 5 continues to the buffer setup and a result of 4 fails.
                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(16) ? 1UL : 0UL);
                bool bcnd5 = ctx->GetU64(2) == ctx->GetU64(0);
                if (bcnd5)
                {
                    ctx->SetS32(4, ctx->GetS32(29) + 16);
                    goto Block_02284B44;
                }
            }
            // Failure block: the store address 5308416 + 4294945024 wraps in 32-bit arithmetic to
            // 5308416 - 22272 = 5286144, where 1 is written. Then 98 is written as a halfword at
            // first argument +72 and passed to the first argument's own table method at 56/60.
            ctx->SetS32(4, 5308416);
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
            ctx->SetS32(3, 98);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
            ctx->SetS32(5, 98);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 72u, (ushort)ctx->GetU32(3));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60u));
            uint jptr2 = ctx->GetU32(3);
            ctx->SetU64(31, 0x22862C);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(jptr2, ctx, ram);
            ctx->SetU64(31, 0x228634);
            // The object is passed to sub_00263F48 and its slot is cleared before returning -1.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            sub_00263F48(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
            int jpcnd2 = 1;
            ctx->SetS32(2, -1);
            if (jpcnd2 != 0) goto Block_02284BC4;
            Block_02284B44:
            ctx->SetU64(31, 0x228648);
            // From here on, register 19 keeps the frame buffer at offset 16, and sub_00261588
            // receives it first.
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            sub_00261588(ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetS32(5, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
            // The table method at 136/140 is called with the count in register 5. If its result is
            // nonzero, it is a pointer, and if that pointer's first word is also nonzero, the word
            // goes to sub_00261A70 together with the offset-16 buffer.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 136u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 140u));
            uint jptr3 = ctx->GetU32(2);
            ctx->SetU64(31, 0x228664);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(jptr3, ctx, ram);
            bool bcnd6 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (bcnd6)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
            bool bcnd7 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(16, ctx->GetS32(29) + 32);
            if (!bcnd7)
            {
                bool bcnd8 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (bcnd8)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
                ctx->SetU64(31, 0x22868C);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_00261A70(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(29) + 32);
            }
            // sub_0047C480 gets the offset-32 buffer, 0 and 8. Register 20 then keeps that
            // buffer's address for the later sub_001DA7B8 call.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x2286A0);
            ctx->SetS32(6, 8);
            sub_0047C480(ctx, ram);
            ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(8, ctx->GetS32(29) + 48);
            ctx->SetU64(31, 0x2286C0);
            ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
            // sub_00227200 takes the first argument, the offset-16 buffer, the second argument,
            // the offset-32 buffer, the offset-48 buffer and 0.
            sub_00227200(ctx, ram);
            bool bcnd9 = ctx->GetU64(22) != ctx->GetU64(0);
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 32u)));
            // Nonzero sub_001DA788 result: a zero halfword at frame offset 32 is overwritten with
            // the second argument's halfword at +4, or with 0 when the second argument is null.
            // After that, sub_00261C50, sub_00215868 (called with first argument + 132 and 50) and
            // sub_001DA7B8 run.
            if (bcnd9)
            {
                bool bcnd10 = ctx->GetU64(2) != ctx->GetU64(0);
                if (!bcnd10)
                {
                    bool bcnd11 = ctx->GetU64(18) != ctx->GetU64(0);
                    if (!bcnd11)
                    {
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 32u, (ushort)ctx->GetU32(0));
                    }
                    else
                    {
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 4u));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 32u, (ushort)ctx->GetU32(2));
                    }
                }
                ctx->SetU64(31, 0x2286E8);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_00261C50(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(17) + 132);
                ctx->SetU64(31, 0x2286F8);
                ctx->SetS32(5, 50);
                sub_00215868(ctx, ram);
                // For sub_001DA7B8, register 7 is the sign-extended halfword at the pointer
                // sub_00215868 returned, and register 4 is sub_00261C50's result kept in register
                // 16.
                ctx->SetS32(7, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 0x22870C);
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                sub_001DA7B8(ctx, ram);
                int jpcnd3 = 1;
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                if (jpcnd3 != 0) goto Block_02284D18;
            }
            // Zero sub_001DA788 result: the first argument's table method at 16/20 is called only
            // when the word from the global address is nonzero. A nonzero result from it is
            // passed, with the offset-16 buffer, to sub_001DD7C0.
            bool bcnd12 = ctx->GetU64(21) != ctx->GetU64(0);
            if (!bcnd12)
            {
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                uint jptr4 = ctx->GetU32(2);
                ctx->SetU64(31, 0x228730);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(jptr4, ctx, ram);
                bool bcnd13 = ctx->GetU64(2) != ctx->GetU64(0);
                if (!bcnd13)
                {
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x228744);
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_001DD7C0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                }
            }
            Block_02284D18:
            ctx->SetU64(31, 0x228750);
            ctx->SetS32(5, 2);
            sub_00261698(ctx, ram);
            ctx->SetU64(31, 0x228758);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            sub_00263F48(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
            ctx->SetS32(2, 1);
            Block_02284BC4:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetS32(29, ctx->GetS32(29) + 192);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
