/*
 * Four routines work on emulated CPU registers in CpuContext and on guest memory through
 * Ps2Memory, with arguments in registers 4 to 6 and results in register 2. sub_00269B40 clears bit
 * 0 of the word at offset 672 of the object in register 5 and runs a chain of helper calls. It
 * sets that bit again and returns 1 only when every step yields non-zero. sub_00269D20 fills the
 * head of a structure in register 4 and continues straight into sub_00269D6C, which zeroes the
 * other fields and stores the structure's address at a fixed address. sub_00269DF8 zeroes that
 * word, passes the non-zero words at offsets 84 and 44 to sub_003C0540, and may call sub_003C0480
 * on the structure. Each routine starts with RuntimeDispatcher.CheckEntry and ends by passing
 * register 31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;

using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments in registers 4, 5 and 6 are copied to registers 21, 16 and 17 so they survive
        /// the calls. The result in register 2 is 0 when register 5 is zero or any lookup fails,
        /// and 1 only when the whole chain succeeds.
        /// </summary>
        public static void sub_00269B40(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true for this address, the body is skipped and OnReturn is
            // not reached here.
            if (RuntimeDispatcher.CheckEntry(0x00269B40, ctx, ram)) return;
            // The 144-byte frame holds seven 128-bit saved registers at sp+32 to sp+128 and
            // register 31 at sp+16. sp+0 to sp+15 is a scratch area that later calls receive as a
            // pointer.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -144));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(21));
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(18));
            ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(22));
            // The test on register 17 is taken before register 31 is stored, so the save happens
            // on both paths. sub_00345700 runs only when the third argument is non-zero.
            bool beq = (ctx->GetU64(17) == ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
            if (!beq)
            {
                // Register 31 is loaded with the address after each call because every routine
                // shown here hands register 31 to OnReturn when it finishes.
                ctx->SetU64(31, (ulong)(uint)0x00269B7C);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00345700(ctx, ram);
            }
            bool beq_1 = (ctx->GetU64(16) == ctx->GetU64(0));
            // -2 has every bit set except bit 0, so the AND below clears only that bit; for
            // example, a stored 7 becomes 6. The bit is set again only on the success path.
            ctx->SetS32(3, -2);
            if (!beq_1)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 672)));
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                bool beq_2 = (ctx->GetU64(17) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 672), ctx->GetU32(2));
                // sub_003462D8 gets the two arguments and 1, and only when the third argument is
                // non-zero.
                if (!beq_2)
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, (ulong)(uint)0x00269BA4);
                    ctx->SetS32(6, 1);
                    sub_003462D8(ctx, ram);
                }
                // Each constant is built from an upper part plus a low part, an add for register 4
                // and an OR for register 5, with registers 6 and 7 zeroed. The result of
                // sub_004127D8 is kept in register 18.
                ctx->SetS32(4, (int)5832704);
                ctx->SetS32(5, (int)204668928);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(5) | (ulong)(uint)56129);
                ctx->SetU64(31, (ulong)(uint)0x00269BC0);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + -9800));
                sub_004127D8(ctx, ram);
                // Register 19 starts at zero so that, if sub_00455140 is skipped, the later test
                // treats the lookup as failed.
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, (int)4980736);
                ctx->SetS32(5, (int)(ctx->GetS32(5) + -6144));
                ctx->SetU64(31, (ulong)(uint)0x00269BD8);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_00455030(ctx, ram);
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)(uint)0x00269BE4);
                // sub_003DE498 gets the scratch area at sp. Every path after this point ends with
                // sub_003DE4A8 on the same area, with the word at sp as its second argument, so
                // the two calls stay paired.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_003DE498(ctx, ram);
                // Register 22 keeps 5308416 so that the word at 5308416 + 19760 + 360 can be read
                // again further down.
                ctx->SetS32(2, (int)5308416);
                ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 19760));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 360)));
                // If that word is zero, the word at offset 304 of the object read from 4784128 +
                // 9400 is copied to offset 52 of the first argument. That word plus one is passed
                // to sub_003D1FB8, and the word it leaves at sp becomes register 6. Otherwise
                // register 6 is the non-zero 4980736 - 6104.
                bool bnez = !((ctx->GetU64(3) == ctx->GetU64(0)));
                ctx->SetS32(2, (int)4980736);
                if (!bnez)
                {
                    ctx->SetS32(2, (int)4784128);
                    ctx->SetS32(5, (int)4980736);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 9400)));
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + -6136));
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 304)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(21) + 52), ctx->GetU32(6));
                    ctx->SetU64(31, (ulong)(uint)0x00269C20);
                    ctx->SetS32(6, (int)(ctx->GetS32(6) + 1));
                    sub_003D1FB8(ctx, ram);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                }
                else
                {
                    ctx->SetS32(6, (int)(ctx->GetS32(2) + -6104));
                }
                // Only a non-zero register 6 lets sub_00455140 run with the results kept in
                // registers 18 and 20. Its return value becomes register 19.
                bool beq_3 = (ctx->GetU64(6) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                if (!beq_3)
                {
                    ctx->SetU64(31, (ulong)(uint)0x00269C3C);
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    sub_00455140(ctx, ram);
                    ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                }
                bool bnez_1 = !((ctx->GetU64(19) == ctx->GetU64(0)));
                ctx->SetS32(3, (int)(ctx->GetS32(22) + 19760));
                // A zero lookup result closes the scratch area and returns 0.
                if (!bnez_1)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                    ctx->SetU64(31, (ulong)(uint)0x00269C54);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_003DE4A8(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    // The flag word tested earlier is read again. If it is zero, if the third
                    // argument is zero, or if the word at offset 372 or the word at offset 20 of
                    // that object is zero, register 6 stays 0. Only when all are non-zero does
                    // sub_003463E8 run first and register 6 become 1.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 360)));
                    bool beq_4 = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    if (beq_4)
                    {
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    }
                    else
                    {
                        bool beq_5 = (ctx->GetU64(16) == ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        if (beq_5)
                        {
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        }
                        else
                        {
                            bool beq_6 = (ctx->GetU64(17) == ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            if (!beq_6)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 372)));
                                if (ctx->GetU64(2) != ctx->GetU64(0))
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20)));
                                    if (ctx->GetU64(2) != ctx->GetU64(0))
                                    {
                                        // sub_003463E8 gets the first argument, zero and the
                                        // address 272 bytes past the object found at offset 20.
                                        // Registers 4 to 6 are then reloaded for sub_00346528.
                                        ctx->SetS32(6, (int)(ctx->GetS32(2) + 272));
                                        ctx->SetU64(31, (ulong)(uint)0x00269C9C);
                                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                        sub_003463E8(ctx, ram);
                                        ctx->SetS32(6, (int)1);
                                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    }
                                }
                            }
                        }
                    }
                    ctx->SetU64(31, (ulong)(uint)0x00269CB0);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    // sub_00346528 gets register 16, register 19, the 0-or-1 value and zero; a
                    // zero result takes the failure exit.
                    sub_00346528(ctx, ram);
                    bool beq_7 = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!beq_7)
                    {
                        ctx->SetU64(31, (ulong)(uint)0x00269CC0);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_0030E020(ctx, ram);
                        ctx->SetU64(31, (ulong)(uint)0x00269CC8);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00310B38(ctx, ram);
                        // Only here is bit 0 at offset 672 set again, so 6 becomes 7, before
                        // register 2 is set to 1.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 672)));
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                        ctx->SetU64(2, ctx->GetU64(2) | (ulong)(uint)1);
                        ctx->SetU64(31, (ulong)(uint)0x00269CE0);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 672), ctx->GetU32(2));
                        sub_003DE4A8(ctx, ram);
                        ctx->SetS32(2, 1);
                    }
                    else
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                        ctx->SetU64(31, (ulong)(uint)0x00269CF4);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_003DE4A8(ctx, ram);
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                }
            }
            else
            {
                // A zero second argument skips all the work and returns 0, after the optional
                // sub_00345700 call.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // Saved registers are restored from the offsets they were stored at, and the frame is
            // released before the return through register 31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 144));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Offset 0 gets register 5 and offset 28 gets register 6; offsets 4 and 12 get -1, offsets
        /// 8 and 16 get 0, and offset 20 gets 1. Registers 3 and 5 to 10 are loaded for
        /// sub_00269D6C, which is entered without setting register 31, so it returns straight to
        /// this routine's caller.
        /// </summary>
        public static void sub_00269D20(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00269D20, ctx, ram)) return;
            ctx->SetS32(2, (int)4980736);
            ctx->SetS32(7, -1);
            ctx->SetS32(10, 1);
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -2336));
            // This value, 4978400, does not last: sub_00269D6C overwrites offset 24 with register
            // 5, which is set to 4980736 - 3424 = 4977312.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 24), ctx->GetU32(2));
            // Registers 8, 3, 9 and 6 point 44, 60, 84 and 148 bytes into the structure, and
            // sub_00269D6C clears words relative to them.
            ctx->SetS32(8, (int)(ctx->GetS32(4) + 44));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)), ctx->GetU32(5));
            ctx->SetS32(3, (int)(ctx->GetS32(4) + 60));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 12), ctx->GetU32(7));
            ctx->SetS32(9, (int)(ctx->GetS32(4) + 84));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 28), ctx->GetU32(6));
            ctx->SetS32(5, (int)4980736);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 4), ctx->GetU32(7));
            ctx->SetS32(5, (int)(ctx->GetS32(5) + -3424));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 8), ctx->GetU32(0));
            ctx->SetS32(6, (int)(ctx->GetS32(4) + 148));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 16), ctx->GetU32(0));
            ctx->SetS32(7, (int)4784128);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 20), ctx->GetU32(10));
            sub_00269D6C(ctx, ram);
        }
        /// <summary>
        /// This routine relies on registers 3 and 5 to 10 being set as sub_00269D20 sets them, so
        /// entering it any other way needs the same setup. Register 2 returns the structure
        /// address.
        /// </summary>
        public static void sub_00269D6C(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00269D6C, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 32), ctx->GetU32(0));
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 36), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 40), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 44), ctx->GetU32(0));
            // Through register 8 (offset 44), offsets 52 and 48 are cleared.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(8) + 8), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(8) + 4), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 60), ctx->GetU32(0));
            // Through register 3 (offset 60), offsets 80, 64, 68, 72 and 76 are cleared, so
            // offsets 60 to 80 are all zero.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 20), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 8), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 12), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 16), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 84), ctx->GetU32(0));
            // Through register 9 (offset 84), offsets 92 and 88 are cleared.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(9) + 8), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(9) + 4), ctx->GetU32(0));
            // Offsets 116 and 24 are the only fields given non-zero values here. Offset 116 gets 1
            // when entered from sub_00269D20.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 116), ctx->GetU32(10));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 24), ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 100), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 104), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 108), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 112), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 120), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 128), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 132), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 136), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 148), ctx->GetU32(0));
            // Through register 6 (offset 148), offsets 160, 152 and 156 are cleared.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 12), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 4), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 8), ctx->GetU32(0));
            // The structure address is stored at 4784128 + 10500, the same word sub_00269DF8 sets
            // back to zero.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 10500), ctx->GetU32(4));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Works on a structure laid out as sub_00269D20 and sub_00269D6C fill it. sub_003C0480
        /// runs on the structure only when bit 0 of register 5 is set.
        /// </summary>
        public static void sub_00269DF8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00269DF8, ctx, ram)) return;
            // The 48-byte frame holds registers 16 and 17 at sp+32 and sp+16 and register 31 at
            // sp+0.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
            ctx->SetS32(2, (int)4980736);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -3424));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetS32(3, (int)4784128);
            // Offset 24 is written three times: 4980736 - 3424 first, 4980736 - 2336 before the
            // sub_003C0540 calls, and 4980736 - 2264 before the optional sub_003C0480 call.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24), ctx->GetU32(2));
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 84));
            ctx->SetS32(2, (int)4980736);
            // The word at 4784128 + 10500 is zeroed unconditionally, without checking that it
            // holds this structure.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 10500), ctx->GetU32(0));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -2336));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24), ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 84)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
            // The words at offsets 84 and 88 are compared unsigned, and register 3 is stepped by 4
            // until it is no longer below register 5. For example, 0x100 and 0x108 give 0x104,
            // then 0x108, then 0x10C. Only registers 2 and 3 change.
            ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
            }
            else
            {
                ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
                bool bnez;
                do
                {
                    ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
                    bnez = !((ctx->GetU64(2) == ctx->GetU64(0)));
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
                } while (bnez);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
            }
            // sub_003C0540 is called only when the word at offset 84 is non-zero. Register 4 is
            // set to the structure plus 44 on both paths for the next scan.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)(ctx->GetS32(16) + 44));
            }
            else
            {
                ctx->SetU64(31, (ulong)(uint)0x00269E7C);
                sub_003C0540(ctx, ram);
                ctx->SetS32(4, (int)(ctx->GetS32(16) + 44));
            }
            // This scan covers offsets 44 and 48 but breaks before adding 4 once the compare
            // fails, so with 0x100 and 0x108 register 3 ends at 0x108.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 44)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
            ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
            bool beq = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(17, ctx->GetU64(17) & (ulong)(uint)1);
            if (!beq)
            {
                ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
                while (true)
                {
                    ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
                    if ((ctx->GetU64(2) == ctx->GetU64(0))) break;
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
                }
            }
            // The word at offset 44 goes to sub_003C0540 only when it is non-zero.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
            bool beq_1 = (ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetS32(2, (int)4980736);
            if (!beq_1)
            {
                ctx->SetU64(31, (ulong)(uint)0x00269EC4);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, (int)4980736);
            }
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -2264));
            // A second argument of 3 leaves 1 in register 17, so sub_003C0480 runs; a second
            // argument of 2 leaves 0, so the call is skipped.
            bool beq_2 = (ctx->GetU64(17) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24), ctx->GetU32(2));
            if (!beq_2)
            {
                ctx->SetU64(31, (ulong)(uint)0x00269EDC);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003C0480(ctx, ram);
            }
            // Registers 16, 17 and 31 are restored and the 48-byte frame is released.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
