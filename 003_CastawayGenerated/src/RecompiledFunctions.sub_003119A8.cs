/*
 * Runs one routine of the emulated program against a CPU register context and emulated RAM. It
 * takes two base addresses in registers 4 and 5 and calls sub_00346770 with both. It then repeats
 * one pattern 85 times. Each time, sub_003C03B0 is called with 96 and its result, together with a
 * set of address and count arguments, is passed to sub_00346800. When that call returns a nonzero
 * node, a counter word at offset 256 of the first structure is bumped and the node is pushed onto
 * one of 64 list heads at offsets 0..252 of that structure. After the 85 entries it calls
 * sub_00313DB8 and sub_003467F0, sets flag words from sub_003E40F8 results, clears words, and
 * calls sub_00314348. Registers 16–21 and 31 are kept in a 112-byte stack frame for the whole run.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // 0x003119A8
    public static unsafe void sub_003119A8(CpuContext* ctx, byte* ram)
    {
        // 3217832 is 0x003119A8, the same address noted above the method. When CheckEntry returns
        // true, the method returns before the stack pointer or any register is changed. Nothing
        // below runs and no frame is left open. After this point there is no other early return,
        // so every path reaches the epilogue.
        if (RuntimeDispatcher.CheckEntry(3217832u, ctx, ram)) return;
        // Register 29 acts as the stack pointer. It drops by 112 to open a frame whose slots
        // 0..111 hold the saved registers. The same 112 is added back at the end, so the two
        // numbers must stay equal.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // Registers 17, 18, 16, 19, 20 and 21 are overwritten further down, so their full 128-bit
        // contents are stored here. They go at offsets 80, 64, 96, 48, 32 and 16, and the epilogue
        // reloads each from the same offset. Changing an offset here means changing it there as
        // well.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        // Register 17 keeps a copy of the first argument (register 4) for the whole method. Adding
        // register 0, the MIPS zero register, is a plain move. Register 17 is the base of the 64
        // list heads (offsets 0..252), the counter word at 256 and the word at 264.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        // The return address in register 31 is saved as 64 bits at offset 0, because every call
        // below loads a new value into register 31.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Before each call, register 31 is loaded with the address the callee is to come back to,
        // as a MIPS jump-and-link would. The only consumer is the callee's own return handling.
        ctx->SetU64(31, 3217876);
        // Register 18 copies the second argument (register 5). Most sub_00346800 calls get
        // register 18 plus an offset in register 8, with offsets between 536 and 1132. Near the
        // end, register 18 is reassigned to a fixed address.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // sub_00346770 receives registers 4 and 5 still unchanged, so it sees both original
        // arguments before any entry is added.
        sub_00346770(ctx, ram);
        ctx->SetU64(31, 3217884);
        // 96 goes into register 4, the first argument register. The value sub_003C03B0 returns in
        // register 2 then becomes the first argument of the sub_00346800 call that follows. This
        // same step opens each of the 85 entries.
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        // 5046272 is an upper base; full addresses are formed by adding a signed offset to it.
        // Registers 3 and 6 both start from this base. Register 3 is used only to build register
        // 19 on the next line.
        ctx->SetS32(3, 5046272);
        ctx->SetS32(6, 5046272);
        // Register 19 = 5046272 + 25992 = 5072264. It survives the calls and supplies register 9
        // for entries 1 to 5. From entry 6 on, register 9 is built per entry instead.
        ctx->SetS32(19, ctx->GetS32(3) + 25992);
        // Register 5 gets the counter word at first argument + 256 as it stands before this entry.
        // It is reloaded before every entry because each successful entry increments it.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        // Register 4 now takes register 2, the value sub_003C03B0 returned, replacing the 96 that
        // was passed into that call.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // Register 6 = 5046272 + 29112 = 5075384. Across the 85 entries the register 6 address
        // only increases, ending at 5082600.
        ctx->SetS32(6, ctx->GetS32(6) + 29112);
        // Register 7 carries a small count for each entry. Across the method it takes the values
        // 1, 2, 3, 6, 7 and 8; this entry uses 7.
        ctx->SetS32(7, 7);
        // Register 8 = second argument + 536, the smallest register-18 offset in the method.
        ctx->SetS32(8, ctx->GetS32(18) + 536);
        ctx->SetU64(9, ctx->GetU64(19) + ctx->GetU64(0));
        // Entry 1 is the only entry passing 0 in both register 10 and register 11. Every later
        // entry passes 1 in register 11. Register 10 is 1 only in entries 4, 5, 11, 20, 28, 40,
        // 47, 48, 56, 74 and 85.
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3217932);
        ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
        // sub_00346800 takes its arguments in registers 4 through 11 and answers in register 2. A
        // return of 0 means no node: the counter and list update are skipped for this entry, and
        // the method still goes on to the next one.
        sub_00346800(ctx, ram);
        // The node address returned by sub_00346800 is kept in register 16 for the list update.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // The zero test on register 16 is captured first. The following line then runs on both
        // paths.
        bool _branchTmp0 = ctx->GetU64(16) == ctx->GetU64(0);
        // Register 4 = node + 8 becomes the argument of sub_003D98D0 inside the branch. On the
        // zero path it is set anyway, but it is replaced by 96 before the next call, so nothing
        // reads it.
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp0)
        {
            // The counter at first argument + 256 is read again from memory rather than reused
            // from register 5, because sub_00346800 ran in between.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            // The counter grows by one only for nodes actually added. Entries whose call returned
            // 0 leave it as it was.
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3217960);
            // The new count is stored before sub_003D98D0 runs. Only the low 32 bits are written,
            // so a count of 4294967295 would wrap to 0.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            // sub_003D98D0 receives node + 8 in register 4. Its register 2 result chooses which of
            // the 64 lists gets the node.
            sub_003D98D0(ctx, ram);
            // Keeping the low 6 bits gives 0..63. For example, a result of 70 gives 70 & 63 = 6.
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            // Multiplying by 4 turns the list number into a byte offset for word-sized heads: 6
            // becomes 24.
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            // Head address = first argument + 24 in the example. Heads span first argument + 0 to
            // + 252, ending just below the counter at + 256 (64 × 4 = 256).
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            // Register 3 reads the current head word of the chosen list.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            // The node's first word (offset 0) takes the old head, linking the new node in front
            // of the nodes already there.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            // The head now points at the new node, which makes this a push to the front: within
            // one list, the node added last is reached first. Nodes whose sub_003D98D0 results
            // land on the same 0..63 value share a list, and no duplicate check is made.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 2: register 6 = 5046272 + 29120 = 5075392, 8 bytes past entry 1. Register 7 = 1,
        // register 8 = second argument + 568, and register 9 is still 5072264 from register 19.
        // Register 10 = 0; register 11 = 1, which holds for every entry from here on.
        ctx->SetU64(31, 3217992);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 29120);
        ctx->SetS32(7, 1);
        ctx->SetS32(8, ctx->GetS32(18) + 568);
        ctx->SetU64(9, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3218032);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp1 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp1)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3218060);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 3: register 6 = 5046272 + 29128 = 5075400, register 7 = 7, register 8 = second
        // argument + 576. Register 9 is still 5072264 and register 10 = 0. The node handling after
        // the call is identical to entry 1.
        ctx->SetU64(31, 3218096);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 29128);
        ctx->SetS32(7, 7);
        ctx->SetS32(8, ctx->GetS32(18) + 576);
        ctx->SetU64(9, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3218136);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp2 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp2)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3218164);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 4: register 6 = 5075408 (5046272 + 29136), register 7 = 7, register 8 = second
        // argument + 596. This is the first entry passing 1 in register 10. Register 9 is still
        // copied from register 19.
        ctx->SetU64(31, 3218200);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 29136);
        ctx->SetS32(7, 7);
        ctx->SetS32(8, ctx->GetS32(18) + 596);
        ctx->SetU64(9, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(10, 1);
        ctx->SetU64(31, 3218240);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp3 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp3)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3218268);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 5: register 6 = 5046272 + 29160 = 5075432, a 24-byte step instead of the 8-byte
        // steps before. Register 7 = 1, register 8 = second argument + 852, register 10 = 1. It is
        // the last entry that takes register 9 from register 19.
        ctx->SetU64(31, 3218304);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 29160);
        ctx->SetU64(9, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(7, 1);
        ctx->SetS32(8, ctx->GetS32(18) + 852);
        ctx->SetS32(10, 1);
        ctx->SetU64(31, 3218344);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp4 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp4)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3218372);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 6: register 9 is now built per entry, 5046272 + 29208 = 5075480, which is 32 bytes
        // past register 6 = 5075448. Register 7 = 2, register 8 = second argument + 952, register
        // 10 = 0. From here register 9 always lies above register 6.
        ctx->SetU64(31, 3218408);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 29176);
        ctx->SetS32(9, ctx->GetS32(9) + 29208);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 952);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3218452);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp5 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp5)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3218480);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 7: register 6 = 5075544, register 9 = 5075568 (24 bytes above), register 7 = 2,
        // register 8 = second argument + 1108. Offset 1108 is also one of the four offsets set to
        // 1 near the end, there relative to the fixed address 5328176.
        ctx->SetU64(31, 3218512);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 29272);
        ctx->SetS32(9, ctx->GetS32(9) + 29296);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 1108);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3218556);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp6 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp6)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3218584);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 8: register 6 = 5046272 + 29360 = 5075632, register 9 = 5046272 + 29384 = 5075656,
        // register 8 = second argument + 1112, register 7 = 2, register 10 = 0.
        ctx->SetU64(31, 3218616);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 29360);
        ctx->SetS32(9, ctx->GetS32(9) + 29384);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 1112);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3218660);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp7 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp7)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3218688);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 9: register 6 = 5075704, register 9 = 5075720 (16 bytes above), register 8 =
        // second argument + 1116. Entries 7 to 10 step register 8 by 4, from 1108 to 1120.
        ctx->SetU64(31, 3218720);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 29432);
        ctx->SetS32(9, ctx->GetS32(9) + 29448);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 1116);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3218764);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp8 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp8)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3218792);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 10: register 6 = 5046272 + 29496 = 5075768, register 9 = 5046272 + 29520 =
        // 5075792, register 8 = second argument + 1120, register 7 = 2, register 10 = 0.
        ctx->SetU64(31, 3218824);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 29496);
        ctx->SetS32(9, ctx->GetS32(9) + 29520);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 1120);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3218868);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp9 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp9)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3218896);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 11: register 6 = 5075840, register 9 = 5075856, register 8 = second argument +
        // 1124, register 7 = 2. Register 10 = 1 here, the third entry with that setting.
        ctx->SetU64(31, 3218928);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 29568);
        ctx->SetS32(9, ctx->GetS32(9) + 29584);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 1124);
        ctx->SetS32(10, 1);
        ctx->SetU64(31, 3218972);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp10 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp10)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3219000);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 12: register 6 = 5046272 + 29656 = 5075928, register 9 = 5046272 + 29688 =
        // 5075960, register 8 = second argument + 872. The register 8 offsets are not in ascending
        // order: 872 follows 1124.
        ctx->SetU64(31, 3219032);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 29656);
        ctx->SetS32(9, ctx->GetS32(9) + 29688);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 872);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3219076);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp11 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp11)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3219104);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 13: register 6 = 5076016, register 9 = 5076048, register 8 = second argument +
        // 868, four bytes below the offset of entry 12. Register 7 = 2 and register 10 = 0.
        ctx->SetU64(31, 3219136);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 29744);
        ctx->SetS32(9, ctx->GetS32(9) + 29776);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 868);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3219180);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp12 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp12)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3219208);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 14: register 6 = 5046272 + 29880 = 5076152, register 9 = 5046272 + 29904 =
        // 5076176, register 8 = second argument + 932, register 7 = 2, register 10 = 0.
        ctx->SetU64(31, 3219240);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 29880);
        ctx->SetS32(9, ctx->GetS32(9) + 29904);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 932);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3219284);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp13 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp13)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3219312);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 15: register 6 = 5076200, register 9 = 5076232 (32 bytes above), register 8 =
        // second argument + 948, register 7 = 2, register 10 = 0.
        ctx->SetU64(31, 3219344);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 29928);
        ctx->SetS32(9, ctx->GetS32(9) + 29960);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 948);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3219388);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp14 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp14)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3219416);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 16: register 6 = 5046272 + 30016 = 5076288, register 9 = 5046272 + 30032 =
        // 5076304, register 8 = second argument + 984, register 7 = 2.
        ctx->SetU64(31, 3219448);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 30016);
        ctx->SetS32(9, ctx->GetS32(9) + 30032);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 984);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3219492);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp15 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp15)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3219520);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 17: register 6 = 5076376, register 9 = 5076408, register 8 = second argument +
        // 1104, register 7 = 2, register 10 = 0.
        ctx->SetU64(31, 3219552);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 30104);
        ctx->SetS32(9, ctx->GetS32(9) + 30136);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 1104);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3219596);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp16 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp16)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3219624);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 18: register 8 does not come from the second argument here. It is built from its
        // own base, and register 6 = 5076464 and register 9 = 5076488 as usual. Register 7 = 2 and
        // register 10 = 0.
        ctx->SetU64(31, 3219656);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(8, 4849664);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 30192);
        // 4849664 + 16796 = 4866460 is passed in register 8. The base 4849664 is the same one
        // loaded into register 16 after the loop.
        ctx->SetS32(8, ctx->GetS32(8) + 16796);
        ctx->SetS32(9, ctx->GetS32(9) + 30216);
        ctx->SetS32(7, 2);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3219704);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp17 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp17)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3219732);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 19: register 6 = 5046272 + 30288 = 5076560, register 9 = 5046272 + 30312 =
        // 5076584, register 8 = second argument + 1060, register 7 = 2.
        ctx->SetU64(31, 3219768);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 30288);
        ctx->SetS32(9, ctx->GetS32(9) + 30312);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 1060);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3219812);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp18 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp18)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3219840);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 20: register 6 = 5076624, register 9 = 5076640, register 8 = second argument +
        // 1128, register 7 = 2, register 10 = 1.
        ctx->SetU64(31, 3219872);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 30352);
        ctx->SetS32(9, ctx->GetS32(9) + 30368);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 1128);
        ctx->SetS32(10, 1);
        ctx->SetU64(31, 3219916);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp19 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp19)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3219944);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 21: register 6 = 5046272 + 30488 = 5076760, register 9 = 5046272 + 30512 =
        // 5076784, register 8 = second argument + 876, register 10 = 0.
        ctx->SetU64(31, 3219976);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 30488);
        ctx->SetS32(9, ctx->GetS32(9) + 30512);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 876);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3220020);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp20 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp20)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3220048);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 22: register 6 = 5076848, register 9 = 5076880 (32 bytes above), register 8 =
        // second argument + 900, register 7 = 2.
        ctx->SetU64(31, 3220080);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 30576);
        ctx->SetS32(9, ctx->GetS32(9) + 30608);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 900);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3220124);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp21 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp21)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3220152);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 23: register 6 = 5046272 + 30648 = 5076920, register 9 = 5046272 + 30680 =
        // 5076952, register 8 = second argument + 920.
        ctx->SetU64(31, 3220184);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 30648);
        ctx->SetS32(9, ctx->GetS32(9) + 30680);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 920);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3220228);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp22 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp22)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3220256);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 24: register 6 = 5077008, register 9 = 5077032, register 8 = second argument +
        // 1016. Entries 24 to 27 step register 8 by 4, from 1016 to 1028.
        ctx->SetU64(31, 3220288);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 30736);
        ctx->SetS32(9, ctx->GetS32(9) + 30760);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 1016);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3220332);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp23 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp23)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3220360);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 25: register 6 = 5046272 + 30824 = 5077096, register 9 = 5046272 + 30840 =
        // 5077112, register 8 = second argument + 1020, register 7 = 2.
        ctx->SetU64(31, 3220392);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 30824);
        ctx->SetS32(9, ctx->GetS32(9) + 30840);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 1020);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3220436);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp24 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp24)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3220464);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 26: register 6 = 5077152, register 9 = 5077184, register 8 = second argument +
        // 1024, register 7 = 2, register 10 = 0.
        ctx->SetU64(31, 3220496);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 30880);
        ctx->SetS32(9, ctx->GetS32(9) + 30912);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 1024);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3220540);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp25 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp25)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3220568);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 27: register 6 = 5046272 + 31000 = 5077272, register 9 = 5046272 + 31032 =
        // 5077304, register 8 = second argument + 1028.
        ctx->SetU64(31, 3220600);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 31000);
        ctx->SetS32(9, ctx->GetS32(9) + 31032);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 1028);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3220644);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp26 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp26)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3220672);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 28: register 6 = 5077336, register 9 = 5077368, register 8 = second argument +
        // 992, register 7 = 2, register 10 = 1.
        ctx->SetU64(31, 3220704);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 31064);
        ctx->SetS32(9, ctx->GetS32(9) + 31096);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 992);
        ctx->SetS32(10, 1);
        ctx->SetU64(31, 3220748);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp27 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp27)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3220776);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 29: register 6 = 5046272 + 31152 = 5077424, register 9 = 5046272 + 31184 =
        // 5077456, register 8 = second argument + 896. Offset 896 is also the flag word set near
        // the end, relative to 5328176.
        ctx->SetU64(31, 3220808);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 31152);
        ctx->SetS32(9, ctx->GetS32(9) + 31184);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 896);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3220852);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp28 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp28)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3220880);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 30: register 6 = 5077512, register 9 = 5077536, register 8 = second argument +
        // 892, register 7 = 2, register 10 = 0.
        ctx->SetU64(31, 3220912);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 31240);
        ctx->SetS32(9, ctx->GetS32(9) + 31264);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 892);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3220956);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp29 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp29)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3220984);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 31: register 8 again comes from a base rather than the second argument; register 6
        // = 5077576 and register 9 = 5077616, 40 bytes above. Register 7 = 2.
        ctx->SetU64(31, 3221016);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(8, 4784128);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 31304);
        // 4784128 + 9136 = 4793264 goes into register 8.
        ctx->SetS32(8, ctx->GetS32(8) + 9136);
        ctx->SetS32(9, ctx->GetS32(9) + 31344);
        ctx->SetS32(7, 2);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3221064);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp30 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp30)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3221092);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 32: register 8 = 4784128 + 9140 = 4793268, four bytes above entry 31. Register 6 =
        // 5077664 and register 9 = 5077704, with register 7 = 2.
        ctx->SetU64(31, 3221128);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(8, 4784128);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 31392);
        ctx->SetS32(8, ctx->GetS32(8) + 9140);
        ctx->SetS32(9, ctx->GetS32(9) + 31432);
        ctx->SetS32(7, 2);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3221176);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp31 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp31)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3221204);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 33: register 8 = 4784128 + 9132 = 4793260, below the two entries before it.
        // Register 6 = 5077752 and register 9 = 5077776.
        ctx->SetU64(31, 3221240);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(8, 4784128);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 31480);
        ctx->SetS32(8, ctx->GetS32(8) + 9132);
        ctx->SetS32(9, ctx->GetS32(9) + 31504);
        ctx->SetS32(7, 2);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3221288);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp32 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp32)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3221316);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 34: register 8 returns to second argument + 908. Register 6 = 5046272 + 31544 =
        // 5077816 and register 9 = 5046272 + 31576 = 5077848.
        ctx->SetU64(31, 3221352);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 31544);
        ctx->SetS32(9, ctx->GetS32(9) + 31576);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 908);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3221396);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp33 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp33)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3221424);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 35: register 6 = 5077904, register 9 = 5077936, register 8 = second argument +
        // 912, register 7 = 2, register 10 = 0.
        ctx->SetU64(31, 3221456);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 31632);
        ctx->SetS32(9, ctx->GetS32(9) + 31664);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 912);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3221500);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp34 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp34)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3221528);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 36: register 6 = 5046272 + 31712 = 5077984, register 9 = 5046272 + 31752 = 5078024
        // (40 bytes above), register 8 = second argument + 916.
        ctx->SetU64(31, 3221560);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 31712);
        ctx->SetS32(9, ctx->GetS32(9) + 31752);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 916);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3221604);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp35 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp35)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3221632);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 37: register 6 = 5078080, register 9 = 5078104, register 8 = second argument +
        // 928, register 7 = 2.
        ctx->SetU64(31, 3221664);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 31808);
        ctx->SetS32(9, ctx->GetS32(9) + 31832);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 928);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3221708);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp36 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp36)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3221736);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 38: register 6 = 5046272 + 31856 = 5078128, register 9 = 5046272 + 31888 =
        // 5078160, register 8 = second argument + 996.
        ctx->SetU64(31, 3221768);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 31856);
        ctx->SetS32(9, ctx->GetS32(9) + 31888);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 996);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3221812);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp37 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp37)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3221840);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 39: register 6 = 5078216, register 9 = 5078240, register 8 = second argument +
        // 956. Offset 956 is also read near the end, relative to 5328176, and its value is
        // bit-flipped there.
        ctx->SetU64(31, 3221872);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 31944);
        ctx->SetS32(9, ctx->GetS32(9) + 31968);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 956);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3221916);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp38 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp38)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3221944);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 40: register 6 = 5046272 + 32016 = 5078288, register 9 = 5046272 + 32040 =
        // 5078312, register 8 = second argument + 988, register 10 = 1.
        ctx->SetU64(31, 3221976);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 32016);
        ctx->SetS32(9, ctx->GetS32(9) + 32040);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 988);
        ctx->SetS32(10, 1);
        ctx->SetU64(31, 3222020);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp39 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp39)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3222048);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 41: register 6 = 5078384, register 9 = 5078408, register 8 = second argument +
        // 1032, register 7 = 2, register 10 = 0.
        ctx->SetU64(31, 3222080);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 32112);
        ctx->SetS32(9, ctx->GetS32(9) + 32136);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 1032);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3222124);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp40 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp40)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3222152);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 42: register 6 = 5046272 + 32192 = 5078464, register 9 = 5046272 + 32216 =
        // 5078488, register 8 = second argument + 1036.
        ctx->SetU64(31, 3222184);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 32192);
        ctx->SetS32(9, ctx->GetS32(9) + 32216);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 1036);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3222228);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp41 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp41)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3222256);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 43: register 6 = 5078544, register 9 = 5078576, register 8 = second argument +
        // 1044, register 7 = 2.
        ctx->SetU64(31, 3222288);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 32272);
        ctx->SetS32(9, ctx->GetS32(9) + 32304);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 1044);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3222332);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp42 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp42)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3222360);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 44: register 6 = 5046272 + 32344 = 5078616, register 9 = 5046272 + 32360 =
        // 5078632, register 8 = second argument + 1052.
        ctx->SetU64(31, 3222392);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 32344);
        ctx->SetS32(9, ctx->GetS32(9) + 32360);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 1052);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3222436);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp43 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp43)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3222464);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 45: register 6 = 5078688, register 9 = 5078720, register 8 = second argument +
        // 1000. Entries 45 to 47 step register 8 by 4, from 1000 to 1008.
        ctx->SetU64(31, 3222496);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 32416);
        ctx->SetS32(9, ctx->GetS32(9) + 32448);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 1000);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3222540);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp44 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp44)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3222568);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 46: register 6 = 5046272 + 32504 = 5078776, register 9 = 5046272 + 32520 =
        // 5078792, register 8 = second argument + 1004, register 10 = 0.
        ctx->SetU64(31, 3222600);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 32504);
        ctx->SetS32(9, ctx->GetS32(9) + 32520);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 1004);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3222644);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp45 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp45)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3222672);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 47: register 6 = 5078864, register 9 = 5078888, register 8 = second argument +
        // 1008, register 10 = 1.
        ctx->SetU64(31, 3222704);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 32592);
        ctx->SetS32(9, ctx->GetS32(9) + 32616);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 1008);
        ctx->SetS32(10, 1);
        ctx->SetU64(31, 3222748);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp46 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp46)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3222776);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 48: register 6 = 5046272 + 32680 = 5078952, register 9 = 5046272 + 32696 =
        // 5078968, register 8 = second argument + 1100, register 10 = 1. Offset 1100 is also read
        // and possibly cleared near the end, relative to 5328176.
        ctx->SetU64(31, 3222808);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(9, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 32680);
        ctx->SetS32(9, ctx->GetS32(9) + 32696);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 1100);
        ctx->SetS32(10, 1);
        ctx->SetU64(31, 3222852);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp47 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp47)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3222880);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 49: register 7 = 3 and register 8 = second argument + 936. Registers 6 and 9
        // straddle the move to a new base, shown on the next lines.
        ctx->SetU64(31, 3222912);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5046272);
        // Register 9 uses the base 5111808, which is 5046272 + 65536, while register 6 in this
        // entry still uses 5046272.
        ctx->SetS32(9, 5111808);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 32752);
        // -32768 is the most negative signed 16-bit offset: 5111808 − 32768 = 5079040. That lies
        // 16 bytes past register 6 = 5046272 + 32752 = 5079024, so the addresses keep rising
        // across the base change.
        ctx->SetS32(9, ctx->GetS32(9) + -32768);
        ctx->SetS32(7, 3);
        ctx->SetS32(8, ctx->GetS32(18) + 936);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3222956);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp48 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp48)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3222984);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 50: both addresses now come from 5111808 with negative offsets. Register 7 = 3 and
        // register 8 = second argument + 860.
        ctx->SetU64(31, 3223016);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5111808);
        ctx->SetS32(9, 5111808);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // 5111808 − 32640 = 5079168 for register 6, and 5111808 − 32608 = 5079200 for register 9
        // on the next line.
        ctx->SetS32(6, ctx->GetS32(6) + -32640);
        ctx->SetS32(9, ctx->GetS32(9) + -32608);
        ctx->SetS32(7, 3);
        ctx->SetS32(8, ctx->GetS32(18) + 860);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3223060);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp49 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp49)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3223088);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 51: register 6 = 5111808 − 32544 = 5079264, register 9 = 5079296, register 7 = 3.
        ctx->SetU64(31, 3223120);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5111808);
        ctx->SetS32(9, 5111808);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + -32544);
        ctx->SetS32(9, ctx->GetS32(9) + -32512);
        ctx->SetS32(7, 3);
        // Offset 861 is one byte past the 860 of entry 50. It is the only odd offset passed in
        // register 8.
        ctx->SetS32(8, ctx->GetS32(18) + 861);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3223164);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp50 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp50)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3223192);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 52: register 6 = 5111808 − 32448 = 5079360, register 9 = 5079384, register 7 = 2,
        // register 8 = second argument + 904.
        ctx->SetU64(31, 3223224);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5111808);
        ctx->SetS32(9, 5111808);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + -32448);
        ctx->SetS32(9, ctx->GetS32(9) + -32424);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 904);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3223268);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp51 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp51)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3223296);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 53: register 6 = 5079432, register 9 = 5079448, register 8 = second argument +
        // 960, register 7 = 2.
        ctx->SetU64(31, 3223328);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5111808);
        ctx->SetS32(9, 5111808);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + -32376);
        ctx->SetS32(9, ctx->GetS32(9) + -32360);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 960);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3223372);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp52 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp52)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3223400);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 54: register 6 = 5111808 − 32280 = 5079528, register 9 = 5079552, register 8 =
        // second argument + 964. Register 7 = 8, the largest count used.
        ctx->SetU64(31, 3223432);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5111808);
        ctx->SetS32(9, 5111808);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + -32280);
        ctx->SetS32(9, ctx->GetS32(9) + -32256);
        ctx->SetS32(7, 8);
        ctx->SetS32(8, ctx->GetS32(18) + 964);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3223476);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp53 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp53)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3223504);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 55: register 6 = 5079600, register 9 = 5079624, register 8 = second argument +
        // 968, register 7 = 8 again.
        ctx->SetU64(31, 3223536);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5111808);
        ctx->SetS32(9, 5111808);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + -32208);
        ctx->SetS32(9, ctx->GetS32(9) + -32184);
        ctx->SetS32(7, 8);
        ctx->SetS32(8, ctx->GetS32(18) + 968);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3223580);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp54 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp54)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3223608);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 56: register 6 = 5111808 − 32136 = 5079672, register 9 = 5079696, register 7 = 2,
        // register 8 = second argument + 972, register 10 = 1.
        ctx->SetU64(31, 3223640);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5111808);
        ctx->SetS32(9, 5111808);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + -32136);
        ctx->SetS32(9, ctx->GetS32(9) + -32112);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 972);
        ctx->SetS32(10, 1);
        ctx->SetU64(31, 3223684);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp55 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp55)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3223712);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 57: register 6 = 5079768, register 9 = 5079792, register 8 = second argument +
        // 980, register 10 = 0.
        ctx->SetU64(31, 3223744);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5111808);
        ctx->SetS32(9, 5111808);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + -32040);
        ctx->SetS32(9, ctx->GetS32(9) + -32016);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 980);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3223788);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp56 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp56)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3223816);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 58: register 6 = 5111808 − 31944 = 5079864, register 9 = 5079888, register 8 =
        // second argument + 1132, the largest register-18 offset in the method.
        ctx->SetU64(31, 3223848);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5111808);
        ctx->SetS32(9, 5111808);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + -31944);
        ctx->SetS32(9, ctx->GetS32(9) + -31920);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 1132);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3223892);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp57 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp57)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3223920);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 59: register 6 = 5079952, register 9 = 5079984, register 8 = second argument +
        // 864, register 7 = 2.
        ctx->SetU64(31, 3223952);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5111808);
        ctx->SetS32(9, 5111808);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + -31856);
        ctx->SetS32(9, ctx->GetS32(9) + -31824);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 864);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3223996);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp58 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp58)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3224024);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 60: register 6 = 5111808 − 31728 = 5080080, register 9 = 5080112, register 8 =
        // second argument + 944.
        ctx->SetU64(31, 3224056);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5111808);
        ctx->SetS32(9, 5111808);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + -31728);
        ctx->SetS32(9, ctx->GetS32(9) + -31696);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 944);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3224100);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp59 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp59)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3224128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 61: register 6 = 5080176, register 9 = 5080200, register 8 = second argument +
        // 884, register 7 = 2.
        ctx->SetU64(31, 3224160);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5111808);
        ctx->SetS32(9, 5111808);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + -31632);
        ctx->SetS32(9, ctx->GetS32(9) + -31608);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 884);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3224204);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp60 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp60)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3224232);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 62: register 6 = 5111808 − 31536 = 5080272, register 9 = 5080296, register 8 =
        // second argument + 888.
        ctx->SetU64(31, 3224264);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5111808);
        ctx->SetS32(9, 5111808);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + -31536);
        ctx->SetS32(9, ctx->GetS32(9) + -31512);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 888);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3224308);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp61 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp61)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3224336);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 63: register 6 = 5080352, register 9 = 5080384, register 8 = second argument +
        // 924, register 10 = 0.
        ctx->SetU64(31, 3224368);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5111808);
        ctx->SetS32(9, 5111808);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + -31456);
        ctx->SetS32(9, ctx->GetS32(9) + -31424);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 924);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3224412);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp62 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp62)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3224440);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 64: register 6 = 5111808 − 31376 = 5080432, register 9 = 5080464, register 8 =
        // second argument + 940.
        ctx->SetU64(31, 3224472);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5111808);
        ctx->SetS32(9, 5111808);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + -31376);
        ctx->SetS32(9, ctx->GetS32(9) + -31344);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 940);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3224516);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp63 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp63)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3224544);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 65: register 6 = 5080528, register 9 = 5080552, register 8 = second argument +
        // 1012, register 7 = 2.
        ctx->SetU64(31, 3224576);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5111808);
        ctx->SetS32(9, 5111808);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + -31280);
        ctx->SetS32(9, ctx->GetS32(9) + -31256);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 1012);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3224620);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp64 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp64)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3224648);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 66 starts a run of eight entries (66 to 73) whose register 8 is built from the
        // base 4784128. Here register 6 = 5080600 and register 9 = 5080632, with register 7 = 2.
        ctx->SetU64(31, 3224680);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5111808);
        ctx->SetS32(8, 4784128);
        ctx->SetS32(9, 5111808);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + -31208);
        // 4784128 + 9244 = 4793372 in register 8.
        ctx->SetS32(8, ctx->GetS32(8) + 9244);
        ctx->SetS32(9, ctx->GetS32(9) + -31176);
        ctx->SetS32(7, 2);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3224728);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp65 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp65)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3224756);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 67: register 8 = 4784128 + 9248 = 4793376, register 6 = 5111808 − 31064 = 5080744,
        // register 9 = 5080776, register 7 = 8.
        ctx->SetU64(31, 3224792);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5111808);
        ctx->SetS32(8, 4784128);
        ctx->SetS32(9, 5111808);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + -31064);
        ctx->SetS32(8, ctx->GetS32(8) + 9248);
        ctx->SetS32(9, ctx->GetS32(9) + -31032);
        ctx->SetS32(7, 8);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3224840);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp66 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp66)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3224868);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 68: register 8 = 4793380 (4784128 + 9252), register 6 = 5080880, register 9 =
        // 5080904, register 7 = 8.
        ctx->SetU64(31, 3224904);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5111808);
        ctx->SetS32(8, 4784128);
        ctx->SetS32(9, 5111808);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + -30928);
        ctx->SetS32(8, ctx->GetS32(8) + 9252);
        ctx->SetS32(9, ctx->GetS32(9) + -30904);
        ctx->SetS32(7, 8);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3224952);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp67 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp67)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3224980);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 69: register 8 = 4784128 + 9256 = 4793384, register 6 = 5111808 − 30800 = 5081008,
        // register 9 = 5081040, register 7 = 2.
        ctx->SetU64(31, 3225016);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5111808);
        ctx->SetS32(8, 4784128);
        ctx->SetS32(9, 5111808);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + -30800);
        ctx->SetS32(8, ctx->GetS32(8) + 9256);
        ctx->SetS32(9, ctx->GetS32(9) + -30768);
        ctx->SetS32(7, 2);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3225064);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp68 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp68)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3225092);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 70: register 8 = 4793368 (4784128 + 9240), register 6 = 5081152, register 9 =
        // 5081192. Register 7 = 6, the only entry using that count.
        ctx->SetU64(31, 3225128);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5111808);
        ctx->SetS32(8, 4784128);
        ctx->SetS32(9, 5111808);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + -30656);
        ctx->SetS32(8, ctx->GetS32(8) + 9240);
        ctx->SetS32(9, ctx->GetS32(9) + -30616);
        ctx->SetS32(7, 6);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3225176);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp69 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp69)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3225204);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 71: register 8 = 4784128 + 9000 = 4793128, register 6 = 5111808 − 30496 = 5081312,
        // register 9 = 5081344, register 7 = 2.
        ctx->SetU64(31, 3225240);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5111808);
        ctx->SetS32(8, 4784128);
        ctx->SetS32(9, 5111808);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + -30496);
        ctx->SetS32(8, ctx->GetS32(8) + 9000);
        ctx->SetS32(9, ctx->GetS32(9) + -30464);
        ctx->SetS32(7, 2);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3225288);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp70 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp70)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3225316);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 72: register 8 = 4793132 (4784128 + 9004), register 6 = 5081480, register 9 =
        // 5081512, register 7 = 2.
        ctx->SetU64(31, 3225352);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5111808);
        ctx->SetS32(8, 4784128);
        ctx->SetS32(9, 5111808);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + -30328);
        ctx->SetS32(8, ctx->GetS32(8) + 9004);
        ctx->SetS32(9, ctx->GetS32(9) + -30296);
        ctx->SetS32(7, 2);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3225400);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp71 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp71)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3225428);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 73: register 8 = 4784128 + 9008 = 4793136, register 6 = 5111808 − 30208 = 5081600,
        // register 9 = 5081632, register 7 = 3.
        ctx->SetU64(31, 3225464);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5111808);
        ctx->SetS32(8, 4784128);
        ctx->SetS32(9, 5111808);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + -30208);
        ctx->SetS32(8, ctx->GetS32(8) + 9008);
        ctx->SetS32(9, ctx->GetS32(9) + -30176);
        ctx->SetS32(7, 3);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3225512);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp72 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp72)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3225540);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 74: register 8 returns to second argument + 880. Register 6 = 5081688, register 9
        // = 5081720, register 7 = 2, register 10 = 1.
        ctx->SetU64(31, 3225576);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5111808);
        ctx->SetS32(9, 5111808);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + -30120);
        ctx->SetS32(9, ctx->GetS32(9) + -30088);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 880);
        ctx->SetS32(10, 1);
        ctx->SetU64(31, 3225620);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp73 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp73)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3225648);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 75: register 6 = 5111808 − 30048 = 5081760, register 9 = 5081784, register 8 =
        // second argument + 1040.
        ctx->SetU64(31, 3225680);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5111808);
        ctx->SetS32(9, 5111808);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + -30048);
        ctx->SetS32(9, ctx->GetS32(9) + -30024);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 1040);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3225724);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp74 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp74)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3225752);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 76: register 6 = 5081848, register 9 = 5081880, register 8 = second argument +
        // 1076, register 7 = 2.
        ctx->SetU64(31, 3225784);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5111808);
        ctx->SetS32(9, 5111808);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + -29960);
        ctx->SetS32(9, ctx->GetS32(9) + -29928);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 1076);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3225828);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp75 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp75)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3225856);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 77: register 6 = 5111808 − 29840 = 5081968, register 9 = 5082000, register 8 =
        // second argument + 1096.
        ctx->SetU64(31, 3225888);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5111808);
        ctx->SetS32(9, 5111808);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + -29840);
        ctx->SetS32(9, ctx->GetS32(9) + -29808);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 1096);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3225932);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp76 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp76)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3225960);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 78: register 6 = 5082040, register 9 = 5082064, register 8 = second argument +
        // 1080, register 10 = 0.
        ctx->SetU64(31, 3225992);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5111808);
        ctx->SetS32(9, 5111808);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + -29768);
        ctx->SetS32(9, ctx->GetS32(9) + -29744);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 1080);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3226036);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp77 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp77)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3226064);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 79: register 6 = 5111808 − 29648 = 5082160, register 9 = 5082184, register 8 =
        // second argument + 1068.
        ctx->SetU64(31, 3226096);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5111808);
        ctx->SetS32(9, 5111808);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + -29648);
        ctx->SetS32(9, ctx->GetS32(9) + -29624);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 1068);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3226140);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp78 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp78)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3226168);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 80: register 6 = 5082248, register 9 = 5082272, register 8 = second argument +
        // 1072, register 7 = 2.
        ctx->SetU64(31, 3226200);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5111808);
        ctx->SetS32(9, 5111808);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + -29560);
        ctx->SetS32(9, ctx->GetS32(9) + -29536);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 1072);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3226244);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp79 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp79)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3226272);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 81: register 6 = 5111808 − 29472 = 5082336, register 9 = 5082360, register 8 =
        // second argument + 1084.
        ctx->SetU64(31, 3226304);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5111808);
        ctx->SetS32(9, 5111808);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + -29472);
        ctx->SetS32(9, ctx->GetS32(9) + -29448);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 1084);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3226348);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp80 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp80)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3226376);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 82: register 6 = 5082392, register 9 = 5082416, register 8 = second argument +
        // 976, register 7 = 2.
        ctx->SetU64(31, 3226408);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5111808);
        ctx->SetS32(9, 5111808);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + -29416);
        ctx->SetS32(9, ctx->GetS32(9) + -29392);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 976);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3226452);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp81 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp81)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3226480);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 83: register 6 = 5111808 − 29328 = 5082480, register 9 = 5082496, register 8 =
        // second argument + 1088.
        ctx->SetU64(31, 3226512);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5111808);
        ctx->SetS32(9, 5111808);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + -29328);
        ctx->SetS32(9, ctx->GetS32(9) + -29312);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 1088);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3226556);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp82 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp82)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3226584);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 84: register 6 = 5082544, register 9 = 5082568, register 8 = second argument +
        // 1092, register 10 = 0.
        ctx->SetU64(31, 3226616);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5111808);
        ctx->SetS32(9, 5111808);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + -29264);
        ctx->SetS32(9, ctx->GetS32(9) + -29240);
        ctx->SetS32(7, 2);
        ctx->SetS32(8, ctx->GetS32(18) + 1092);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3226660);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp83 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        if (!_branchTmp83)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3226688);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        }
        // Entry 85, the last: register 6 = 5111808 − 29208 = 5082600, register 9 = 5082624,
        // register 8 = second argument + 1064, register 7 = 2, register 10 = 1. Its node handling
        // differs slightly from the earlier entries, as noted below.
        ctx->SetU64(31, 3226720);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 5111808);
        ctx->SetS32(9, 5111808);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + -29208);
        ctx->SetS32(8, ctx->GetS32(18) + 1064);
        ctx->SetS32(9, ctx->GetS32(9) + -29184);
        ctx->SetS32(7, 2);
        ctx->SetS32(10, 1);
        ctx->SetU64(31, 3226764);
        ctx->SetS32(11, 1);
        sub_00346800(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _branchTmp84 = ctx->GetU64(16) == ctx->GetU64(0);
        // Register 2 is loaded with the base 5308416 before the branch. The branch body overwrites
        // register 2 with the counter and the list index, so it reloads the same base at its end.
        // Either way, register 2 holds 5308416 after the branch, and the next lines depend on
        // that.
        ctx->SetS32(2, 5308416);
        if (!_branchTmp84)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            // In this entry only, node + 8 is computed inside the nonzero path, because the step
            // before the branch was used to load register 2.
            ctx->SetS32(4, ctx->GetS32(16) + 8);
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 3226796);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            sub_003D98D0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 63);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
            // Puts the base back into register 2 after the list update has used register 2 as
            // scratch.
            ctx->SetS32(2, 5308416);
        }
        // Register 4 again takes the first argument, for sub_00313DB8.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // From here on, register 18 no longer holds the second argument. It becomes 5308416 +
        // 19760 = 5328176, and every offset below relative to register 18 (1100, 956, 504, 1108 to
        // 1120) refers to that fixed address. The second argument is not read again.
        ctx->SetS32(18, ctx->GetS32(2) + 19760);
        // Register 21 keeps 5308416 so that 5328176 can be rebuilt later in registers 3 and 2
        // after calls.
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        // The word at 5328176 + 1100 = 5329276 is read now, before the calls below, and kept in
        // register 20. The clearing choice at the end uses this early value, not whatever the word
        // holds after those calls.
        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1100u));
        ctx->SetU64(31, 3226848);
        // 4849664 goes into register 16 as the call is made. The next line copies register 16 into
        // register 19 after the call, relying on register 16 being a saved register under the MIPS
        // calling convention.
        ctx->SetS32(16, 4849664);
        sub_00313DB8(ctx, ram);
        ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3226860);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // sub_003467F0 also receives the first argument, after sub_00313DB8 has run.
        sub_003467F0(ctx, ram);
        // Register 2 reads the word at 5328176 + 956; its lowest bit is flipped a few lines down.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 956u));
        ctx->SetS32(5, 5111808);
        // The word at 5328176 + 504 is used as an address. The flipped value is stored at that
        // address + 8.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 504u));
        // 5111808 − 29120 = 5082688 is the second argument of the sub_003E40F8 call.
        ctx->SetS32(5, ctx->GetS32(5) + -29120);
        // XOR with 1 changes bit 0 only: 0 becomes 1, 1 becomes 0, and 2 becomes 3.
        ctx->SetU64(2, ctx->GetU64(2) ^ 1);
        // 4294966704 is 2^32 − 592, so the unsigned 32-bit sum wraps to a subtraction. With
        // register 16 = 4849664, the word is read from 4849072 and becomes the first argument of
        // sub_003E40F8.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294966704u));
        ctx->SetU64(31, 3226892);
        // The flipped value is written before sub_003E40F8 runs, so the call sees the updated
        // word.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(2));
        sub_003E40F8(ctx, ram);
        // A nonzero result from the first test skips the second test and goes straight to setting
        // the four flag words.
        bool _branchTmp85 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 2 = 1 is the value the flag writes store. It is set on both paths because the
        // call result is not needed once the test has been taken.
        ctx->SetS32(2, 1);
        bool _skipFlags0 = false;
        if (!_branchTmp85)
        {
            ctx->SetS32(5, 5111808);
            // The same word at 4849072 is reloaded, this time through register 19, which equals
            // register 16.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294966704u));
            ctx->SetU64(31, 3226916);
            // The second test uses 5111808 − 29104 = 5082704. The later second test uses this same
            // address as its fallback.
            ctx->SetS32(5, ctx->GetS32(5) + -29104);
            sub_003E40F8(ctx, ram);
            // If this second call also returns 0, the flag words are left holding whatever they
            // had.
            bool _branchTmp86 = ctx->GetU64(2) == ctx->GetU64(0);
            // 1 is reloaded because the second call overwrote register 2.
            ctx->SetS32(2, 1);
            _skipFlags0 = _branchTmp86;
        }
        if (!_skipFlags0)
        {
            // These stores write 1 to four separate words at 5328176 + 1120, 1108, 1112 and 1116
            // (5329296, 5329284, 5329288, 5329292). The words do not overlap, so their order has
            // no effect.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1120u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1108u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1112u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1116u, ctx->GetU32(2));
        }
        // The next check uses the same first argument, the word at 4849072, but a different second
        // argument: 5111808 − 29088 = 5082720.
        ctx->SetS32(5, 5111808);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294966704u));
        ctx->SetU64(31, 3226956);
        ctx->SetS32(5, ctx->GetS32(5) + -29088);
        sub_003E40F8(ctx, ram);
        bool _branchTmp87 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 3 is rebuilt as 5328176 from register 21 on both paths, because the call may
        // have changed register 3. It is the base for the flag at + 896.
        ctx->SetS32(3, ctx->GetS32(21) + 19760);
        bool _skipFlags1 = false;
        if (!_branchTmp87)
        {
            ctx->SetS32(5, 5111808);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294966704u));
            ctx->SetU64(31, 3226980);
            ctx->SetS32(5, ctx->GetS32(5) + -29104);
            sub_003E40F8(ctx, ram);
            bool _branchTmp88 = ctx->GetU64(2) == ctx->GetU64(0);
            // Rebuilt again after the fallback call, for the same reason.
            ctx->SetS32(3, ctx->GetS32(21) + 19760);
            _skipFlags1 = _branchTmp88;
        }
        if (!_skipFlags1)
        {
            // The single flag at 5328176 + 896 = 5329072 is set to 1 when either test returns
            // nonzero. When both return 0, it is left as it was.
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 896u, ctx->GetU32(2));
        }
        // Register 20 still holds the value read from 5329276 before sub_00313DB8 ran.
        if (!(ctx->GetU64(20) == ctx->GetU64(0)))
        {
            // Nonzero case: only the word at first argument + 264 is cleared, using register 0 as
            // the zero value. The word at 5329276 is left untouched.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 264u, ctx->GetU32(0));
        }
        else
        {
            // Zero case: 5328176 is rebuilt from register 21, then the word at 5329276 is cleared,
            // followed by the same first argument + 264 word.
            ctx->SetS32(2, ctx->GetS32(21) + 19760);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 1100u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 264u, ctx->GetU32(0));
        }
        ctx->SetU64(31, 3227024);
        // sub_00314348 receives the first argument after all flag and clear writes, so it sees the
        // updated words.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00314348(ctx, ram);
        // The saved registers are reloaded from the offsets used at entry: 96 to 16, 80 to 17, 64
        // to 18, 48 to 19, 32 to 20, 16 to 21. The caller therefore gets back its own values,
        // including registers 18 and 19, which were reassigned to fixed addresses above.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // The return address is read back from offset 0 while the frame is still open.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Releasing the 112 bytes returns the stack pointer to its value at entry.
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // Control leaves through RuntimeDispatcher.OnReturn with the restored register 31; the C#
        // method itself returns nothing.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
