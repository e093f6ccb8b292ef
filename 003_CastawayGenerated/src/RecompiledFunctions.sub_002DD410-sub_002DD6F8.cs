/*
 * These three routines act on a CPU state held in ctx. Registers are read and written through
 * typed accessors, and memory is reached only through Ps2Memory over ram. Register 29 is moved
 * like a stack pointer, register 31 carries the return address, and register 0 is added or stored
 * wherever a zero is needed. sub_002DD410 bounds-checks an index read from a fixed memory word and
 * uses it to pick a jump-table target; 13 of the targets check the object passed in register 4 and
 * call sub_0027A1D0 with their own constant. sub_002DD6F0 raises register 29 and runs
 * sub_002DD6F8, which passes the object's nonzero fields to helper routines, calls sub_00279E18 on
 * the block at offset 144, rewrites offsets 140 and 132, and calls sub_003C0480 when flag bit 0 is
 * set. Both sub_002DD410 and sub_002DD6F8 read the words at offsets 0, 28 and 124 of the object
 * they receive, and their normal exits hand the saved return address to
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // sub_002DD410 @ 0x002DD410..0x002DD6EC
    public static void sub_002DD410(CpuContext* ctx, byte* ram)
    {
        // CheckEntry receives this routine's own address in decimal (3003408 is 0x002DD410); when
        // it returns true the method returns at once without touching registers or memory.
        if (RuntimeDispatcher.CheckEntry(3003408, ctx, ram)) return;
        label_002dd410:
        ctx->SetS32(3, 5832704);
        // Lowering register 29 by 16 opens a frame whose first doubleword keeps the return address
        // for the whole routine.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Adding 4294960880u to a 32-bit address wraps, so the read is at 5832704 - 6416 =
        // 5826288; the word found there becomes the table index in register 3.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294960880u));
        // Register 6 becomes a copy of the object pointer in register 4, and every handler below
        // reads the object's fields through register 6.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        // The compare is unsigned, so only indices 0 to 20 reach the table; an index of 21, or a
        // negative word seen as a huge value, sets register 2 to 0.
        ctx->SetU64(2, (ctx->GetU64(3) < 21ul) ? 1ul : 0ul);
        bool bc = (ctx->GetU64(2) == ctx->GetU64(0));
        // The return address is stored before the branch so that both exit labels can reload it
        // from the frame.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // An out-of-range index goes straight to the epilogue, which reloads register 31 and pops
        // the frame.
        if (bc) goto label_002dd6e4;
        ctx->SetS32(2, 5046272);
        // The index is scaled by 4 because each entry is a 32-bit word; the table starts at
        // 5046272 + 12048 = 5058320, so index 3 reads the word at 5058332.
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + 12048);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        // The loaded word is a code address, not a small index, and is matched against the labels
        // below.
        uint target = ctx->GetU32(4);
        switch (target)
        {
            // Each case value is its label's address in decimal, e.g. 3003464 is 0x002DD448;
            // 3004132 (0x002DD6E4) lands directly on the epilogue, so table slots holding it do
            // nothing.
            case 3003464u: goto label_002dd448;
            case 3003516u: goto label_002dd47c;
            case 3003568u: goto label_002dd4b0;
            case 3003620u: goto label_002dd4e4;
            case 3003672u: goto label_002dd518;
            case 3003724u: goto label_002dd54c;
            case 3003776u: goto label_002dd580;
            case 3003828u: goto label_002dd5b4;
            case 3003880u: goto label_002dd5e8;
            case 3003932u: goto label_002dd61c;
            case 3003984u: goto label_002dd650;
            case 3004036u: goto label_002dd684;
            case 3004088u: goto label_002dd6b8;
            case 3004132u: goto label_002dd6e4;
        }
        // Any other address is handed to the dispatcher, and this method then returns without
        // running its own epilogue.
        RuntimeDispatcher.JumpIndirect(target, ctx, ram);
        return;

        // The 13 handlers share one shape and differ only in the constant built in register 6 and
        // the return address placed in register 31.
        label_002dd448:
        ctx->SetS32(2, 5046272);
        // A zero word at offset 0 of the object ends the handler without calling anything.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        bool bd = (ctx->GetU64(3) == ctx->GetU64(0));
        // Register 5 gets 5046272 + 12024 = 5058296 whether or not the branch is taken; on the
        // calling path it is the second argument to sub_0027A1D0.
        ctx->SetS32(5, ctx->GetS32(2) + 12024);
        if (bd) goto label_002dd6e4;
        // A zero word at offset 28 also ends the handler; when it is nonzero it stays in register
        // 4 as the first argument.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 28u));
        bool be = (ctx->GetU64(4) == ctx->GetU64(0));
        // Register 8 is cleared to zero before the call.
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        if (be) goto label_002dd6e4;
        // Register 7 must take the word at offset 124 now, because the next line overwrites
        // register 6, which still holds the object pointer.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 124u));
        // This high constant and the low 16 bits ORed in two lines later together form one 32-bit
        // value passed in register 6.
        ctx->SetS32(6, 1171128320);
        // 3003508 is 0x002DD474, the address just past this call; because register 31 is
        // overwritten here, the copy saved on entry is reloaded after the call.
        ctx->SetU64(31, 3003508ul);
        ctx->SetU64(6, ctx->GetU64(6) | 5260ul);
        sub_0027A1D0(ctx, ram);
        // The flag is the constant 1, so control always jumps to the frame pop and never falls
        // into the next handler.
        int bf = 1;
        // Reloading register 31 from the frame puts back the value saved on entry, so OnReturn
        // receives that value rather than 3003508.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        if (bf != 0) goto label_002dd6e8;

        // Same checks and call as the handler above, with its own constant pair for register 6 and
        // return address 3003560.
        label_002dd47c:
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        bool bg = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(2) + 12024);
        if (bg) goto label_002dd6e4;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 28u));
        bool bh = (ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        if (bh) goto label_002dd6e4;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 124u));
        ctx->SetS32(6, 2061631488);
        ctx->SetU64(31, 3003560ul);
        ctx->SetU64(6, ctx->GetU64(6) | 6912ul);
        sub_0027A1D0(ctx, ram);
        int bi = 1;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        if (bi != 0) goto label_002dd6e8;

        // Same steps again; the high half here is negative as a signed value, and ORing in the low
        // 16 bits still only fills the low half.
        label_002dd4b0:
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        bool bj = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(2) + 12024);
        if (bj) goto label_002dd6e4;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 28u));
        bool bk = (ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        if (bk) goto label_002dd6e4;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 124u));
        ctx->SetS32(6, -888733696);
        ctx->SetU64(31, 3003612ul);
        ctx->SetU64(6, ctx->GetU64(6) | 64581ul);
        sub_0027A1D0(ctx, ram);
        int bl = 1;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        if (bl != 0) goto label_002dd6e8;

        label_002dd4e4:
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        bool bm = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(2) + 12024);
        if (bm) goto label_002dd6e4;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 28u));
        bool bn = (ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        if (bn) goto label_002dd6e4;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 124u));
        ctx->SetS32(6, 337182720);
        ctx->SetU64(31, 3003664ul);
        ctx->SetU64(6, ctx->GetU64(6) | 41722ul);
        sub_0027A1D0(ctx, ram);
        int bo = 1;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        if (bo != 0) goto label_002dd6e8;

        label_002dd518:
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        bool bp = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(2) + 12024);
        if (bp) goto label_002dd6e4;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 28u));
        bool bq = (ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        if (bq) goto label_002dd6e4;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 124u));
        ctx->SetS32(6, 650641408);
        ctx->SetU64(31, 3003716ul);
        ctx->SetU64(6, ctx->GetU64(6) | 30805ul);
        sub_0027A1D0(ctx, ram);
        int br = 1;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        if (br != 0) goto label_002dd6e8;

        label_002dd54c:
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        bool bs = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(2) + 12024);
        if (bs) goto label_002dd6e4;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 28u));
        bool bt = (ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        if (bt) goto label_002dd6e4;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 124u));
        ctx->SetS32(6, 1211367424);
        ctx->SetU64(31, 3003768ul);
        ctx->SetU64(6, ctx->GetU64(6) | 44139ul);
        sub_0027A1D0(ctx, ram);
        int bu = 1;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        if (bu != 0) goto label_002dd6e8;

        // Same steps, with return address 3003820 placed in register 31 before the call.
        label_002dd580:
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        bool bv = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(2) + 12024);
        if (bv) goto label_002dd6e4;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 28u));
        bool bw = (ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        if (bw) goto label_002dd6e4;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 124u));
        ctx->SetS32(6, -865468416);
        ctx->SetU64(31, 3003820ul);
        ctx->SetU64(6, ctx->GetU64(6) | 14428ul);
        sub_0027A1D0(ctx, ram);
        int bx = 1;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        if (bx != 0) goto label_002dd6e8;

        label_002dd5b4:
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        bool by = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(2) + 12024);
        if (by) goto label_002dd6e4;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 28u));
        bool bz = (ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        if (bz) goto label_002dd6e4;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 124u));
        ctx->SetS32(6, 1245315072);
        ctx->SetU64(31, 3003872ul);
        ctx->SetU64(6, ctx->GetU64(6) | 14605ul);
        sub_0027A1D0(ctx, ram);
        int ca = 1;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        if (ca != 0) goto label_002dd6e8;

        label_002dd5e8:
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        bool cb = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(2) + 12024);
        if (cb) goto label_002dd6e4;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 28u));
        bool cc = (ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        if (cc) goto label_002dd6e4;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 124u));
        ctx->SetS32(6, -784531456);
        ctx->SetU64(31, 3003924ul);
        ctx->SetU64(6, ctx->GetU64(6) | 64977ul);
        sub_0027A1D0(ctx, ram);
        int cd = 1;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        if (cd != 0) goto label_002dd6e8;

        label_002dd61c:
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        bool ce = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(2) + 12024);
        if (ce) goto label_002dd6e4;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 28u));
        bool cf = (ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        if (cf) goto label_002dd6e4;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 124u));
        ctx->SetS32(6, -1670053888);
        ctx->SetU64(31, 3003976ul);
        ctx->SetU64(6, ctx->GetU64(6) | 37812ul);
        sub_0027A1D0(ctx, ram);
        int cg = 1;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        if (cg != 0) goto label_002dd6e8;

        // Same steps, with return address 3004028 placed in register 31 before the call.
        label_002dd650:
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        bool ch = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(2) + 12024);
        if (ch) goto label_002dd6e4;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 28u));
        bool ci = (ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        if (ci) goto label_002dd6e4;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 124u));
        ctx->SetS32(6, -259588096);
        ctx->SetU64(31, 3004028ul);
        ctx->SetU64(6, ctx->GetU64(6) | 53996ul);
        sub_0027A1D0(ctx, ram);
        int cj = 1;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        if (cj != 0) goto label_002dd6e8;

        label_002dd684:
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        bool ck = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(2) + 12024);
        if (ck) goto label_002dd6e4;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 28u));
        bool cl = (ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        if (cl) goto label_002dd6e4;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 124u));
        ctx->SetS32(6, 1719271424);
        ctx->SetU64(31, 3004080ul);
        ctx->SetU64(6, ctx->GetU64(6) | 44759ul);
        sub_0027A1D0(ctx, ram);
        int cm = 1;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        if (cm != 0) goto label_002dd6e8;

        // The last handler has no jump after its call.
        label_002dd6b8:
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        bool cn = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(2) + 12024);
        if (cn) goto label_002dd6e4;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 28u));
        bool co = (ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        if (co) goto label_002dd6e4;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 124u));
        ctx->SetS32(6, 1677262848);
        ctx->SetU64(31, 3004132ul);
        ctx->SetU64(6, ctx->GetU64(6) | 10817ul);
        // Control falls through into the epilogue label, which reloads register 31 in place of the
        // jump used by the other handlers.
        sub_0027A1D0(ctx, ram);

        // Shared exit for failed checks, the do-nothing table slot and the last handler: restores
        // the return address saved on entry.
        label_002dd6e4:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Handlers that already reloaded register 31 jump here; the 16-byte frame is released and
        // control returns through the dispatcher.
        label_002dd6e8:
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_002DD6F0 @ 0x002DD6F0
    public static void sub_002DD6F0(CpuContext* ctx, byte* ram)
    {
        // As in the other entries, a true result from CheckEntry (here for 0x002DD6F0) skips the
        // body.
        if (RuntimeDispatcher.CheckEntry(3004144, ctx, ram)) return;
        label_002dd6f0:
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        sub_002DD6F8(ctx, ram);
    }

    // sub_002DD6F8 @ 0x002DD6F8
    public static void sub_002DD6F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3004152, ctx, ram)) return;
        label_002dd6f8:
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(3, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // Register 16 keeps the object pointer from register 4 for the whole routine, leaving
        // register 4 free for each helper's first argument.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Offsets 140 and 132 of the object get 5046272 + 12960 = 5059232 and 5046272 + 13064 =
        // 5059336 here, and both are overwritten near the end.
        ctx->SetS32(2, ctx->GetS32(2) + 12960);
        ctx->SetS32(3, ctx->GetS32(3) + 13064);
        // Register 17 keeps the flags from register 5; only bit 0 is tested, after sub_00279E18.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // The word at offset 1352 is only tested here; register 4 is reloaded before the call.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1352u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140u, ctx->GetU32(2));
        bool bf = (ctx->GetU64(4) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(3));
        // When offset 1352 is nonzero, sub_00277398 gets the word at 5308416 + 20256 = 5328672 and
        // the value 23, and offset 1352 is then set to zero from register 0.
        if (!bf) {
            ctx->SetS32(2, 5308416);
            ctx->SetS32(5, 23);
            ctx->SetU64(31, 3004224ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20256u));
            sub_00277398(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1352u, ctx->GetU32(0));
        }
        // A zero word at offset 0 skips all the per-field calls and goes straight to sub_00279E18.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool bg = (ctx->GetU64(2) == ctx->GetU64(0));
        // Register 4 is set to the object plus 144 before the test, so the skip path already has
        // the argument sub_00279E18 needs.
        ctx->SetS32(4, ctx->GetS32(16) + 144);
        if (!bg) {
            // Once offset 0 is nonzero, the first three helpers always run, taking the words at
            // offsets 4, 8 and 12 and pointers to the blocks at 40, 56 and 72.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 3004252ul);
            ctx->SetS32(5, ctx->GetS32(16) + 40);
            sub_0027B450(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 3004264ul);
            ctx->SetS32(5, ctx->GetS32(16) + 56);
            sub_0027B820(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 3004276ul);
            ctx->SetS32(5, ctx->GetS32(16) + 72);
            sub_0027BB08(ctx, ram);
            // Register 4 becomes 1 when either the word at offset 96 (8 into the block at 88) or
            // the one at 88 is nonzero; 0 at 96 and 5 at 88 still sets it, while both zero skips
            // the call.
            ctx->SetS32(3, ctx->GetS32(16) + 88);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            bool bh = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 5 holds the block address, object plus 88, as the second argument to
            // sub_002807D8.
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!bh) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u));
            }
            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                ctx->SetS32(4, 1);
            }
            ctx->SetS32(3, ctx->GetS32(16) + 104);
            bool bj = (ctx->GetU64(4) == ctx->GetU64(0));
            if (!bj) {
                ctx->SetU64(31, 3004328ul);
                // sub_002807D8 gets the word at offset 16; register 3 is recomputed after the call
                // instead of being reused from before it.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                sub_002807D8(ctx, ram);
                ctx->SetS32(3, ctx->GetS32(16) + 104);
            }
            // The same test runs for the block at 104, using offsets 112 and 104; a result of 1
            // calls sub_0027C518 with the word at offset 20 and the block address.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            bool bk = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!bk) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104u));
            }
            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                ctx->SetS32(4, 1);
            }
            // From here each step tests the value just loaded into register 4: nonzero words at
            // offsets 24, 28, 32 and 36 go to sub_00280B68, sub_0027A488, sub_0027A7C8 and
            // sub_0027B058 in turn, each with the word at offset 124 in register 5.
            if (ctx->GetU64(4) == ctx->GetU64(0)) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
            } else {
                ctx->SetU64(31, 3004380ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                sub_0027C518(ctx, ram);
                // The next field is read only after the call returns, because the call can leave
                // any value in register 4.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0)) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            } else {
                ctx->SetU64(31, 3004400ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                sub_00280B68(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0)) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            } else {
                ctx->SetU64(31, 3004420ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                sub_0027A488(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0)) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
            } else {
                ctx->SetU64(31, 3004440ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                sub_0027A7C8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
            }
            // Both arms end with register 4 at the object plus 144, matching the value set for the
            // skip path.
            if (ctx->GetU64(4) == ctx->GetU64(0)) {
                ctx->SetS32(4, ctx->GetS32(16) + 144);
            } else {
                ctx->SetU64(31, 3004460ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                sub_0027B058(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(16) + 144);
            }
        }
        // Every path reaches this call with register 4 at the object plus 144 and register 5 set
        // to 2.
        ctx->SetU64(31, 3004472ul);
        ctx->SetS32(5, 2);
        sub_00279E18(ctx, ram);
        // Offsets 140 and 132 now get 4915200 - 3272 = 4911928 and 4980736 - 2192 = 4978544,
        // replacing the values stored on entry.
        ctx->SetS32(2, 4915200);
        ctx->SetS32(3, 4980736);
        ctx->SetS32(2, ctx->GetS32(2) + -3272);
        ctx->SetS32(3, ctx->GetS32(3) + -2192);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140u, ctx->GetU32(2));
        // Bit 0 of the saved flags decides the last call: flags 3 call sub_003C0480 with the
        // object in register 4, flags 2 do not.
        ctx->SetU64(4, ctx->GetU64(17) & 1ul);
        bool bl = (ctx->GetU64(4) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(3));
        if (!bl) {
            ctx->SetU64(31, 3004512ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        // Registers 16, 17 and 31 are restored from the frame slots written on entry, then the 48
        // bytes are released before returning through the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
