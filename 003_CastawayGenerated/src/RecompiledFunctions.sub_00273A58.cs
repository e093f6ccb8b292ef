/*
 * Fills a table of 12-byte records at 5313312 (pointer, tag, value) the first time it runs while a
 * word flag at 4794684 is zero, and then sets that flag to 1. Records tagged 105 carry a constant
 * or the result of an indirect call. Records tagged 115 carry a buffer pointer made by a repeated
 * chain: sub_003BD250 runs first, then sub_003BFB58 takes its result with 128 and 0, and most
 * often sub_003DFCA0 then takes that buffer with a second pointer. All state moves through the
 * emulated registers in ctx and through guest memory in ram. Callee-saved registers 16–23 and the
 * return address are kept in a 144-byte stack frame around the body.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the emulated register file and the base of emulated RAM. Every guest memory access
    /// goes through Ps2Memory with a 32-bit guest address.
    /// </summary>
    public static unsafe void sub_00273A58(CpuContext* ctx, byte* ram)
    {
        // Asks the dispatcher about entry address 2570840 before anything is touched. When it
        // answers true, the method returns at once: no frame is pushed and no register is changed
        // here.
        if (RuntimeDispatcher.CheckEntry(2570840, ctx, ram)) return;
        // Register 29 is the stack pointer. 144 bytes are reserved here, and the same amount is
        // added back just before OnReturn, so the caller sees it unchanged.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        // Registers 16 through 23 are saved as full 128-bit values because the body reuses them to
        // hold values across its many calls. Register 23 is saved first because the next line
        // overwrites it. The eight slots at offsets 16 to 128 cover bytes 16–143 of the frame.
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(23));
        // 4784128 + 10556 = 4794684 is the flag word read here and set to 1 at the end of the
        // setup block. Register 23 keeps this base so that the final store reaches the same word.
        ctx->SetS32(23, 4784128);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(16));
        // The flag lands in register 2 before the other registers are saved. None of those saves
        // touch register 2, so the test below still sees the loaded value.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23) + 10556u)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(22));
        // The return address in register 31 is saved at offset 0 because each SetU64(31, ...)
        // before an inner call overwrites it. It is reloaded before OnReturn.
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        // Register 0 reads as zero, so the setup runs only while the flag word is 0. After the
        // block stores 1 there, later calls go straight to the epilogue unless other code clears
        // the flag.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // Values formed as 4980736 plus a negative offset are stored as record pointers. For
            // example, 4980736 - 1192 = 4979544 becomes the pointer of the first record.
            ctx->SetS32(3, 4980736);
            ctx->SetS32(8, 5308416);
            ctx->SetS32(3, ctx->GetS32(3) + -1192);
            ctx->SetS32(2, 4980736);
            ctx->SetS32(4, 4980736);
            ctx->SetS32(5, 4980736);
            // Register 20 becomes the table base, 5308416 + 4896 = 5313312. It stays fixed for the
            // rest of the block because it is callee-saved, and every record write below is
            // relative to it.
            ctx->SetS32(20, ctx->GetS32(8) + 4896);
            // The first record's pointer goes through register 8, which addresses the same word as
            // register 20 + 0. Each later record has its pointer at a multiple of 12, its tag 4
            // bytes later and its value 8 bytes later.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(8) + 4896u), ctx->GetU32(3));
            // Registers 22 and 21 hold the tag values 105 and 115 and serve every record, because
            // the inner calls leave callee-saved registers intact. Register 16 holds 12 until it
            // is reassigned as a pointer argument.
            ctx->SetS32(7, 0 + 56);
            ctx->SetS32(22, 0 + 105);
            ctx->SetS32(21, 0 + 115);
            ctx->SetS32(4, ctx->GetS32(4) + -1176);
            ctx->SetS32(5, ctx->GetS32(5) + -1168);
            ctx->SetS32(16, 0 + 12);
            ctx->SetS32(6, 0 + 34);
            ctx->SetS32(2, ctx->GetS32(2) + -1184);
            // The records at 0, 12 and 24 carry tag 105 with values 12, 34 and 56. The record at
            // 36 carries tag 115, and its value at 44 is written only after the call chain that
            // follows.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 32u), ctx->GetU32(7));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 20u), ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 24u), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 36u), ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 8u), ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 12u), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 4u), ctx->GetU32(22));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 16u), ctx->GetU32(22));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 28u), ctx->GetU32(22));
            // Before each call, register 31 is set to the guest address just past the call, here
            // 2571000 = 2570840 + 160. Each later call sets its own address in the same way.
            ctx->SetU64(31, 2571000u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 40u), ctx->GetU32(21));
            // This is the first step of the chain used for the tag-115 records. sub_003BD250
            // leaves a result in register 2, which becomes register 4 for sub_003BFB58, along with
            // register 5 = 128 and register 6 = 0.
            sub_003BD250(ctx, ram);
            // Adding register 0 to a register is a plain copy, and adding register 0 to itself
            // gives 0. This line therefore clears register 6.
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(5, 0 + 128);
            ctx->SetU64(31, 2571016u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // The result of sub_003BFB58 is copied into register 19, which is callee-saved. It
            // survives sub_003DFCA0 and is then stored as the record's value.
            sub_003BFB58(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 2571036u);
            ctx->SetS32(5, ctx->GetS32(5) + -1152);
            // sub_003DFCA0 receives the buffer in register 4 and a second pointer in register 5,
            // here 4980736 - 1152 = 4979584. Its result is never read; only the buffer pointer in
            // register 19 is kept.
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, 4980736);
            ctx->SetS32(2, 4980736);
            ctx->SetS32(3, ctx->GetS32(3) + -1144);
            ctx->SetS32(2, ctx->GetS32(2) + -1136);
            // This batch writes the value at 44 for record 36. It also fills record 48 (tag 105,
            // value 12 still in register 16) and record 60 (tag 115), whose value at 68 is the
            // next buffer.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 48u), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 44u), ctx->GetU32(19));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 56u), ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 60u), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 52u), ctx->GetU32(22));
            ctx->SetU64(31, 2571080u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 64u), ctx->GetU32(21));
            sub_003BD250(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(5, 0 + 128);
            ctx->SetU64(31, 2571096u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 2571116u);
            ctx->SetS32(5, ctx->GetS32(5) + -1120);
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, 4980736);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 68u), ctx->GetU32(19));
            ctx->SetS32(3, ctx->GetS32(3) + -1112);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 76u), ctx->GetU32(21));
            ctx->SetU64(31, 2571140u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 72u), ctx->GetU32(3));
            sub_003BD250(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2571156u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 0 + 128);
            sub_003BFB58(ctx, ram);
            // Register 16 is reused as a pointer, 4980736 - 1656 = 4979080. It is passed as the
            // second sub_003DFCA0 argument for the records at 72 and 84.
            ctx->SetS32(16, 4980736);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(16, ctx->GetS32(16) + -1656);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 2571180u);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, 4980736);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 80u), ctx->GetU32(19));
            ctx->SetS32(3, ctx->GetS32(3) + -1096);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 88u), ctx->GetU32(21));
            ctx->SetU64(31, 2571204u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 84u), ctx->GetU32(3));
            sub_003BD250(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2571220u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 0 + 128);
            sub_003BFB58(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2571236u);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, 4980736);
            ctx->SetS32(2, 4980736);
            ctx->SetS32(4, 4980736);
            ctx->SetS32(3, ctx->GetS32(3) + -1080);
            ctx->SetS32(4, ctx->GetS32(4) + -1016);
            // Record 96 gets the value 0 from register 0, and record 108 gets 912 from register 5.
            // Record 120 is the next tag-115 entry.
            ctx->SetS32(5, 0 + 912);
            ctx->SetS32(2, ctx->GetS32(2) + -1056);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 96u), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 92u), ctx->GetU32(19));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 116u), ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 120u), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 108u), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 100u), ctx->GetU32(22));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 104u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 112u), ctx->GetU32(22));
            ctx->SetU64(31, 2571304u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 124u), ctx->GetU32(21));
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, 0 + 128);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 2571320u);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            ctx->SetS32(3, 5308416);
            ctx->SetS32(5, 4980736);
            // Register 16 now holds 5308416 + 19760 = 5328176. It is the first argument to
            // sub_0034A810 for three consecutive records, with register 6 = 0. The second argument
            // is 4980736 - 992 here and register 17 for the next two lookups.
            ctx->SetS32(16, ctx->GetS32(3) + 19760);
            ctx->SetS32(5, ctx->GetS32(5) + -992);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2571352u);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0034A810(ctx, ram);
            // If sub_0034A810 returns 0, the second argument to sub_003DFCA0 stays 0. Otherwise it
            // is the word stored at the returned address. Clearing register 5 before the test
            // means a zero result is never used as an address.
            bool beq_946 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!beq_946)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
            }
            ctx->SetU64(31, 2571372u);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, 4980736);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 128u), ctx->GetU32(19));
            ctx->SetS32(3, ctx->GetS32(3) + -960);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 136u), ctx->GetU32(21));
            ctx->SetU64(31, 2571396u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 132u), ctx->GetU32(3));
            sub_003BD250(ctx, ram);
            ctx->SetU64(31, 2571412u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(5, 0 + 128);
            sub_003BFB58(ctx, ram);
            ctx->SetS32(3, 4980736);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            // Register 17 = 4980736 - 944 = 4979792 is passed to sub_0034A810 for this record and
            // the next. It is reassigned to -1 after its last use.
            ctx->SetS32(17, ctx->GetS32(3) + -944);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2571440u);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0034A810(ctx, ram);
            // This is the same zero-or-load choice, feeding the buffer stored at 140 for record
            // 132.
            bool beq_1003 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!beq_1003)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
            }
            ctx->SetU64(31, 2571460u);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, 4980736);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 140u), ctx->GetU32(19));
            ctx->SetS32(3, ctx->GetS32(3) + -912);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 148u), ctx->GetU32(21));
            ctx->SetU64(31, 2571484u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 144u), ctx->GetU32(3));
            sub_003BD250(ctx, ram);
            ctx->SetU64(31, 2571500u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(5, 0 + 128);
            sub_003BFB58(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2571520u);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0034A810(ctx, ram);
            // This is the third lookup, whose buffer becomes the value at 152 for record 144.
            bool beq_1072 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!beq_1072)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
            }
            ctx->SetU64(31, 2571544u);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            // Register 17 is set to -1 once it is no longer a lookup argument. It is then written
            // as the value of records 192 and 456.
            ctx->SetS32(17, 0 + -1);
            sub_003DFCA0(ctx, ram);
            // Register 18 = 4849664 stays unchanged through the remaining calls. The word at
            // 4849664 + 1832 = 4851496 is the object used by the two indirect calls further down.
            ctx->SetS32(18, 4849664);
            ctx->SetS32(2, 4980736);
            ctx->SetS32(3, 4980736);
            ctx->SetS32(4, 4980736);
            ctx->SetS32(5, 4980736);
            ctx->SetS32(6, 4980736);
            ctx->SetS32(3, ctx->GetS32(3) + -880);
            ctx->SetS32(4, ctx->GetS32(4) + -864);
            ctx->SetS32(5, ctx->GetS32(5) + -848);
            ctx->SetS32(6, ctx->GetS32(6) + -832);
            ctx->SetS32(2, ctx->GetS32(2) + -896);
            // Records 156, 168, 180 and 192 are tag-105 entries with values 0, 0, 0 and -1. Record
            // 204 is tag 115 and gets its buffer at 212 after the chain.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 168u), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 152u), ctx->GetU32(19));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 180u), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 192u), ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 204u), ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 156u), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 160u), ctx->GetU32(22));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 164u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 172u), ctx->GetU32(22));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 176u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 184u), ctx->GetU32(22));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 188u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 196u), ctx->GetU32(22));
            ctx->SetU64(31, 2571652u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 200u), ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 208u), ctx->GetU32(21));
            sub_003BD250(ctx, ram);
            ctx->SetU64(31, 2571668u);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(5, 0 + 128);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 2571688u);
            ctx->SetS32(5, ctx->GetS32(5) + -808);
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, 4980736);
            ctx->SetS32(2, 4980736);
            ctx->SetS32(3, ctx->GetS32(3) + -792);
            ctx->SetS32(2, ctx->GetS32(2) + -768);
            // Record 216 is tag 105 with value 0, and record 228 is tag 115 with its value at 236.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 216u), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 212u), ctx->GetU32(19));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 228u), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 220u), ctx->GetU32(22));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 224u), ctx->GetU32(0));
            ctx->SetU64(31, 2571732u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 232u), ctx->GetU32(21));
            sub_003BD250(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(5, 0 + 128);
            ctx->SetU64(31, 2571748u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 2571768u);
            ctx->SetS32(5, ctx->GetS32(5) + -752);
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, 4980736);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 236u), ctx->GetU32(19));
            ctx->SetS32(3, ctx->GetS32(3) + -728);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 244u), ctx->GetU32(21));
            ctx->SetU64(31, 2571792u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 240u), ctx->GetU32(3));
            sub_003BD250(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2571808u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 0 + 128);
            sub_003BFB58(ctx, ram);
            // Register 16 is reassigned to 4980736 - 712 = 4980024. It is reused as the second
            // sub_003DFCA0 argument for the records at 240 and 252.
            ctx->SetS32(16, 4980736);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(16, ctx->GetS32(16) + -712);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 2571832u);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, 4980736);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 248u), ctx->GetU32(19));
            ctx->SetS32(3, ctx->GetS32(3) + -672);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 256u), ctx->GetU32(21));
            ctx->SetU64(31, 2571856u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 252u), ctx->GetU32(3));
            sub_003BD250(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2571872u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 0 + 128);
            sub_003BFB58(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2571888u);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, 4980736);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 260u), ctx->GetU32(19));
            ctx->SetS32(3, ctx->GetS32(3) + -656);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 268u), ctx->GetU32(21));
            ctx->SetU64(31, 2571912u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 264u), ctx->GetU32(3));
            sub_003BD250(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2571928u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 0 + 128);
            sub_003BFB58(ctx, ram);
            // Register 16 changes again, to 4980736 - 640 = 4980096. It is not reassigned
            // afterwards, so the chain for record 528 much later passes the same value.
            ctx->SetS32(16, 4980736);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(16, ctx->GetS32(16) + -640);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 2571952u);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, 4980736);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 272u), ctx->GetU32(19));
            ctx->SetS32(3, ctx->GetS32(3) + -632);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 280u), ctx->GetU32(21));
            ctx->SetU64(31, 2571976u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 276u), ctx->GetU32(3));
            // From record 276 through record 396 every step is the same. Store the pointer and tag
            // 115, run the chain, pass 4980736 plus a fixed offset as the second argument, and
            // write register 19 8 bytes past the record start. Record 396's value is written at
            // 404 in the next batch.
            sub_003BD250(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(5, 0 + 128);
            ctx->SetU64(31, 2571992u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 4980736);
            ctx->SetU64(31, 2572012u);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + -616);
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, 4980736);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 284u), ctx->GetU32(19));
            ctx->SetS32(3, ctx->GetS32(3) + -608);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 292u), ctx->GetU32(21));
            ctx->SetU64(31, 2572036u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 288u), ctx->GetU32(3));
            sub_003BD250(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(5, 0 + 128);
            ctx->SetU64(31, 2572052u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 4980736);
            ctx->SetU64(31, 2572072u);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + -592);
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, 4980736);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 296u), ctx->GetU32(19));
            ctx->SetS32(3, ctx->GetS32(3) + -584);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 304u), ctx->GetU32(21));
            ctx->SetU64(31, 2572096u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 300u), ctx->GetU32(3));
            sub_003BD250(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(5, 0 + 128);
            ctx->SetU64(31, 2572112u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 4980736);
            ctx->SetU64(31, 2572132u);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + -568);
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, 4980736);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 308u), ctx->GetU32(19));
            ctx->SetS32(3, ctx->GetS32(3) + -560);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 316u), ctx->GetU32(21));
            ctx->SetU64(31, 2572156u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 312u), ctx->GetU32(3));
            sub_003BD250(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(5, 0 + 128);
            ctx->SetU64(31, 2572172u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 4980736);
            ctx->SetU64(31, 2572192u);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + -544);
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, 4980736);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 320u), ctx->GetU32(19));
            ctx->SetS32(3, ctx->GetS32(3) + -536);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 328u), ctx->GetU32(21));
            ctx->SetU64(31, 2572216u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 324u), ctx->GetU32(3));
            sub_003BD250(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(5, 0 + 128);
            ctx->SetU64(31, 2572232u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 4980736);
            ctx->SetU64(31, 2572252u);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + -520);
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, 4980736);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 332u), ctx->GetU32(19));
            ctx->SetS32(3, ctx->GetS32(3) + -512);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 340u), ctx->GetU32(21));
            ctx->SetU64(31, 2572276u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 336u), ctx->GetU32(3));
            sub_003BD250(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(5, 0 + 128);
            ctx->SetU64(31, 2572292u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 4980736);
            ctx->SetU64(31, 2572312u);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + -496);
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, 4980736);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 344u), ctx->GetU32(19));
            ctx->SetS32(3, ctx->GetS32(3) + -488);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 352u), ctx->GetU32(21));
            ctx->SetU64(31, 2572336u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 348u), ctx->GetU32(3));
            sub_003BD250(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(5, 0 + 128);
            ctx->SetU64(31, 2572352u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 4980736);
            ctx->SetU64(31, 2572372u);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + -472);
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, 4980736);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 356u), ctx->GetU32(19));
            ctx->SetS32(3, ctx->GetS32(3) + -464);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 364u), ctx->GetU32(21));
            ctx->SetU64(31, 2572396u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 360u), ctx->GetU32(3));
            sub_003BD250(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(5, 0 + 128);
            ctx->SetU64(31, 2572412u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 4980736);
            ctx->SetU64(31, 2572432u);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + -448);
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, 4980736);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 368u), ctx->GetU32(19));
            ctx->SetS32(3, ctx->GetS32(3) + -440);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 376u), ctx->GetU32(21));
            ctx->SetU64(31, 2572456u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 372u), ctx->GetU32(3));
            sub_003BD250(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(5, 0 + 128);
            ctx->SetU64(31, 2572472u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 4980736);
            ctx->SetU64(31, 2572492u);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + -424);
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, 4980736);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 380u), ctx->GetU32(19));
            ctx->SetS32(3, ctx->GetS32(3) + -416);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 388u), ctx->GetU32(21));
            ctx->SetU64(31, 2572516u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 384u), ctx->GetU32(3));
            sub_003BD250(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(5, 0 + 128);
            ctx->SetU64(31, 2572532u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 4980736);
            ctx->SetU64(31, 2572552u);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + -400);
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, 4980736);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 392u), ctx->GetU32(19));
            ctx->SetS32(3, ctx->GetS32(3) + -392);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 400u), ctx->GetU32(21));
            ctx->SetU64(31, 2572576u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 396u), ctx->GetU32(3));
            sub_003BD250(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(5, 0 + 128);
            ctx->SetU64(31, 2572592u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 4980736);
            ctx->SetS32(5, ctx->GetS32(5) + -376);
            ctx->SetU64(31, 2572612u);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
            // One batch stores the value of record 396 and the pointers of the nine tag-105
            // records from 408 through 504. All their values are 0, except 464, which gets -1 from
            // register 17, and 512, which is filled by the first indirect call.
            ctx->SetS32(5, 4980736);
            ctx->SetS32(3, 4980736);
            ctx->SetS32(5, ctx->GetS32(5) + -320);
            ctx->SetS32(2, 4980736);
            ctx->SetS32(4, 4980736);
            ctx->SetS32(6, 4980736);
            ctx->SetS32(7, 4980736);
            ctx->SetS32(8, 4980736);
            ctx->SetS32(9, 4980736);
            ctx->SetS32(10, 4980736);
            ctx->SetS32(7, ctx->GetS32(7) + -288);
            ctx->SetS32(8, ctx->GetS32(8) + -272);
            ctx->SetS32(9, ctx->GetS32(9) + -248);
            ctx->SetS32(10, ctx->GetS32(10) + -232);
            ctx->SetS32(6, ctx->GetS32(6) + -304);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 444u), ctx->GetU32(5));
            ctx->SetS32(3, ctx->GetS32(3) + -368);
            ctx->SetS32(2, ctx->GetS32(2) + -352);
            ctx->SetS32(4, ctx->GetS32(4) + -336);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 468u), ctx->GetU32(7));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 480u), ctx->GetU32(8));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 492u), ctx->GetU32(9));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 504u), ctx->GetU32(10));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 456u), ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 404u), ctx->GetU32(19));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 408u), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 420u), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 432u), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 464u), ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 412u), ctx->GetU32(22));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 416u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 424u), ctx->GetU32(22));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 428u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 436u), ctx->GetU32(22));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 440u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 448u), ctx->GetU32(22));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 452u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 460u), ctx->GetU32(22));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 472u), ctx->GetU32(22));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 476u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 484u), ctx->GetU32(22));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 488u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 496u), ctx->GetU32(22));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 500u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 508u), ctx->GetU32(22));
            // This reads the object pointer at 4851496, then its first word, which points to a
            // table. The sign-extended halfword at +352 is added to the object pointer to form
            // register 4, and the word at +356 is the call target.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 1832u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5))));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 352u))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 356u)));
            uint p1initialize_importanteffect_main = (ctx->GetU32(2));
            ctx->SetU64(31, 2572816u);
            // The adjustment is signed. For an object at P and a halfword of -8, the callee
            // receives P - 8 in register 4.
            ctx->SetS32(4, ctx->GetS32(5) + (ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(p1initialize_importanteffect_main, ctx, ram);
            ctx->SetS32(3, 4980736);
            // Register 5 is reloaded from 4851496 because the indirect call may change registers
            // 4–7, which are not preserved across calls. Registers 18, 20 and 22 are preserved
            // across calls.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 1832u)));
            ctx->SetS32(3, ctx->GetS32(3) + -216);
            // The first call's result in register 2 becomes the value of record 504. Record 516 is
            // tag 105, and its value at 524 comes from the second call.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 512u), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 516u), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 520u), ctx->GetU32(22));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5))));
            // This is the same dispatch using the next entry pair: the halfword at +360 and the
            // target at +364.
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 360u))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 364u)));
            uint p1initialize_importanteffect_main_3 = (ctx->GetU32(2));
            ctx->SetU64(31, 2572860u);
            ctx->SetS32(4, ctx->GetS32(5) + (ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(p1initialize_importanteffect_main_3, ctx, ram);
            ctx->SetS32(3, 4980736);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 524u), ctx->GetU32(2));
            ctx->SetS32(3, ctx->GetS32(3) + -200);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 532u), ctx->GetU32(21));
            ctx->SetU64(31, 2572884u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 528u), ctx->GetU32(3));
            // Record 528 runs the usual chain, with register 16 still holding 4980096 as the
            // second argument.
            sub_003BD250(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 0 + 128);
            ctx->SetU64(31, 2572900u);
            sub_003BFB58(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2572916u);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, 4980736);
            ctx->SetS32(2, 4980736);
            ctx->SetS32(4, 4980736);
            ctx->SetS32(3, ctx->GetS32(3) + -176);
            ctx->SetS32(4, ctx->GetS32(4) + -144);
            ctx->SetS32(2, ctx->GetS32(2) + -160);
            // Records 540 and 552 are tag 105 with value 0. Record 564 is tag 115, but its buffer
            // is handled differently below.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 540u), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 536u), ctx->GetU32(19));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 564u), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 552u), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 568u), ctx->GetU32(21));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 544u), ctx->GetU32(22));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 548u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 556u), ctx->GetU32(22));
            ctx->SetU64(31, 2572980u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 560u), ctx->GetU32(0));
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 0 + 128);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2572996u);
            sub_003BFB58(ctx, ram);
            // The last buffer skips sub_003DFCA0. Only its first 16 bits are set to 0 before it is
            // stored as the value of record 564.
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, 0 + 1);
            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(19)), (ushort)(ctx->GetU32(0)));
            ctx->SetS32(2, 4980736);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 572u), ctx->GetU32(19));
            ctx->SetS32(2, ctx->GetS32(2) + -112);
            // Storing 1 in the flag word at 4794684 is what makes the check at the top skip the
            // block on later calls. Record 576 (tag 105, value 0) is written right after, which
            // completes the table at offset 588.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(23) + 10556u), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 576u), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 580u), ctx->GetU32(22));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 584u), ctx->GetU32(0));
        }
        // Registers 16–23 and the return address are restored from the same frame offsets used on
        // entry, undoing their reuse in the setup block. Then the 144 bytes are released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        // Control returns through the dispatcher with the restored register 31. That is the
        // caller's return address, not any of the addresses set before the inner calls.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
