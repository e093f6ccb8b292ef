/*
 * Works on a PS2 CPU context and RAM image. After an entry check it opens a 128-byte stack frame
 * and saves registers 16 to 22 and 31, then does real work only when register 5 equals 65535. With
 * register 4 nonzero it makes a long run of sub_003DF330 calls with arguments built from
 * constants, stores each returned register 2 into consecutive words near 5963776, and fills two
 * blocks, one of them holding a 32-entry table cleared in a loop. With register 4 zero it calls a
 * different set of routines on many of the same addresses, passing 2 or 0 in register 5. Both
 * paths end in the same epilogue, which restores the saved registers and hands the saved return
 * address to RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Inputs arrive in ctx registers, following MIPS convention: register 4 selects the path and
    /// register 5 must be 65535 for any work to happen. Nothing is returned in C#; all effects are
    /// left in ram and in the registers the callees write.
    /// </summary>
    public static unsafe void sub_0044F3C8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method leaves at once, before register 29 moves or
        // anything is saved, so that exit needs no epilogue.
        if (RuntimeDispatcher.CheckEntry(0x0044F3C8u, ctx, ram)) return;
        // Opens a 128-byte frame below register 29, the MIPS stack pointer. Bytes 0 to 7 hold
        // register 31 and bytes 16 to 127 hold seven 128-bit saves at 16-byte spacing. The
        // epilogue adds the same 128 back, so the two numbers must change together.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        // Register 0 is the MIPS zero register, so this yields 65535 (0 | 65535), the value
        // register 5 is compared with below.
        ctx->SetU64(2, ctx->GetU64(0) | 65535ul);
        // Registers 16 to 22 are saved at full 128-bit width because the paths below overwrite
        // them. The slots run from 112 for register 16 down to 16 for register 22, and they must
        // match the reads in the epilogue.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(22));
        // Work happens only when register 5 equals 65535. Any other value goes straight to the
        // epilogue, which restores the registers unchanged.
        bool skipSetup = (ctx->GetU64(5) != ctx->GetU64(2));
        // Register 31 is saved before any call because every call site below loads a new constant
        // into it. The epilogue reads this slot back for OnReturn.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (skipSetup == false)
        {
            // Chooses the path: a nonzero register 4 runs the long setup sequence, and zero runs
            // the shorter sequence in the else branch.
            bool argIsZero = (ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetS32(16, 6029312);
            if (argIsZero == false)
            {
                ctx->SetS32(4, 6029312);
                // Adding register 0 is a plain copy, so register 19 keeps 6029312 for the later
                // recomputation of register 16.
                ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(5, 4521984);
                // 6029312 - 32480 = 5996832. Register 16 is passed as the last argument (register
                // 10) of nearly every sub_003DF330 call in this branch.
                ctx->SetS32(16, ctx->GetS32(16) + -32480);
                ctx->SetS32(6, 4521984);
                ctx->SetS32(7, 4521984);
                ctx->SetS32(9, 5242880);
                // Each sub_003DF330 call builds its arguments the same way: a constant high part
                // is written, then a small signed offset is added. For example, 6029312 - 27640 =
                // 6001672 in register 4 and 4521984 + 1128 = 4523112 in register 5.
                ctx->SetS32(4, ctx->GetS32(4) + -27640);
                ctx->SetS32(5, ctx->GetS32(5) + 1128);
                ctx->SetS32(6, ctx->GetS32(6) + 1184);
                ctx->SetS32(7, ctx->GetS32(7) + 1216);
                ctx->SetS32(9, ctx->GetS32(9) + 18784);
                // Register 8 is a small integer argument: 0 here (0 + 0), and 1, 4 or 2 at some
                // later calls.
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(10, ctx->GetU64(16) + ctx->GetU64(0));
                // Before each call, register 31 is set to a distinct constant, the value the
                // callee sees as its return address. These constants rise from call to call
                // (4518972, 4519036, 4519096, ...), which is why register 31 had to be saved
                // first.
                ctx->SetU64(31, 4518972ul);
                ctx->SetS32(18, 5963776);
                // sub_003DF330 leaves its result in register 2, the MIPS return register. The
                // result is stored only after the next call's arguments are set up.
                sub_003DF330(ctx, ram);
                // 5963776 - 32264 = 5931512. Register 17 keeps this block address across the
                // following calls, relying on the MIPS convention that callees preserve registers
                // 16 to 23.
                ctx->SetS32(17, ctx->GetS32(18) + -32264);
                ctx->SetS32(3, 5963776);
                ctx->SetS32(4, 6029312);
                ctx->SetS32(5, 4521984);
                ctx->SetS32(6, 4521984);
                ctx->SetS32(7, 4521984);
                ctx->SetS32(9, 5242880);
                ctx->SetS32(4, ctx->GetS32(4) + -27600);
                ctx->SetS32(5, ctx->GetS32(5) + 688);
                ctx->SetS32(6, ctx->GetS32(6) + 728);
                ctx->SetS32(7, ctx->GetS32(7) + 768);
                ctx->SetS32(9, ctx->GetS32(9) + 18776);
                // 4294934784 is 2^32 - 32512, so with 32-bit wraparound this stores to 5963776 -
                // 32512 = 5931264. Later results go to the following words (-32508 up to -32492).
                // Each such store must stay before the next call, which replaces register 2.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294934784u, ctx->GetU32(2));
                ctx->SetS32(8, 1);
                ctx->SetU64(31, 4519036ul);
                ctx->SetU64(10, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003DF330(ctx, ram);
                ctx->SetS32(3, 5963776);
                ctx->SetS32(4, 6029312);
                ctx->SetS32(5, 4521984);
                ctx->SetS32(6, 4521984);
                ctx->SetS32(7, 4521984);
                ctx->SetS32(9, 5242880);
                ctx->SetS32(4, ctx->GetS32(4) + -27560);
                ctx->SetS32(5, ctx->GetS32(5) + 1968);
                ctx->SetS32(6, ctx->GetS32(6) + 2024);
                ctx->SetS32(7, ctx->GetS32(7) + 2056);
                ctx->SetS32(9, ctx->GetS32(9) + 18832);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294934788u, ctx->GetU32(2));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 4519096ul);
                ctx->SetU64(10, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003DF330(ctx, ram);
                ctx->SetS32(3, 5963776);
                ctx->SetS32(4, 6029312);
                ctx->SetS32(5, 4521984);
                ctx->SetS32(6, 4521984);
                ctx->SetS32(7, 4521984);
                ctx->SetS32(9, 5242880);
                ctx->SetS32(4, ctx->GetS32(4) + -27520);
                ctx->SetS32(5, ctx->GetS32(5) + 88);
                ctx->SetS32(6, ctx->GetS32(6) + 128);
                ctx->SetS32(7, ctx->GetS32(7) + 168);
                ctx->SetS32(9, ctx->GetS32(9) + 18704);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294934792u, ctx->GetU32(2));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 4519156ul);
                ctx->SetU64(10, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003DF330(ctx, ram);
                ctx->SetS32(3, 5963776);
                ctx->SetS32(4, 6029312);
                ctx->SetS32(5, 4521984);
                ctx->SetS32(6, 4521984);
                ctx->SetS32(7, 4521984);
                ctx->SetS32(9, 5242880);
                ctx->SetS32(4, ctx->GetS32(4) + -27480);
                ctx->SetS32(5, ctx->GetS32(5) + 2984);
                ctx->SetS32(6, ctx->GetS32(6) + 3040);
                ctx->SetS32(7, ctx->GetS32(7) + 3072);
                ctx->SetS32(9, ctx->GetS32(9) + 18848);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294934796u, ctx->GetU32(2));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 4519216ul);
                ctx->SetU64(10, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003DF330(ctx, ram);
                ctx->SetS32(3, 5963776);
                ctx->SetS32(4, 6029312);
                ctx->SetS32(5, 4521984);
                ctx->SetS32(6, 4521984);
                ctx->SetS32(7, 4521984);
                ctx->SetS32(9, 5242880);
                ctx->SetS32(5, ctx->GetS32(5) + 3528);
                ctx->SetS32(6, ctx->GetS32(6) + 3584);
                ctx->SetS32(7, ctx->GetS32(7) + 3616);
                ctx->SetS32(9, ctx->GetS32(9) + 18864);
                ctx->SetU64(10, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(4) + -27440);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 4519276ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294934800u, ctx->GetU32(2));
                sub_003DF330(ctx, ram);
                ctx->SetS32(3, 5963776);
                ctx->SetS32(4, 5963776);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294934804u, ctx->GetU32(2));
                ctx->SetU64(31, 4519296ul);
                // 5963776 - 32488 = 5931288 is the only argument of sub_0043EC60. The zero path
                // keeps this same address in register 19 and works on its fields.
                ctx->SetS32(4, ctx->GetS32(4) + -32488);
                sub_0043EC60(ctx, ram);
                ctx->SetS32(5, 4521984);
                ctx->SetS32(6, 4521984);
                ctx->SetS32(7, 4521984);
                ctx->SetS32(9, 5242880);
                // This call has a different layout: register 4 gets the 5996832 from register 16,
                // and register 10 instead gets 6029312 - 32520 = 5996792.
                ctx->SetS32(10, 6029312);
                ctx->SetS32(5, ctx->GetS32(5) + -1200);
                ctx->SetS32(6, ctx->GetS32(6) + -1160);
                ctx->SetS32(7, ctx->GetS32(7) + -1120);
                ctx->SetS32(9, ctx->GetS32(9) + 18624);
                ctx->SetS32(10, ctx->GetS32(10) + -32520);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 4519348ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003DF330(ctx, ram);
                ctx->SetS32(4, 5963776);
                ctx->SetS32(3, 5242880);
                ctx->SetS32(3, ctx->GetS32(3) + 23800);
                // 4294935024 wraps to -32272, so this result lands at 5931504, eight bytes below
                // the 5931512 block in register 17.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294935024u, ctx->GetU32(2));
                ctx->SetS32(4, ctx->GetS32(17) + 4);
                ctx->SetU64(31, 4519376ul);
                // 4294935032 wraps to -32264, so this writes 5242880 + 23800 = 5266680 into word
                // +0 of the 5931512 block. The write happens just before sub_003E2100 runs on word
                // +4 (5931516).
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294935032u, ctx->GetU32(3));
                sub_003E2100(ctx, ram);
                ctx->SetS32(2, 5242880);
                ctx->SetS32(3, 5242880);
                ctx->SetS32(2, ctx->GetS32(2) + 21216);
                ctx->SetS32(3, ctx->GetS32(3) + 21184);
                // After the call, word +0 is replaced by 5264096 (5242880 + 21216) and word +36
                // gets 5264064. The zero path writes these same two values to the same two words.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294935032u, ctx->GetU32(2));
                ctx->SetS32(4, ctx->GetS32(17) + 40);
                ctx->SetU64(31, 4519408ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 36u, ctx->GetU32(3));
                // The 5931512 block is then handed out piecewise: +40 goes to sub_00452A60, +108
                // to sub_003DC510, and the whole block to sub_004526C0.
                sub_00452A60(ctx, ram);
                ctx->SetU64(31, 4519416ul);
                ctx->SetS32(4, ctx->GetS32(17) + 108);
                sub_003DC510(ctx, ram);
                // Register 3 combines a high part with 48815 ORed into its low 16 bits. The
                // resulting word is written to +208, +212 and +216 before sub_004526C0 is called.
                ctx->SetS32(3, -559087616);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(3, ctx->GetU64(3) | 48815ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 216u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 208u, ctx->GetU32(3));
                ctx->SetU64(31, 4519444ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 212u, ctx->GetU32(3));
                sub_004526C0(ctx, ram);
                ctx->SetS32(4, 6029312);
                ctx->SetS32(5, 4521984);
                ctx->SetS32(6, 4521984);
                ctx->SetS32(7, 4521984);
                ctx->SetS32(9, 5242880);
                ctx->SetS32(4, ctx->GetS32(4) + -27400);
                ctx->SetS32(5, ctx->GetS32(5) + 11192);
                ctx->SetS32(6, ctx->GetS32(6) + 11232);
                ctx->SetS32(7, ctx->GetS32(7) + 11272);
                ctx->SetS32(9, ctx->GetS32(9) + 19168);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(10, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 4519500ul);
                // Clears word +176. The zero path reads this word and calls sub_003DC6C0 only when
                // it is nonzero.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 176u, ctx->GetU32(0));
                sub_003DF330(ctx, ram);
                // The constant's bits go unchanged into FPU register 0 through SetFpuBits. They
                // are then stored to 5931764 (register 8 = 5963776 - 32016, plus 4) and to 5931760
                // (4294935280 wraps to -32016). The previous call's result goes to 5931752.
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(10, 5963776);
                ctx->SetS32(3, 5963776);
                ctx->SetS32(8, ctx->GetS32(10) + -32016);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294935272u, ctx->GetU32(2));
                ctx->SetS32(4, 6029312);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4u, ctx->GetFpuBits(0));
                ctx->SetS32(5, 4521984);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 4294935280u, ctx->GetFpuBits(0));
                ctx->SetS32(6, 4521984);
                ctx->SetS32(7, 4521984);
                ctx->SetS32(9, 5242880);
                ctx->SetS32(4, ctx->GetS32(4) + -27360);
                ctx->SetS32(5, ctx->GetS32(5) + 12856);
                ctx->SetS32(6, ctx->GetS32(6) + 12896);
                ctx->SetS32(7, ctx->GetS32(7) + 12936);
                ctx->SetS32(9, ctx->GetS32(9) + 19304);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 4519584ul);
                ctx->SetU64(10, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003DF330(ctx, ram);
                // A second bit pattern, with 4060 ORed into its low bits, is moved into FPU
                // register 0 and stored to 5963776 - 32004 = 5931772.
                ctx->SetS32(1, 1070137344);
                ctx->SetU64(1, ctx->GetU64(1) | 4060ul);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(8, 5963776);
                ctx->SetS32(3, 5963776);
                ctx->SetS32(4, 6029312);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4294935292u, ctx->GetFpuBits(0));
                ctx->SetS32(5, 4521984);
                ctx->SetS32(6, 4521984);
                ctx->SetS32(7, 4521984);
                ctx->SetS32(9, 5242880);
                ctx->SetS32(5, ctx->GetS32(5) + -280);
                ctx->SetS32(6, ctx->GetS32(6) + -240);
                ctx->SetS32(7, ctx->GetS32(7) + -200);
                ctx->SetS32(9, ctx->GetS32(9) + 18696);
                ctx->SetS32(4, ctx->GetS32(4) + -27320);
                ctx->SetS32(8, 4);
                ctx->SetU64(10, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 4519664ul);
                // Stores the previous call's result to 5931768 (-32008), placed just before the
                // call that replaces register 2.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294935288u, ctx->GetU32(2));
                sub_003DF330(ctx, ram);
                ctx->SetS32(6, 5963776);
                ctx->SetS32(3, 5963776);
                // Register 5 becomes 5931784. The last result goes to 5931776 (-32000), and zero
                // is written to 5931788 and to 5931784 (4294935304 wraps to -31992).
                ctx->SetS32(5, ctx->GetS32(6) + -31992);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294935296u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(0));
                ctx->SetS32(4, 5963776);
                // 5963776 - 31984 = 5931792 goes to sub_003DC8B0. The zero path passes the same
                // address, with 2 in register 5, to sub_003DC908.
                ctx->SetS32(4, ctx->GetS32(4) + -31984);
                ctx->SetU64(31, 4519700ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4294935304u, ctx->GetU32(0));
                sub_003DC8B0(ctx, ram);
                ctx->SetS32(4, 6029312);
                ctx->SetS32(5, 4521984);
                ctx->SetS32(6, 4521984);
                ctx->SetS32(7, 4521984);
                ctx->SetS32(9, 5242880);
                ctx->SetS32(4, ctx->GetS32(4) + -27280);
                ctx->SetS32(5, ctx->GetS32(5) + -680);
                ctx->SetS32(6, ctx->GetS32(6) + -640);
                ctx->SetS32(7, ctx->GetS32(7) + -600);
                ctx->SetS32(9, ctx->GetS32(9) + 18680);
                ctx->SetS32(8, 2);
                ctx->SetU64(31, 4519752ul);
                ctx->SetU64(10, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003DF330(ctx, ram);
                ctx->SetS32(3, 5963776);
                ctx->SetS32(4, 6029312);
                ctx->SetS32(5, 4521984);
                ctx->SetS32(6, 4521984);
                ctx->SetS32(7, 4521984);
                ctx->SetS32(9, 5242880);
                ctx->SetS32(4, ctx->GetS32(4) + -27240);
                ctx->SetS32(5, ctx->GetS32(5) + 22768);
                ctx->SetS32(6, ctx->GetS32(6) + 22824);
                ctx->SetS32(7, ctx->GetS32(7) + 22856);
                ctx->SetS32(9, ctx->GetS32(9) + 19448);
                // Results from here go to consecutive words 5931816, 5931820, 5931824 and 5931828
                // (offsets -31960 to -31948), then 5931832.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294935336u, ctx->GetU32(2));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 4519812ul);
                ctx->SetU64(10, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003DF330(ctx, ram);
                ctx->SetS32(3, 5963776);
                ctx->SetS32(4, 6029312);
                ctx->SetS32(5, 4521984);
                ctx->SetS32(6, 4521984);
                ctx->SetS32(7, 4521984);
                ctx->SetS32(9, 5242880);
                ctx->SetS32(4, ctx->GetS32(4) + -27200);
                ctx->SetS32(5, ctx->GetS32(5) + 1552);
                ctx->SetS32(6, ctx->GetS32(6) + 1592);
                ctx->SetS32(7, ctx->GetS32(7) + 1632);
                ctx->SetS32(9, ctx->GetS32(9) + 18816);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294935340u, ctx->GetU32(2));
                ctx->SetS32(8, 1);
                ctx->SetU64(31, 4519872ul);
                ctx->SetU64(10, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003DF330(ctx, ram);
                ctx->SetS32(3, 5963776);
                ctx->SetS32(4, 6029312);
                ctx->SetS32(5, 4521984);
                ctx->SetS32(6, 4521984);
                ctx->SetS32(7, 4521984);
                ctx->SetS32(9, 5242880);
                ctx->SetS32(4, ctx->GetS32(4) + -27160);
                ctx->SetS32(5, ctx->GetS32(5) + 23352);
                ctx->SetS32(6, ctx->GetS32(6) + 23408);
                ctx->SetS32(7, ctx->GetS32(7) + 23440);
                ctx->SetS32(9, ctx->GetS32(9) + 19472);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294935344u, ctx->GetU32(2));
                ctx->SetS32(8, 1);
                ctx->SetU64(31, 4519932ul);
                ctx->SetU64(10, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003DF330(ctx, ram);
                ctx->SetS32(3, 5963776);
                ctx->SetS32(4, 6029312);
                ctx->SetS32(5, 4521984);
                ctx->SetS32(6, 4521984);
                ctx->SetS32(7, 4521984);
                ctx->SetS32(9, 5242880);
                ctx->SetS32(4, ctx->GetS32(4) + -27120);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294935348u, ctx->GetU32(2));
                ctx->SetS32(5, ctx->GetS32(5) + 11520);
                ctx->SetS32(6, ctx->GetS32(6) + 11560);
                ctx->SetS32(7, ctx->GetS32(7) + 11600);
                ctx->SetS32(9, ctx->GetS32(9) + 19176);
                ctx->SetU64(10, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 4519992ul);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003DF330(ctx, ram);
                ctx->SetS32(3, 5963776);
                ctx->SetS32(4, 5963776);
                // Register 17 is reused for a second block at 5963776 - 31936 = 5931840. The zero
                // path passes the same address, with register 5 set to 2, to sub_003E2148.
                ctx->SetS32(17, ctx->GetS32(3) + -31936);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294935352u, ctx->GetU32(2));
                ctx->SetU64(31, 4520016ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003E2100(ctx, ram);
                ctx->SetS32(2, 5242880);
                ctx->SetS32(4, -1);
                ctx->SetS32(2, ctx->GetS32(2) + 21968);
                ctx->SetS32(3, ctx->GetS32(17) + 36);
                // Word +32 of the block gets 5242880 + 21968 = 5264848.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 32u, ctx->GetU32(2));
                // Sets up the loop: register 3 walks from +36, register 2 counts down from 31, and
                // register 4 holds -1 as the stop value.
                ctx->SetS32(2, 31);
                bool moreEntries;
                do
                {
                    // Each pass zeroes five words, one 20-byte entry, at register 3.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16u, ctx->GetU32(0));
                    // The test uses the counter after its decrement, so passes run with counters
                    // 31 down to 0 and stop at -1. That clears 32 entries of 20 bytes, covering
                    // +36 to +675. Because this is a do-while, the first entry is cleared before
                    // any test.
                    moreEntries = (ctx->GetU64(2) != ctx->GetU64(4));
                    ctx->SetS32(3, ctx->GetS32(3) + 20);
                } while (moreEntries);
                // The words right after the table, +676 to +688, get 0, 1, 0 and 0.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 676u, ctx->GetU32(0));
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 680u, ctx->GetU32(2));
                ctx->SetS32(4, ctx->GetS32(17) + 692);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 684u, ctx->GetU32(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(6, 28);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 688u, ctx->GetU32(0));
                ctx->SetU64(31, 4520112ul);
                // Recomputes 6029312 - 32480 = 5996832 from the copy in register 19, so register
                // 16 holds that value for the sub_003DF330 calls that follow.
                ctx->SetS32(16, ctx->GetS32(19) + -32480);
                // sub_0047C480 is called four times with register 4 at +692, +720, +748 and +776,
                // register 5 at 0 and register 6 at 28. The four ranges sit back to back, 28 bytes
                // apart, ending at +804. Registers 5 and 6 are reloaded before each call because
                // MIPS argument registers are not preserved across calls.
                sub_0047C480(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(17) + 720);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 4520128ul);
                ctx->SetS32(6, 28);
                sub_0047C480(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(17) + 748);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 4520144ul);
                ctx->SetS32(6, 28);
                sub_0047C480(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(17) + 776);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 4520160ul);
                ctx->SetS32(6, 28);
                sub_0047C480(ctx, ram);
                ctx->SetS32(4, 6029312);
                ctx->SetS32(5, 4521984);
                ctx->SetS32(6, 4521984);
                ctx->SetS32(7, 4521984);
                ctx->SetS32(9, 5242880);
                ctx->SetS32(4, ctx->GetS32(4) + -27080);
                ctx->SetS32(5, ctx->GetS32(5) + 25848);
                ctx->SetS32(6, ctx->GetS32(6) + 25904);
                ctx->SetS32(7, ctx->GetS32(7) + 25936);
                ctx->SetS32(9, ctx->GetS32(9) + 19520);
                ctx->SetS32(8, 1);
                ctx->SetU64(31, 4520212ul);
                ctx->SetU64(10, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003DF330(ctx, ram);
                ctx->SetS32(3, 5963776);
                ctx->SetS32(4, 6029312);
                ctx->SetS32(5, 4521984);
                ctx->SetS32(6, 4521984);
                ctx->SetS32(7, 4521984);
                ctx->SetS32(9, 5242880);
                ctx->SetS32(4, ctx->GetS32(4) + -27040);
                ctx->SetS32(5, ctx->GetS32(5) + 26432);
                ctx->SetS32(6, ctx->GetS32(6) + 26488);
                ctx->SetS32(7, ctx->GetS32(7) + 26520);
                ctx->SetS32(9, ctx->GetS32(9) + 19544);
                // These results go to 5963776 - 31132 = 5932644 and the next three words, up to
                // 5932656. The last one is written after the final call.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294936164u, ctx->GetU32(2));
                ctx->SetS32(8, 1);
                ctx->SetU64(31, 4520272ul);
                ctx->SetU64(10, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003DF330(ctx, ram);
                ctx->SetS32(3, 5963776);
                ctx->SetS32(4, 6029312);
                ctx->SetS32(5, 4521984);
                ctx->SetS32(6, 4521984);
                ctx->SetS32(7, 4521984);
                ctx->SetS32(9, 5242880);
                ctx->SetS32(4, ctx->GetS32(4) + -27000);
                ctx->SetS32(5, ctx->GetS32(5) + 27552);
                ctx->SetS32(6, ctx->GetS32(6) + 27608);
                ctx->SetS32(7, ctx->GetS32(7) + 27640);
                ctx->SetS32(9, ctx->GetS32(9) + 19560);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294936168u, ctx->GetU32(2));
                ctx->SetS32(8, 1);
                ctx->SetU64(31, 4520332ul);
                ctx->SetU64(10, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003DF330(ctx, ram);
                ctx->SetS32(3, 5963776);
                ctx->SetS32(4, 6029312);
                ctx->SetS32(5, 4521984);
                ctx->SetS32(6, 4521984);
                ctx->SetS32(7, 4521984);
                ctx->SetS32(9, 5242880);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294936172u, ctx->GetU32(2));
                ctx->SetS32(4, ctx->GetS32(4) + -26960);
                ctx->SetS32(5, ctx->GetS32(5) + 28552);
                ctx->SetS32(6, ctx->GetS32(6) + 28592);
                ctx->SetS32(7, ctx->GetS32(7) + 28632);
                ctx->SetS32(9, ctx->GetS32(9) + 19584);
                ctx->SetU64(10, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 4520392ul);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003DF330(ctx, ram);
                ctx->SetS32(3, 5963776);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294936176u, ctx->GetU32(2));
            }
            else
            {
                ctx->SetS32(4, 5963776);
                ctx->SetS32(5, 2);
                ctx->SetS32(4, ctx->GetS32(4) + -31936);
                ctx->SetU64(31, 4520424ul);
                // Register 21 holds 5963776 for the whole branch. Register 18 becomes 5963776 -
                // 32264 = 5931512, the first block of the nonzero path.
                ctx->SetS32(21, 5963776);
                sub_003E2148(ctx, ram);
                ctx->SetS32(18, ctx->GetS32(21) + -32264);
                ctx->SetS32(4, 5963776);
                ctx->SetS32(5, 2);
                ctx->SetU64(31, 4520444ul);
                ctx->SetS32(4, ctx->GetS32(4) + -31984);
                sub_003DC908(ctx, ram);
                ctx->SetS32(2, 5242880);
                ctx->SetS32(3, 5242880);
                ctx->SetS32(2, ctx->GetS32(2) + 21184);
                ctx->SetS32(3, ctx->GetS32(3) + 21216);
                // Reads word +176, the one the nonzero path clears.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 176u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 36u, ctx->GetU32(2));
                bool flagIsZero = (ctx->GetU64(4) == ctx->GetU64(0));
                // 4294935032 wraps to -32264, so this stores 5264096 at +0 of the block, while +36
                // got 5264064 just before.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4294935032u, ctx->GetU32(3));
                // Only when word +176 is nonzero does sub_003DC6C0 receive +108 of the block;
                // otherwise execution goes straight on.
                if (flagIsZero == false)
                {
                    ctx->SetU64(31, 4520484ul);
                    ctx->SetS32(4, ctx->GetS32(18) + 108);
                    sub_003DC6C0(ctx, ram);
                }
                // Register 16 = 5931516 is passed first to sub_003E0CD0, and later, with 0 in
                // register 5, to sub_003E2148.
                ctx->SetS32(16, ctx->GetS32(18) + 4);
                ctx->SetS32(22, 5963776);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 4520504ul);
                // Register 19 = 5931288, the address the nonzero path passed to sub_0043EC60.
                // Registers 17 and 20 become its fields at +196 and +84.
                ctx->SetS32(19, ctx->GetS32(22) + -32488);
                sub_003E0CD0(ctx, ram);
                ctx->SetS32(17, ctx->GetS32(19) + 196);
                ctx->SetS32(4, ctx->GetS32(18) + 108);
                ctx->SetU64(31, 4520520ul);
                ctx->SetS32(5, 2);
                sub_003DC558(ctx, ram);
                ctx->SetS32(20, ctx->GetS32(19) + 84);
                ctx->SetS32(4, ctx->GetS32(18) + 40);
                ctx->SetU64(31, 4520536ul);
                ctx->SetS32(5, 2);
                sub_00452AB0(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 4520548ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003E2148(ctx, ram);
                ctx->SetS32(2, 5242880);
                ctx->SetS32(3, 5242880);
                ctx->SetS32(2, ctx->GetS32(2) + 23800);
                ctx->SetS32(3, ctx->GetS32(3) + 21376);
                // Puts 5266680 back into +0 of the 5931512 block, the value the nonzero path wrote
                // there before sub_003E2100. Word +36 of the 5931288 block gets 5264256.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4294935032u, ctx->GetU32(2));
                ctx->SetS32(5, 5242880);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 36u, ctx->GetU32(3));
                ctx->SetS32(5, ctx->GetS32(5) + 21408);
                ctx->SetS32(6, 5963776);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // 4294934808 wraps to -32488, so this is word +0 of the 5931288 block. It is set
                // to 5264288 here and replaced at the end of the branch. Zero also goes to 5963776
                // - 31116 = 5932660.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 4294934808u, ctx->GetU32(5));
                ctx->SetU64(31, 4520600ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4294936180u, ctx->GetU32(0));
                sub_003E1EA0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 4520612ul);
                ctx->SetS32(5, 2);
                sub_003E1DD8(ctx, ram);
                // Reads the word at register 20 + 64 (block +148). sub_004511D8 runs on the +84
                // field only when that word is nonzero.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 64u));
                bool handleIsZero = (ctx->GetU64(2) == ctx->GetU64(0));
                // Register 4 is set to +128 before the test and again inside the branch. The
                // branch passes register 20 in register 4, and the sub_003E1DD8 call after it
                // needs +128 either way.
                ctx->SetS32(4, ctx->GetS32(19) + 128);
                if (handleIsZero == false)
                {
                    ctx->SetU64(31, 4520632ul);
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    sub_004511D8(ctx, ram);
                    ctx->SetS32(4, ctx->GetS32(19) + 128);
                }
                // Then sub_003E1DD8 runs on +128 and +108, and sub_003DC908 on +84 and +60, all
                // with 2 in register 5. Last, sub_003E2148 runs on +4 with 0.
                ctx->SetU64(31, 4520644ul);
                ctx->SetS32(5, 2);
                sub_003E1DD8(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(19) + 108);
                ctx->SetU64(31, 4520656ul);
                ctx->SetS32(5, 2);
                sub_003E1DD8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 4520668ul);
                ctx->SetS32(5, 2);
                sub_003DC908(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(19) + 60);
                ctx->SetU64(31, 4520680ul);
                ctx->SetS32(5, 2);
                sub_003DC908(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(19) + 4);
                ctx->SetU64(31, 4520692ul);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003E2148(ctx, ram);
                ctx->SetS32(2, 5242880);
                ctx->SetS32(2, ctx->GetS32(2) + 22000);
                // The branch's final write: word +0 of the 5931288 block becomes 5242880 + 22000 =
                // 5264880.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 4294934808u, ctx->GetU32(2));
            }
        }
        // Shared epilogue for the guard's skip and both paths. Registers 16 to 22 come back from
        // the slots they were saved to, so callers see them unchanged.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // Register 31 is reloaded from offset 0, discarding the per-call constants. The stack
        // pointer is then raised by 128 before OnReturn gets the restored return address.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
