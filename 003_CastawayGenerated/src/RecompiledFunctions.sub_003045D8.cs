/*
 * Lays out a run of 16-bit characters for the object passed in r4, building linked line nodes and
 * pieces in guest memory. It first hands every node already on the object's list to that node's
 * virtual routine. It then stores two x,y pairs, a four-word block, an alignment selector and the
 * F12 float into the object, and measures the whole run with sub_00453510. If no marker check
 * fires and the run fits the x span, one line holding one piece is built; otherwise the run is
 * split into pieces, pieces matching a fixed table are folded into their successors or replaced,
 * and the rest are packed greedily into lines. Each line is placed by the alignment selector and
 * centred on its tallest piece, while the object's width, height and line count fields are
 * updated.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{

    /// <summary>
    /// Inputs arrive in the guest context, not as C# parameters. r4 is the object, r5 and r6 point
    /// at two x,y float pairs, r7 points at four words, r8 is an x alignment selector and r9 is the
    /// start of a 16-bit character run. F12 carries a float. Results are left in guest memory:
    /// mainly the object's node list and its fields from +36 to +52. Nothing is returned in r2 by
    /// the normal paths.
    /// </summary>
    public static unsafe void sub_003045D8(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true for this entry address, the body is not
        // run. The frame has not been reserved yet, so this early return needs no register restore
        // and leaves r29 exactly as the caller set it.
        if (RuntimeDispatcher.CheckEntry(0x3045D8, ctx, ram)) return;
        // Reserves 320 bytes of guest stack. Offsets 0..7 hold the midpoint pair, and 16 and 20
        // hold the x span and the first y. Offsets 32 and 36 hold the pair measured for the whole
        // run, and 48..71 are scratch pairs and quadruples. Offsets 80..104 hold the spilled
        // arguments and loop flags, and 112..304 the callee-saved registers reloaded at L43.
        ctx->SetS32(29, ctx->GetS32(29) + -320);
        // Registers 16 to 23 and 30 are saved as full 128-bit values, and F20 to F24 as single
        // words. The body keeps long-lived values in all of them across its many calls, so every
        // offset used here must match the reload at L43, or the caller sees corrupted state.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(18));
        // r17 takes the r7 pointer. Its four words are copied once into the block at self+12,
        // after which r17 is reused for buffers, flags and nodes.
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(22));
        // r18 takes the r8 argument, later written to self+40. The placement code treats it as a
        // selector: 0 starts content at the first x, 1 ends it at the second x, and any other
        // value centres it between the two.
        ctx->SetU64(18, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 272, ctx->GetFpuBits(20));
        // r22 takes r9, the start of the 16-bit run, and r21 copies it further down. In the
        // splitter r21 becomes the moving piece start while r22 is reused for the newest piece, so
        // the original start survives only in r21 and in sp-relative copies.
        ctx->SetU64(22, ctx->GetU64(9) + ctx->GetU64(0));
        // The object pointer from r4 is spilled to sp+80 and reloaded after almost every call. r4
        // is the first argument register and is rewritten before each call, so no later step can
        // assume r4 still holds the object.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU32(4));
        // F20 takes the F12 float before F12 is reused. It is stored at self+32 below, and that
        // stored copy is what sub_00440560 and each piece's virtual slot receive in F12. F20
        // itself is reused as the current line top once packing starts.
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(30));
        // The return address in r31 is saved as a 64-bit value, because every call below
        // overwrites r31 with its own resume point. L43 reloads it from this slot before handing
        // control back through OnReturn.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 304, ctx->GetFpuBits(24));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 296, ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 288, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 280, ctx->GetFpuBits(21));
        // The r5 and r6 pointers go to sp+84 and sp+88. Each names an x word followed by a y word.
        // They are reloaded many times for span, alignment and line-top calculations, because r5
        // and r6 are argument registers too.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84, ctx->GetU32(5));
        // r2 holds the object pointer so that +52 can be cleared after r4 is replaced by the list
        // head.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
        // r4 now holds the object's first word. This is the head of a singly linked list whose
        // nodes keep their next pointer at offset 0. The loop below empties that list before
        // anything new is added, so old nodes never mix with the ones built in this call.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88, ctx->GetU32(6));
        bool bcond1 = ctx->GetU64(4) == ctx->GetU64(0);
        // self+52 is zeroed. The packing loop adds one for each line node it appends, so it ends
        // as the number of lines. The single-piece path never touches it, so it stays zero there
        // even though one line node is built.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 52, ctx->GetU32(0));
        if (!bcond1)
        {
            // Teardown walk: r6 is the current node and r16 its next pointer. r16 is read before
            // the node's virtual routine runs, so the walk never reads a node after handing it to
            // that routine.
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            bool bcond3;
            do
            {
                bool bcond2 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                if (!bcond2)
                {
                    // Virtual call pattern used throughout: the node's table pointer sits at +12.
                    // Table+8 holds a signed 16-bit offset that is added to the node address to
                    // form r4, and table+12 holds the routine address. r5 is set to 3 for every
                    // call of this slot in this body.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12));
                    ctx->SetS32(5, 3);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                    uint uVar1 = ctx->GetU32(3);
                    // Each call site stores the address of the guest instruction after the call in
                    // r31, so the callee's return lands back in this body at the matching point.
                    // CallIndirect reaches the routine from its guest address.
                    ctx->SetU64(31, 0x304668);  // set return address
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(uVar1, ctx, ram);
                }
                // Advance using the saved next pointer. r3 reloads the object pointer on every
                // pass so that the store after the loop can reach the head word.
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                bcond3 = !(ctx->GetU64(6) == ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
            } while (bcond3);
            // With every node handed to its routine, the head word is cleared so the object's list
            // restarts empty. A later append then finds a zero head and stores the first new node
            // there.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
        }
        // F4 receives the single-precision bit pattern of 0.5, and F13 further down that of 1.0.
        // r21 copies the character pointer and becomes the piece start cursor in the splitter. r5
        // = 1 is only an early argument setup and is replaced before any call.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetS32(5, 1);
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(4, ctx->GetU32(1));
        ctx->SetU64(21, ctx->GetU64(22) + ctx->GetU64(0));
        // self+36 is zeroed. It ends as the widest running line width in the packer, or as the
        // whole-run width in the single-piece path.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36, ctx->GetU32(0));
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(13, ctx->GetU32(1));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88));
        // F2 and F0 get the first pair's x and y, and F3 and F1 the second pair's x and y. All
        // four are read before any store, so the later overwrite of the second pair's y does not
        // affect these sums.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        // LoadDoubleLeft/Right at +7 and +0, followed by StoreDoubleLeft/Right at +7 and +0, move
        // eight bytes with no alignment demand. Here the first pair lands in self+16..23. Every
        // pair copy in this body uses this idiom.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(6));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(4) + 16);
        // F2 = x1 + x2 and F0 = y1 + y2. Halving both with the 0.5 in F4 gives the midpoint. For
        // example, corners (10, 20) and (110, 60) give sums (120, 80) and midpoint (60, 40).
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88));
        ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
        // The second pair is copied unchanged into self+24..31 with the same eight-byte idiom.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(8) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 31);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 24);
        ctx->F[4] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
        // The sums briefly sit at sp+16 and sp+20, and the midpoint at sp+0 and sp+4. The midpoint
        // eight bytes are copied into self+4..11. sp+0..7 is never written again, and the splitter
        // reuses it as the initial position of every piece it builds.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(4));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 11);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(4) + 4);
        // self+40 keeps the alignment selector. The placement code reads it for the single piece
        // and again for every packed line.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40, ctx->GetU32(18));
        // Four words from the r7 pointer are copied, one at a time, into the block whose address
        // sits at self+12. That block later supplies the default quadruple written into a
        // following piece's second helper by two of the table entries.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetFpuBits(1));
        // self+32 gets the F12 float and F12 is reloaded from it. sub_00440560 therefore receives
        // it as its float argument, with the global word in r4.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32, ctx->GetFpuBits(20));
        // r2 = 4849664 is the upper half of the fixed global word read just before the call; r7
        // and r8 reload the pair pointers.
        ctx->SetS32(2, 4849664);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88));
        // sp+16 is overwritten with x2 − x1, the span every fit test compares against. For
        // example, x1 = 10 and x2 = 110 give 100. sp+20 gets y1.
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(1));
        // y1 is written over the second pair's y word. After this point both caller-supplied pairs
        // carry y1, and the caller sees that change.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(0));
        // F12 is reloaded from self+32 for sub_00440560.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32));
        ctx->SetU64(31, 0x304764);  // set return address
        // r4 is loaded from a fixed global word formed from 4849664 plus −22744. The same word is
        // the second argument of every sub_00453510 call in this body, so all measurements use one
        // source.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-22744)));
        sub_00440560(ctx, ram);
        ctx->SetS32(3, 4849664);
        // sub_00453510 gets sp+32 as its output pair, the global word, the whole run, 1 and two
        // zeros. The first float at sp+32 is compared with the span. The second, at sp+36, feeds
        // vertical centring, the first-line lift and the extra space for repeated newlines.
        ctx->SetS32(4, ctx->GetS32(29) + 32);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)-22744)));
        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetS32(7, 1);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x304784);  // set return address
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00453510(ctx, ram);
        // self+48 starts as y1. It may be lowered by the first-line lift, and after packing it is
        // replaced by the total height.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84));
        ctx->SetS32(6, 5046272);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
        // r5 = 5046272 + 28296 names fixed data. sub_003DFDB0 is called with the run and that
        // address, and later each split piece is tested with the same call before any table entry
        // is checked.
        ctx->SetS32(5, ctx->GetS32(6) + 28296);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(31, 0x3047A4);  // set return address
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 48, ctx->GetFpuBits(0));
        sub_003DFDB0(ctx, ram);
        // A nonzero result stores 1 in the marker flag at sp+92 and skips the other two checks,
        // jumping straight to L0.
        bool bcond4 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(8, 1);
        if (!bcond4)
        {
            int bcond5 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 92, ctx->GetU32(8));
            if (bcond5 != 0) goto L0;
        }
        // Otherwise sub_003DFD70 is tried with 10 and, if that returns zero, with 124. sp+92
        // receives 1 when either returns nonzero and 0 when both return zero. The splitter also
        // treats 10 and 124 specially.
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(31, 0x3047C0);  // set return address
        ctx->SetS32(5, 10);
        sub_003DFD70(ctx, ram);
        bool bcond6 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 1);
        if (!bcond6)
        {
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(31, 0x3047D4);  // set return address
            ctx->SetS32(5, 124);
            sub_003DFD70(ctx, ram);
            // sltu against zero turns any nonzero return into exactly 1, so the flag at sp+92 is
            // always 0 or 1.
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 92, ctx->GetU32(2));
    // L0: the single-piece path needs the flag at zero and the whole-run width at sp+32 no larger
    // than the span at sp+16. Every other case falls through to the splitter at the 16-byte
    // request after this block.
    L0:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 92));
        bool bcond7 = !(ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
        if (!bcond7)
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            // CompareLe(F1, F0) means whole-run width ≤ span. Equality still counts as fitting, so
            // a run exactly 100 wide in a span of 100 takes the single-piece path.
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
            if (ctx->Cop1Condition)
            {
                ctx->SetU64(31, 0x304804);  // set return address
                ctx->SetS32(4, 16);
                // A 16-byte line node is requested from sub_003C03B0. Its next word and child list
                // at +4 are zeroed, and +12 gets the table pointer built from 5111808 and −20272.
                sub_003C03B0(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, 5111808);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(2, ctx->GetS32(5) + -20272);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(2));
                // The line node is appended to the object's list. When the head is zero it becomes
                // the head; otherwise the walk follows next words until it reaches a node whose
                // next is zero and links after it.
                bool bcond8 = !(ctx->GetU64(3) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
                if (!bcond8)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(16));
                    ctx->SetS32(6, ctx->GetS32(29) + 48);
                    int bcond9 = 1;
                    // sp+104 keeps the address sp+48 so the piece setup at L1 can write a second
                    // 0.5 through it. The splitter relies on the same slot.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetU32(6));
                    if (bcond9 != 0) goto L1;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(7, ctx->GetS32(29) + 48);
                bool bcond10 = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetU32(7));
                if (!bcond10)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    while (true)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                            break;
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    }
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
            // L1: the line node's +8 points back at the object, and then a 48-byte piece is
            // requested from sub_003C03B0.
            L1:
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
                ctx->SetS32(4, 48);
                ctx->SetU64(31, 0x30487C);  // set return address
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(8));
                sub_003C03B0(ctx, ram);
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, 5111808);
                // Piece fields: +0 next, +4 owning node, +8 character buffer, +12 and +16 helper
                // objects, and +20 and +24 counters. +28/+32 hold the centre, +36/+40 the pair
                // from sub_00453510, and +44 the table pointer built from 5111808 and −20200.
                ctx->SetS32(2, ctx->GetS32(3) + -20200);
                ctx->SetS32(1, 1056964608);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 44, ctx->GetU32(2));
                // (0.5, 0.5) is built at sp+48 and copied into +28..35, then (0, 0) into +36..43.
                // A fresh piece keeps these values until a position or measurement is written.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 24, ctx->GetU32(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetFpuBits(0));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 55);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 48);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(18) + 35);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(18) + 28);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetU32(0));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 55);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 48);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(18) + 43);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(18) + 36);
                // The piece is appended to the line node's child list at +4: as the head when the
                // list is empty, otherwise after the last child found by following next words.
                bool bcond11 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(19, ctx->GetU64(18) + ctx->GetU64(0));
                if (!bcond11)
                {
                    int bcond12 = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(19));
                    if (bcond12 != 0) goto L2;
                }
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(18));
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    while (true)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                            break;
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(18));
                }
            // L2: the piece's back pointer at +4 is set to the line node, and self+40 then picks
            // the piece's left x.
            L2:
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 40));
                bool bcond13 = !(ctx->GetU64(3) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(16));
                if (!bcond13)
                {
                    // Selector 0: left x = x1, and F4 holds the whole-run width for the centre
                    // calculation at L3.
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84));
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                    int bcond14 = 1;
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                    if (bcond14 != 0) goto L3;
                }
                ctx->SetS32(2, 1);
                bool bcond15 = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                if (!bcond15)
                {
                    // Selector 1: left x = x2 − width, so the right edge meets x2. For example, x2
                    // = 110 and width 40 give 70.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetFpuBits(4, ctx->GetFpuBits(0));
                    int bcond16 = 1;
                    ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
                    if (bcond16 != 0) goto L3;
                }
                // Any other selector: left x = x1 + span/2 − width/2. For example, x1 = 10, span
                // 100 and width 40 give 10 + 50 − 20 = 40.
                ctx->SetS32(1, 1056964608);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
                ctx->SetFpuBits(4, ctx->GetFpuBits(2));
                ctx->F[3] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
            // L3: the centre is (left + width/2, y1 + height/2), using the height at sp+36, and is
            // written to sp+48/52. For example, left 40, width 40, y1 20 and height 16 give (60,
            // 28).
            L3:
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                ctx->SetS32(1, 1056964608);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84));
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
                ctx->F[0] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetFpuBits(1));
                ctx->SetU64(31, 0x3049C4);  // set return address
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(0));
                // sub_003DFC40 returns the run's length in halfwords. r16 keeps it for the buffer
                // size and the terminator index.
                sub_003DFC40(ctx, ram);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 55);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 48);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(19) + 35);
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(19) + 28);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x3049E0);  // set return address
                // r20 keeps the piece's previous buffer, zero for a fresh piece, so it can be
                // passed to sub_003BFF60 after the new buffer is installed.
                ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                sub_003BD250(ctx, ram);
                // The result of sub_003BD250 becomes the first argument of sub_003BFB58, which is
                // asked for (count + 1) × 2 bytes so a terminator fits. For example, 12 halfwords
                // request 26 bytes. r6 = 0 is its third argument.
                ctx->SetS32(5, ctx->GetS32(16) + 1);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, (int)ctx->GetU32(5) << 1);
                ctx->SetU64(31, 0x3049F4);  // set return address
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003BFB58(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                ctx->SetU64(31, 0x304A08);  // set return address
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // sub_003DFCD0 copies count halfwords from the run into the new buffer. The
                // halfword at buffer + count × 2 is then set to zero.
                sub_003DFCD0(ctx, ram);
                ctx->SetS32(16, (int)ctx->GetU32(16) << 1);
                ctx->SetS32(2, 4849664);
                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(17));
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16), (ushort)ctx->GetU32(0));
                ctx->SetS32(4, ctx->GetS32(29) + 64);
                ctx->SetS32(7, 1);
                // The buffer address is stored at +8 before measuring, so the piece owns it from
                // here on.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(17));
                // The copy is measured into sp+64 with the same global word and flags as the whole
                // run, and that pair is moved into +36..43.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-22744)));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x304A38);  // set return address
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00453510(ctx, ram);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 71);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 64);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(19) + 43);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(19) + 36);
                // A nonzero previous buffer is passed to sub_003BFF60 together with a fresh
                // sub_003BD250 result. A zero one skips both calls.
                bool bcond17 = ctx->GetU64(20) == ctx->GetU64(0);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
                if (!bcond17)
                {
                    ctx->SetU64(31, 0x304A58);  // set return address
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x304A64);  // set return address
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    sub_003BFF60(ctx, ram);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
                }
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                // The piece pair is copied into self+44 and self+48, and self+36 receives the
                // whole-run width. The jump to L43 skips the splitter and the packer entirely.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(19) + 43);
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(19) + 36);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(7) + 51);
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(7) + 44);
                int bcond18 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 36, ctx->GetFpuBits(0));
                if (bcond18 != 0) goto L43;
            }
        }
        // Splitter: a 16-byte holder node, kept in r30, gets the same fields as a line node. Its
        // list at +4 collects every piece until the packer moves them into lines, and it is handed
        // to its virtual routine at the end.
        ctx->SetU64(31, 0x304A8C);  // set return address
        ctx->SetS32(4, 16);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 5111808);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetS32(2, ctx->GetS32(5) + -20272);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 12, ctx->GetU32(2));
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 4, ctx->GetU32(0));
        ctx->SetU64(31, 0x304AB4);  // set return address
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 8, ctx->GetU32(6));
        sub_003DFC40(ctx, ram);
        // End = start + length × 2, stored at sp+96. When end is not above start the splitter is
        // skipped and the holder stays empty.
        ctx->SetS32(2, (int)ctx->GetU32(2) << 1);
        ctx->SetS32(2, ctx->GetS32(22) + ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(2));
        ctx->SetU64(2, (ulong)(ctx->GetU64(22) < ctx->GetU64(2) ? 1 : 0));
        bool bcond19 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(7, ctx->GetS32(29) + 48);
        if (!bcond19)
        {
            // sp+104 keeps the address sp+48 and sp+100 the newline flag. The flag is cleared here
            // and again before each later piece.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetU32(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100, ctx->GetU32(0));
            while (true)
            {
                // Per-piece state: r16 is the scan cursor from the piece start, r5 the end flag,
                // r20 the separator flag, r23 the flag for 124, r17 for 60 and r19 for 62. The
                // jump to L5 skips the flag test before the first halfword.
                ctx->SetU64(16, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                int bcond20 = 1;
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                if (bcond20 != 0) goto L5;
            // L4: any of the separator, end, 60 or 62 flags stops the scan. 124 has already left
            // through L7.
            L4:
                if (!(ctx->GetU64(20) == ctx->GetU64(0)) || !(ctx->GetU64(5) == ctx->GetU64(0)) || !(ctx->GetU64(17) == ctx->GetU64(0)) || !(ctx->GetU64(19) == ctx->GetU64(0)))
                    goto L8;
            // L5: the cursor advances before each read, so the first halfword of a piece is never
            // tested. Every piece holds at least one halfword, and a piece may begin with the 60
            // that ended the previous one.
            L5:
                ctx->SetS32(16, ctx->GetS32(16) + 2);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100));
                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(8, 1);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(7, 32);
                ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                // r8 starts at 1 and keeps it only when the halfword equals 10. Otherwise the old
                // flag from sp+100 is restored, so once set the flag holds for the rest of the
                // piece.
                ctx->SetU64(2, ctx->GetU64(2) ^ 10ul);
                if (ctx->GetU64(2) != 0ul)
                    ctx->SetU64(8, ctx->GetU64(6));
                // Separator set: 32, or 9 to 13 tested as (c − 9) < 5 unsigned. For example, 13
                // gives 4 and counts, 14 gives 5 and does not, and values below 9 wrap to large
                // numbers and fail.
                bool bcond21 = ctx->GetU64(3) == ctx->GetU64(7);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100, ctx->GetU32(8));
                if (!bcond21)
                {
                    ctx->SetS32(2, ctx->GetS32(3) + -9);
                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 5ul ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                        goto L6;
                }
                ctx->SetS32(4, 1);
            // L6: a separator sets r20 and goes to L7. Otherwise the halfword is reloaded for the
            // three marker comparisons.
            L6:
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)));
                }
                else
                {
                    int bcond22 = 1;
                    ctx->SetS32(20, 1);
                    if (bcond22 != 0) goto L7;
                }
                // 124 sets r23 and reaches L8 through L7 at once. 60 and 62 set r17 or r19 and are
                // caught by the combined test at L4.
                ctx->SetS32(8, 124);
                bool bcond23 = !(ctx->GetU64(2) == ctx->GetU64(8));
                ctx->SetS32(3, 60);
                if (!bcond23)
                {
                    int bcond24 = 1;
                    ctx->SetS32(23, 1);
                    if (bcond24 != 0) goto L7;
                }
                bool bcond25 = !(ctx->GetU64(2) == ctx->GetU64(3));
                ctx->SetS32(4, 62);
                if (!bcond25)
                {
                    int bcond26 = 1;
                    ctx->SetS32(17, 1);
                    if (bcond26 != 0) goto L7;
                }
                bool bcond27 = !(ctx->GetU64(2) == ctx->GetU64(4));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96));
                if (!bcond27)
                {
                    int bcond28 = 1;
                    ctx->SetS32(19, 1);
                    if (bcond28 != 0) goto L7;
                }
                // When no marker matched, r5 becomes 1 once the cursor equals the end at sp+96, so
                // the scan stops at the run's end.
                ctx->SetS32(7, 1);
                ctx->SetU64(2, ctx->GetU64(16) ^ ctx->GetU64(6));
                if (ctx->GetU64(2) == 0ul)
                    ctx->SetU64(5, ctx->GetU64(7));
            // L7: only a set r23 falls through to L8; every other case returns to L4.
            L7:
                if (ctx->GetU64(23) == ctx->GetU64(0))
                    goto L4;
            // L8: a 48-byte piece is initialised exactly like the single-piece one, with the same
            // table pointer and default pairs.
            L8:
                ctx->SetU64(31, 0x304BB8);  // set return address
                ctx->SetS32(4, 48);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(8, 5111808);
                ctx->SetS32(2, ctx->GetS32(8) + -20200);
                ctx->SetS32(1, 1056964608);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 44, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 24, ctx->GetU32(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(0));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 55);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 48);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(18) + 35);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(18) + 28);
                // The new piece is appended to the holder's list at +4, as the head or after the
                // last piece.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetU32(0));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 55);
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 48);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(18) + 43);
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(18) + 36);
                bool bcond29 = !(ctx->GetU64(2) == ctx->GetU64(0));
                // r22 now names the newest piece. The character pointer it held is no longer
                // needed, because r21 carries the start.
                ctx->SetU64(22, ctx->GetU64(18) + ctx->GetU64(0));
                if (!bcond29)
                {
                    int bcond30 = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 4, ctx->GetU32(18));
                    if (bcond30 != 0) goto L9;
                }
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(18));
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    while (true)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                            break;
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(18));
                }
            // L9: a separator, a set newline flag or a 60 takes the plain copy below. Otherwise a
            // 62 is handled at L10, and a 124 or the end at L12.
            L9:
                bool bcond31 = !(ctx->GetU64(20) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(30));
                if (!bcond31)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100));
                    if (ctx->GetU64(5) == ctx->GetU64(0) && ctx->GetU64(17) == ctx->GetU64(0))
                        goto L10;
                }
                // Plain copy: the piece position is set from the midpoint at sp+0, and count =
                // (cursor − start) / 2 halfwords are taken. The delimiter is left for the next
                // piece; for example, a cursor 10 bytes past the start gives 5.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(22) + 35);
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(22) + 28);
                ctx->SetS32(2, ctx->GetS32(16) - ctx->GetS32(21));
                ctx->SetS32(19, ctx->GetS32(2) >> 1);
                ctx->SetU64(31, 0x304CA0);  // set return address
                // r17 keeps the old +8 buffer and r19 the count. A (count + 1) × 2-byte buffer is
                // filled, terminated, stored at +8 and measured into sp+48.
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                sub_003BD250(ctx, ram);
                ctx->SetS32(5, ctx->GetS32(19) + 1);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, (int)ctx->GetU32(5) << 1);
                ctx->SetU64(31, 0x304CB4);  // set return address
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003BFB58(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x304CC8);  // set return address
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                sub_003DFCD0(ctx, ram);
                ctx->SetS32(3, (int)ctx->GetU32(19) << 1);
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(16));
                ctx->SetS32(4, ctx->GetS32(29) + 48);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(0));
                ctx->SetS32(7, 1);
                ctx->SetS32(3, 4849664);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(16));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)-22744)));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x304CF8);  // set return address
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00453510(ctx, ram);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 55);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 48);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(22) + 43);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(22) + 36);
                goto L11;
            // L10: only a 62 continues here; anything else goes on to L12.
            L10:
                if (ctx->GetU64(19) == ctx->GetU64(0))
                    goto L12;
                // With 62 the delimiter stays in the piece. count + 1 halfwords go into a (count +
                // 2) × 2-byte buffer, and r19 = count + 1 moves the start past the 62. For
                // example, two halfwords and then a 62 give three copied halfwords and a
                // terminator at index 3.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(22) + 35);
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(22) + 28);
                ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(21));
                ctx->SetS32(16, ctx->GetS32(16) >> 1);
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                ctx->SetU64(31, 0x304D3C);  // set return address
                ctx->SetS32(19, ctx->GetS32(16) + 1);
                sub_003BD250(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(16) + 2);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, (int)ctx->GetU32(16) << 1);
                ctx->SetU64(31, 0x304D50);  // set return address
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003BFB58(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x304D64);  // set return address
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                sub_003DFCD0(ctx, ram);
                ctx->SetS32(3, (int)ctx->GetU32(19) << 1);
                ctx->SetS32(2, 4849664);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(16));
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(0));
                ctx->SetS32(4, ctx->GetS32(29) + 48);
                ctx->SetS32(7, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(16));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-22744)));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x304D94);  // set return address
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00453510(ctx, ram);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 55);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 48);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(22) + 43);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(22) + 36);
            // L11: a nonzero old buffer goes to sub_003BFF60, and r7 reloads the newline flag for
            // L13.
            L11:
                bool bcond32 = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100));
                if (bcond32) goto L13;
                ctx->SetU64(31, 0x304DB4);  // set return address
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x304DC0);  // set return address
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
                int bcond33 = 1;
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100));
                if (bcond33 != 0) goto L13;
            // L12: r16 becomes the byte distance from start to cursor. With 124 set, the piece is
            // built through a scratch copy; otherwise the rest of the run is taken.
            L12:
                bool bcond34 = ctx->GetU64(23) == ctx->GetU64(0);
                ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(21));
                if (!bcond34)
                {
                    ctx->SetS32(16, ctx->GetS32(16) >> 1);
                    ctx->SetS32(19, ctx->GetS32(16) + 1);
                    // With 124: count + 1 halfwords, including the 124, are copied into a scratch
                    // block of (count + 1) × 2 bytes from sub_003C0418.
                    ctx->SetS32(17, (int)ctx->GetU32(19) << 1);
                    ctx->SetU64(31, 0x304DE4);  // set return address
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_003C0418(ctx, ram);
                    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x304DF8);  // set return address
                    ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_003DFCD0(ctx, ram);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(22) + 35);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(22) + 28);
                    ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(20));
                    ctx->SetS32(2, 45);
                    ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                    ctx->SetU64(31, 0x304E1C);  // set return address
                    // The scratch copy's last halfword, the 124, is replaced by 45. For example,
                    // with count 2 the third halfword becomes 45.
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + unchecked((uint)-2), (ushort)ctx->GetU32(2));
                    sub_003BD250(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(16) + 2);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, (int)ctx->GetU32(16) << 1);
                    ctx->SetU64(31, 0x304E30);  // set return address
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    // The piece buffer has room for count + 2 halfwords. count + 1 are copied from
                    // the scratch block and the halfword after them is zeroed.
                    sub_003BFB58(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x304E44);  // set return address
                    ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_003DFCD0(ctx, ram);
                    ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(16));
                    ctx->SetS32(8, 4849664);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(17), (ushort)ctx->GetU32(0));
                    ctx->SetS32(4, ctx->GetS32(29) + 48);
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(16));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + unchecked((uint)-22744)));
                    ctx->SetS32(7, 1);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x304E70);  // set return address
                    ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00453510(ctx, ram);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 55);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 48);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(22) + 43);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(22) + 36);
                    // The piece's old buffer and then the scratch block are passed to sub_003BFF60
                    // and sub_003C0540 respectively, each only when nonzero.
                    if (!(ctx->GetU64(23) == ctx->GetU64(0)))
                    {
                        ctx->SetU64(31, 0x304E90);  // set return address
                        sub_003BD250(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x304E9C);  // set return address
                        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                        sub_003BFF60(ctx, ram);
                    }
                    bool bcond35 = ctx->GetU64(20) == ctx->GetU64(0);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100));
                    if (bcond35) goto L13;
                    ctx->SetU64(31, 0x304EAC);  // set return address
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    sub_003C0540(ctx, ram);
                    int bcond36 = 1;
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100));
                    if (bcond36 != 0) goto L13;
                }
                // End reached with no marker: sub_003DFC40 on the start gives the remaining
                // length, so the last piece takes everything left in the run.
                ctx->SetU64(31, 0x304EBC);  // set return address
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                sub_003DFC40(ctx, ram);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(22) + 35);
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(22) + 28);
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x304ED8);  // set return address
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                sub_003BD250(ctx, ram);
                ctx->SetS32(5, ctx->GetS32(19) + 1);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, (int)ctx->GetU32(5) << 1);
                ctx->SetU64(31, 0x304EEC);  // set return address
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003BFB58(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x304F00);  // set return address
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                sub_003DFCD0(ctx, ram);
                ctx->SetS32(3, (int)ctx->GetU32(19) << 1);
                ctx->SetS32(2, 4849664);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(16));
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(0));
                ctx->SetS32(4, ctx->GetS32(29) + 48);
                ctx->SetS32(7, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(16));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-22744)));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x304F30);  // set return address
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00453510(ctx, ram);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 55);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 48);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(22) + 43);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(22) + 36);
                bool bcond37 = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100));
                if (!bcond37)
                {
                    ctx->SetU64(31, 0x304F50);  // set return address
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x304F5C);  // set return address
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_003BFF60(ctx, ram);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100));
                }
            // L13: a set newline flag adds one to the piece's +20. The start then moves past the
            // r19 halfwords just copied.
            L13:
                bool bcond38 = ctx->GetU64(7) == ctx->GetU64(0);
                ctx->SetS32(2, (int)ctx->GetU32(19) << 1);
                if (!bcond38)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20));
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20, ctx->GetU32(2));
                    ctx->SetS32(2, (int)ctx->GetU32(19) << 1);
                }
                ctx->SetS32(4, 32);
                ctx->SetS32(21, ctx->GetS32(21) + ctx->GetS32(2));
                int bcond39 = 1;
                ctx->SetS32(5, 10);
                if (bcond39 != 0) goto L16;
            // L14: after a piece, 10 adds one to +20 and 32 adds one to +24, while 9, 11, 12 and
            // 13 are skipped uncounted. The delimiter is still under the start, so a piece ended
            // by 10 has +20 raised both at L13 and here.
            L14:
                if (ctx->GetU64(2) == ctx->GetU64(5))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20));
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    int bcond40 = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20, ctx->GetU32(2));
                    if (bcond40 != 0) goto L15;
                }
                if (!(ctx->GetU64(2) == ctx->GetU64(4)))
                {
                    ctx->SetS32(21, ctx->GetS32(21) + 2);
                    goto L16;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 24, ctx->GetU32(2));
            L15:
                ctx->SetS32(21, ctx->GetS32(21) + 2);
            // L16/L17: the start keeps moving while the halfword under it is in the separator set.
            L16:
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(21)));
                bool bcond41 = ctx->GetU64(2) == ctx->GetU64(4);
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                if (!bcond41)
                {
                    ctx->SetS32(2, ctx->GetS32(2) + -9);
                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 5ul ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                        goto L17;
                }
                ctx->SetS32(3, 1);
            L17:
                if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(21)));
                    goto L14;
                }
                // The outer loop repeats while the start is below the end at sp+96, and the
                // newline flag is cleared for the next piece.
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96));
                ctx->SetU64(2, (ulong)(ctx->GetU64(21) < ctx->GetU64(8) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                    break;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100, ctx->GetU32(0));
            }
        }
        // The marker pass runs only when sp+92 is 1. r2 gets the first pair pointer, which the
        // packer setup needs either way.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 92));
        bool bcond42 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84));
        if (!bcond42)
        {
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4));
            bool bcond43 = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetU64(20, ctx->GetU64(18) + ctx->GetU64(0));
            if (!bcond43)
            {
                // F21 receives about 0.0039216 and F22 about 2.56, each built from an upper and a
                // lower half. r22 = 1 is stored into helper words, r23 = 13 is a length tested
                // below, and r21 = sp+48 is the scratch quadruple.
                ctx->SetS32(1, 998244352);
                ctx->SetU64(1, ctx->GetU64(1) | 32897ul);
                ctx->SetFpuBits(21, ctx->GetU32(1));
                ctx->SetS32(21, ctx->GetS32(29) + 48);
                ctx->SetS32(1, 1076035584);
                ctx->SetU64(1, ctx->GetU64(1) | 55050ul);
                ctx->SetFpuBits(22, ctx->GetU32(1));
                ctx->SetS32(22, 1);
                ctx->SetS32(23, 13);
                ctx->SetS32(3, 5046272);
                bool bcond44;
                do
                {
                    // r18 is the current piece, r19 its successor read first, and r20 the last
                    // kept piece. r20 starts equal to the head, so r18 is always either the head
                    // or r20's successor.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                    ctx->SetS32(5, ctx->GetS32(3) + 28296);
                    ctx->SetU64(31, 0x305040);  // set return address
                    ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    // Only a piece for which sub_003DFDB0, called with its buffer and the same
                    // fixed address, returns nonzero is tested against the entries. Any other
                    // piece is kept.
                    sub_003DFDB0(ctx, ram);
                    bool bcond45 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(5, 5046272);
                    if (!bcond45)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                        ctx->SetS32(5, ctx->GetS32(5) + 28304);
                        ctx->SetU64(31, 0x305058);  // set return address
                        ctx->SetS32(6, 7);
                        // Each entry test calls sub_003DFD30 with the buffer, a fixed address and
                        // a halfword count, and needs zero. It then needs an exact length from
                        // sub_003DFC40 and a successor. Failing any step moves on to the next
                        // entry.
                        sub_003DFD30(ctx, ram);
                        bool bcond46 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(5, 5046272);
                        if (bcond46) goto L19;
                        ctx->SetU64(31, 0x305068);  // set return address
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                        sub_003DFC40(ctx, ram);
                        ctx->SetS32(3, 16);
                        bool bcond47 = !(ctx->GetU64(2) == ctx->GetU64(3));
                        ctx->SetS32(5, 5046272);
                        if (bcond47) goto L19;
                        bool bcond48 = ctx->GetU64(19) == ctx->GetU64(0);
                        ctx->SetS32(6, 7);
                        if (bcond48) goto L19;
                        // First entry (7 halfwords, length 16): the quadruple starts at (1, 0, 1,
                        // 1). It then gets four values from sub_00344910 with indices 7, 9, 11 and
                        // 13 and width 2, stored into sp+60, sp+48, sp+52 and sp+56 in that order.
                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetU32(0));
                        ctx->SetS32(7, 2);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 12, ctx->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 8, ctx->GetFpuBits(0));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
                        ctx->SetU64(31, 0x3050A4);  // set return address
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                        sub_00344910(ctx, ram);
                        ctx->SetFpuBits(0, ctx->GetU32(2));
                        // CvtSW converts the returned integer to float, and F21 scales it. For
                        // example, 128 gives about 0.502.
                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
                        ctx->SetS32(6, 9);
                        ctx->SetS32(7, 2);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60, ctx->GetFpuBits(0));
                        ctx->SetU64(31, 0x3050CC);  // set return address
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                        sub_00344910(ctx, ram);
                        ctx->SetFpuBits(0, ctx->GetU32(2));
                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
                        ctx->SetS32(6, 11);
                        ctx->SetS32(7, 2);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(0));
                        ctx->SetU64(31, 0x3050F4);  // set return address
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                        sub_00344910(ctx, ram);
                        ctx->SetFpuBits(0, ctx->GetU32(2));
                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
                        ctx->SetS32(6, 13);
                        ctx->SetS32(7, 2);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetFpuBits(0));
                        ctx->SetU64(31, 0x30511C);  // set return address
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                        sub_00344910(ctx, ram);
                        ctx->SetFpuBits(0, ctx->GetU32(2));
                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetFpuBits(0));
                        // The successor's helpers are created on demand. When its +12 is zero, two
                        // 112-byte blocks are each passed with the successor to sub_00302BC0, and
                        // the results go to +12 and +16.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 0x305144);  // set return address
                            ctx->SetS32(4, 112);
                            sub_003C03B0(ctx, ram);
                            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x305150);  // set return address
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_00302BC0(ctx, ram);
                            ctx->SetS32(4, 112);
                            ctx->SetU64(31, 0x30515C);  // set return address
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12, ctx->GetU32(2));
                            sub_003C03B0(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x305168);  // set return address
                            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                            sub_00302BC0(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 16, ctx->GetU32(2));
                        }
                        // r18 cannot be zero inside the walk. Each helper the current piece has is
                        // passed to sub_00303708, with the successor's matching helper as the
                        // first argument.
                        if (ctx->GetU64(18) == ctx->GetU64(0))
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12));
                        }
                        else
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12));
                            if (ctx->GetU64(5) == ctx->GetU64(0))
                            {
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16));
                            }
                            else
                            {
                                ctx->SetU64(31, 0x305188);  // set return address
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12));
                                sub_00303708(ctx, ram);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16));
                            }
                            if (ctx->GetU64(5) == ctx->GetU64(0))
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12));
                            }
                            else
                            {
                                ctx->SetU64(31, 0x30519C);  // set return address
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16));
                                sub_00303708(ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12));
                            }
                        }
                        // movz: if r20 is the current piece, it moves to the successor, so it
                        // stays a valid predecessor after the current piece is unlinked.
                        ctx->SetU64(2, ctx->GetU64(20) ^ ctx->GetU64(18));
                        if (ctx->GetU64(2) == 0ul)
                            ctx->SetU64(20, ctx->GetU64(19));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
                        // Word +4 of both successor helpers is set to 1. The quadruple goes
                        // through the pointer at +64 of the first helper, and the four words at
                        // self+12 through the pointer at +64 of the second.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(22));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(22));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 64));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(1));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(0));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(1));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetFpuBits(0));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 64));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(1));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(0));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(1));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetFpuBits(0));
                        // Unlink: r6 walks from the holder's head with r5 trailing. If the current
                        // piece is not found, nothing is unlinked and the walk moves on. If it is
                        // found at the head, +4 takes its next; otherwise the predecessor's next
                        // word is rewritten at L18.
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4));
                        bool bcond49 = ctx->GetU64(6) == ctx->GetU64(0);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        if (bcond49) goto L32;
                        if (!(ctx->GetU64(6) == ctx->GetU64(18)))
                        {
                            ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
                            while (true)
                            {
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                                if (ctx->GetU64(6) == ctx->GetU64(0))
                                {
                                    ctx->SetU64(18, ctx->GetU64(20) + ctx->GetU64(0));
                                    goto L33;
                                }
                                if (ctx->GetU64(6) == ctx->GetU64(18))
                                    break;
                                ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
                            }
                        }
                        if (ctx->GetU64(6) == ctx->GetU64(0))
                        {
                            ctx->SetU64(18, ctx->GetU64(20) + ctx->GetU64(0));
                            goto L33;
                        }
                        bool bcond50 = ctx->GetU64(5) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                        if (bcond50) goto L30;
                    L18:
                        int bcond51 = 1;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                        if (bcond51 != 0) goto L31;
                    // L19: 5 halfwords, length 9. The value at index 6 times F21 and F22 gives a
                    // factor raised to at least 0.25. For example, 64 gives about 0.64 and stays,
                    // while 16 gives about 0.16 and becomes 0.25.
                    L19:
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                        ctx->SetS32(5, ctx->GetS32(5) + 28320);
                        ctx->SetU64(31, 0x305268);  // set return address
                        ctx->SetS32(6, 5);
                        sub_003DFD30(ctx, ram);
                        bool bcond52 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(5, 5046272);
                        if (bcond52) goto L21;
                        ctx->SetU64(31, 0x305278);  // set return address
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                        sub_003DFC40(ctx, ram);
                        ctx->SetS32(3, 9);
                        bool bcond53 = !(ctx->GetU64(2) == ctx->GetU64(3));
                        ctx->SetS32(5, 5046272);
                        if (bcond53) goto L21;
                        bool bcond54 = ctx->GetU64(19) == ctx->GetU64(0);
                        ctx->SetS32(6, 6);
                        if (bcond54) goto L21;
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
                        ctx->SetU64(31, 0x30529C);  // set return address
                        ctx->SetS32(7, 2);
                        sub_00344910(ctx, ram);
                        ctx->SetFpuBits(0, ctx->GetU32(2));
                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                        ctx->SetS32(1, 1048576000);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        ctx->F[20] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
                        ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[22]);
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[1]);
                        if (ctx->Cop1Condition)
                            ctx->SetFpuBits(20, ctx->GetFpuBits(1));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 0x3052DC);  // set return address
                            ctx->SetS32(4, 112);
                            sub_003C03B0(ctx, ram);
                            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x3052E8);  // set return address
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_00302BC0(ctx, ram);
                            ctx->SetS32(4, 112);
                            ctx->SetU64(31, 0x3052F4);  // set return address
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12, ctx->GetU32(2));
                            sub_003C03B0(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x305300);  // set return address
                            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                            sub_00302BC0(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 16, ctx->GetU32(2));
                        }
                        if (ctx->GetU64(18) == ctx->GetU64(0))
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12));
                        }
                        else
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12));
                            if (ctx->GetU64(5) == ctx->GetU64(0))
                            {
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16));
                            }
                            else
                            {
                                ctx->SetU64(31, 0x305320);  // set return address
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12));
                                sub_00303708(ctx, ram);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16));
                            }
                            if (ctx->GetU64(5) == ctx->GetU64(0))
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12));
                            }
                            else
                            {
                                ctx->SetU64(31, 0x305334);  // set return address
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16));
                                sub_00303708(ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12));
                            }
                        }
                        ctx->SetU64(2, ctx->GetU64(20) ^ ctx->GetU64(18));
                        if (ctx->GetU64(2) == 0ul)
                            ctx->SetU64(20, ctx->GetU64(19));
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
                        // Word 0 of both successor helpers is set to 1. +36 of the first receives
                        // self+32 times the factor, and +36 of the second receives self+32
                        // unchanged.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(22));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(22));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12));
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36, ctx->GetFpuBits(0));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 36, ctx->GetFpuBits(0));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4));
                        bool bcond55 = ctx->GetU64(6) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                        if (bcond55) goto L32;
                        if (!(ctx->GetU64(6) == ctx->GetU64(18)))
                        {
                            ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
                            while (true)
                            {
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                                if (ctx->GetU64(6) == ctx->GetU64(0))
                                {
                                    ctx->SetU64(18, ctx->GetU64(20) + ctx->GetU64(0));
                                    goto L33;
                                }
                                if (ctx->GetU64(6) == ctx->GetU64(18))
                                    break;
                                ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
                            }
                        }
                        if (ctx->GetU64(6) == ctx->GetU64(0))
                        {
                            ctx->SetU64(18, ctx->GetU64(20) + ctx->GetU64(0));
                            goto L33;
                        }
                        bool bcond56 = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                        if (bcond56) goto L30;
                    L20:
                        int bcond57 = 1;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                        if (bcond57 != 0) goto L31;
                    // L21: 8 halfwords, length 11. The integer at index 8 must be below 35 as
                    // unsigned, so negative values count as large. Otherwise the piece is kept
                    // through L34.
                    L21:
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                        ctx->SetS32(5, ctx->GetS32(5) + 28336);
                        ctx->SetU64(31, 0x3053C8);  // set return address
                        ctx->SetS32(6, 8);
                        sub_003DFD30(ctx, ram);
                        bool bcond58 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(5, 5046272);
                        if (!bcond58)
                        {
                            ctx->SetU64(31, 0x3053D8);  // set return address
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                            sub_003DFC40(ctx, ram);
                            ctx->SetS32(3, 11);
                            bool bcond59 = !(ctx->GetU64(2) == ctx->GetU64(3));
                            ctx->SetS32(5, 5046272);
                            if (!bcond59)
                            {
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                                ctx->SetS32(6, 8);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
                                ctx->SetU64(31, 0x3053F8);  // set return address
                                ctx->SetS32(7, 2);
                                sub_00344910(ctx, ram);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(2, (ulong)(ctx->GetU64(16) < 35ul ? 1 : 0));
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetU64(20, ctx->GetU64(18) + ctx->GetU64(0));
                                    goto L34;
                                }
                                ctx->SetU64(31, 0x305410);  // set return address
                                ctx->SetS32(4, 56);
                                // A 56-byte replacement is initialised like a 48-byte piece. Its
                                // table pointer is then overwritten with the one built from
                                // 5111808 and −20248, +52 gets the integer and +48 gets zero. +0
                                // later takes the current piece's successor.
                                sub_003C03B0(ctx, ram);
                                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetS32(1, 1056964608);
                                ctx->SetFpuBits(0, ctx->GetU32(1));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
                                ctx->SetS32(2, 5111808);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(0));
                                ctx->SetS32(2, ctx->GetS32(2) + -20200);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4, ctx->GetFpuBits(0));
                                ctx->SetS32(3, 5111808);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 44, ctx->GetU32(2));
                                ctx->SetS32(3, ctx->GetS32(3) + -20248);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(0));
                                ctx->SetS32(4, 5308416);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(0));
                                ctx->SetS32(4, ctx->GetS32(4) + 4816);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, ctx->GetU32(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20, ctx->GetU32(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24, ctx->GetU32(0));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 55);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 48);
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(17) + 35);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(17) + 28);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(0));
                                ctx->SetS32(6, 4849664);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetU32(0));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 55);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 48);
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(17) + 43);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(17) + 36);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 52, ctx->GetU32(16));
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + unchecked((uint)-22744)));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 44, ctx->GetU32(3));
                                ctx->SetU64(31, 0x305498);  // set return address
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48, ctx->GetU32(0));
                                // sub_00261C50 is called with 5308416 + 4816 in r4. Its result is
                                // measured by sub_00453510 into sp+48, and the second float
                                // becomes +40.
                                sub_00261C50(ctx, ram);
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                                ctx->SetS32(7, 1);
                                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x3054B4);  // set return address
                                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_00453510(ctx, ram);
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52));
                                ctx->SetU64(31, 0x3054C4);  // set return address
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 40, ctx->GetFpuBits(0));
                                // sub_0027FE40 gets the integer and returns a float in F0. When
                                // that float exceeds +40 it is fetched again and stored, so +40
                                // ends as the larger of the two.
                                sub_0027FE40(ctx, ram);
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40));
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                                if (ctx->Cop1Condition)
                                {
                                    ctx->SetU64(31, 0x3054E0);  // set return address
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52));
                                    sub_0027FE40(ctx, ram);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 40, ctx->GetFpuBits(0));
                                }
                                // F1 is about 0.93333. +36 = +40 / F1 + +48, and +48 is zero; for
                                // example, 14 gives 15.
                                ctx->SetS32(1, 1064173568);
                                ctx->SetU64(1, ctx->GetU64(1) | 61167ul);
                                ctx->SetFpuBits(1, ctx->GetU32(1));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40));
                                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48));
                                ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(19));
                                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 36, ctx->GetFpuBits(0));
                                // Counters +24 and +20 are copied from the replaced piece.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24, ctx->GetU32(2));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20, ctx->GetU32(3));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12));
                                // Helpers are made and filled only when the replaced piece has one
                                // at +12. The virtual slot at table+32/+36 then runs on the new
                                // piece with self+32 in F12, unless both word 0 and word 12 of its
                                // first helper are zero.
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4));
                                }
                                else
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        ctx->SetU64(31, 0x305538);  // set return address
                                        ctx->SetS32(4, 112);
                                        sub_003C03B0(ctx, ram);
                                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x305544);  // set return address
                                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                        sub_00302BC0(ctx, ram);
                                        ctx->SetS32(4, 112);
                                        ctx->SetU64(31, 0x305550);  // set return address
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(2));
                                        sub_003C03B0(ctx, ram);
                                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x30555C);  // set return address
                                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                        sub_00302BC0(ctx, ram);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, ctx->GetU32(2));
                                    }
                                    if (ctx->GetU64(18) == ctx->GetU64(0))
                                    {
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
                                    }
                                    else
                                    {
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12));
                                        if (ctx->GetU64(5) == ctx->GetU64(0))
                                        {
                                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16));
                                        }
                                        else
                                        {
                                            ctx->SetU64(31, 0x30557C);  // set return address
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
                                            sub_00303708(ctx, ram);
                                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16));
                                        }
                                        if (ctx->GetU64(5) == ctx->GetU64(0))
                                        {
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
                                        }
                                        else
                                        {
                                            ctx->SetU64(31, 0x305590);  // set return address
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
                                            sub_00303708(ctx, ram);
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
                                        }
                                    }
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44));
                                    }
                                    else
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
                                        if (ctx->GetU64(2) == ctx->GetU64(0))
                                        {
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4));
                                            goto L22;
                                        }
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44));
                                    }
                                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 32));
                                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36));
                                    uint uVar2 = ctx->GetU32(3);
                                    ctx->SetU64(31, 0x3055C8);  // set return address
                                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(uVar2, ctx, ram);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4));
                                }
                            // L22: the new piece takes the current one's place. It is stored into
                            // the holder's +4 when the current piece is the head, otherwise into
                            // r20's next word.
                            L22:
                                if (!(ctx->GetU64(2) == ctx->GetU64(18)))
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(17));
                                }
                                else
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 4, ctx->GetU32(17));
                                }
                                bool bcond60 = ctx->GetU64(18) == ctx->GetU64(0);
                                ctx->SetS32(5, 3);
                                // The replaced piece goes to its virtual routine (table at +44,
                                // slot +8/+12, r5 = 3). r18 becomes the new piece, so L33 records
                                // it as the last kept.
                                if (!bcond60)
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                                    uint uVar3 = ctx->GetU32(3);
                                    ctx->SetU64(31, 0x3055F4);  // set return address
                                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(uVar3, ctx, ram);
                                }
                                int bcond61 = 1;
                                ctx->SetU64(18, ctx->GetU64(17) + ctx->GetU64(0));
                                if (bcond61 != 0) goto L33;
                            }
                        }
                        // 4 halfwords, length 4: four fixed floats at 5308416 + 14608, in order 0
                        // to 3, fill the quadruple. It is then applied to the successor like the
                        // first entry.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                        ctx->SetS32(5, ctx->GetS32(5) + 28360);
                        ctx->SetU64(31, 0x30560C);  // set return address
                        ctx->SetS32(6, 4);
                        sub_003DFD30(ctx, ram);
                        bool bcond62 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(5, 5046272);
                        if (!bcond62)
                        {
                            ctx->SetU64(31, 0x30561C);  // set return address
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                            sub_003DFC40(ctx, ram);
                            ctx->SetS32(3, 4);
                            bool bcond63 = !(ctx->GetU64(2) == ctx->GetU64(3));
                            ctx->SetS32(5, 5046272);
                            if (!bcond63)
                            {
                                bool bcond64 = ctx->GetU64(19) == ctx->GetU64(0);
                                ctx->SetS32(2, 5308416);
                                if (!bcond64)
                                {
                                    ctx->SetS32(3, ctx->GetS32(2) + 14608);
                                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 14608));
                                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(2));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetFpuBits(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetFpuBits(1));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60, ctx->GetFpuBits(3));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12));
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        ctx->SetU64(31, 0x305668);  // set return address
                                        ctx->SetS32(4, 112);
                                        sub_003C03B0(ctx, ram);
                                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x305674);  // set return address
                                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                        sub_00302BC0(ctx, ram);
                                        ctx->SetS32(4, 112);
                                        ctx->SetU64(31, 0x305680);  // set return address
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12, ctx->GetU32(2));
                                        sub_003C03B0(ctx, ram);
                                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x30568C);  // set return address
                                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                                        sub_00302BC0(ctx, ram);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 16, ctx->GetU32(2));
                                    }
                                    if (ctx->GetU64(18) == ctx->GetU64(0))
                                    {
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12));
                                    }
                                    else
                                    {
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12));
                                        if (ctx->GetU64(5) == ctx->GetU64(0))
                                        {
                                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16));
                                        }
                                        else
                                        {
                                            ctx->SetU64(31, 0x3056AC);  // set return address
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12));
                                            sub_00303708(ctx, ram);
                                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16));
                                        }
                                        if (ctx->GetU64(5) == ctx->GetU64(0))
                                        {
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12));
                                        }
                                        else
                                        {
                                            ctx->SetU64(31, 0x3056C0);  // set return address
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16));
                                            sub_00303708(ctx, ram);
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12));
                                        }
                                    }
                                    ctx->SetU64(2, ctx->GetU64(20) ^ ctx->GetU64(18));
                                    if (ctx->GetU64(2) == 0ul)
                                        ctx->SetU64(20, ctx->GetU64(19));
                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(22));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(22));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12));
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 64));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(1));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(0));
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(1));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetFpuBits(0));
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 12));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16));
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 64));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(1));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(0));
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(1));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetFpuBits(0));
                                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4));
                                    bool bcond65 = ctx->GetU64(6) == ctx->GetU64(0);
                                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (bcond65) goto L32;
                                    if (!(ctx->GetU64(6) == ctx->GetU64(18)))
                                    {
                                        ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
                                        while (true)
                                        {
                                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                                            if (ctx->GetU64(6) == ctx->GetU64(0))
                                            {
                                                ctx->SetU64(18, ctx->GetU64(20) + ctx->GetU64(0));
                                                goto L33;
                                            }
                                            if (ctx->GetU64(6) == ctx->GetU64(18))
                                                break;
                                            ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
                                        }
                                    }
                                    if (ctx->GetU64(6) == ctx->GetU64(0))
                                    {
                                        ctx->SetU64(18, ctx->GetU64(20) + ctx->GetU64(0));
                                        goto L33;
                                    }
                                    // A match past the head reuses the predecessor store at L18;
                                    // at the head, the holder's +4 takes the next pointer.
                                    bool bcond66 = !(ctx->GetU64(5) == ctx->GetU64(0));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                                    if (bcond66) goto L18;
                                    int bcond67 = 1;
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 4, ctx->GetU32(2));
                                    if (bcond67 != 0) goto L31;
                                }
                            }
                        }
                        // 7 halfwords, length 18 or 14: a match with a successor only unlinks the
                        // piece and leaves the successor untouched. With no successor, control
                        // goes to L24 and the next entry.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                        ctx->SetS32(5, ctx->GetS32(5) + 28376);
                        ctx->SetU64(31, 0x305788);  // set return address
                        ctx->SetS32(6, 7);
                        sub_003DFD30(ctx, ram);
                        bool bcond68 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(5, 5046272);
                        if (bcond68) goto L25;
                        ctx->SetU64(31, 0x305798);  // set return address
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                        sub_003DFC40(ctx, ram);
                        ctx->SetS32(3, 18);
                        if (!(ctx->GetU64(2) == ctx->GetU64(3)))
                        {
                            ctx->SetU64(31, 0x3057AC);  // set return address
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                            sub_003DFC40(ctx, ram);
                            ctx->SetS32(3, 14);
                            bool bcond69 = !(ctx->GetU64(2) == ctx->GetU64(3));
                            ctx->SetS32(5, 5046272);
                            if (bcond69) goto L25;
                        }
                        bool bcond70 = ctx->GetU64(19) == ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(20) ^ ctx->GetU64(18));
                        if (bcond70) goto L24;
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4));
                        if (ctx->GetU64(2) == 0ul)
                            ctx->SetU64(20, ctx->GetU64(19));
                        bool bcond71 = ctx->GetU64(6) == ctx->GetU64(0);
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                        if (bcond71) goto L32;
                        if (!(ctx->GetU64(6) == ctx->GetU64(18)))
                        {
                            ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
                            while (true)
                            {
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                                if (ctx->GetU64(6) == ctx->GetU64(0))
                                {
                                    ctx->SetU64(18, ctx->GetU64(20) + ctx->GetU64(0));
                                    goto L33;
                                }
                                if (ctx->GetU64(6) == ctx->GetU64(18))
                                    break;
                                ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
                            }
                        }
                    // L23: shared unlink tail for the remove-only entries, with r3 trailing and r6
                    // the match.
                    L23:
                        if (ctx->GetU64(6) == ctx->GetU64(0))
                        {
                            ctx->SetU64(18, ctx->GetU64(20) + ctx->GetU64(0));
                            goto L33;
                        }
                        bool bcond72 = !(ctx->GetU64(3) == ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                        if (bcond72) goto L29;
                        int bcond73 = 1;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 4, ctx->GetU32(2));
                        if (bcond73 != 0) goto L31;
                    L24:
                        ctx->SetS32(5, 5046272);
                    // L25: 6 halfwords and length 13 (r23). The match is remove-only when a
                    // successor exists.
                    L25:
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                        ctx->SetS32(5, ctx->GetS32(5) + 28392);
                        ctx->SetU64(31, 0x305824);  // set return address
                        ctx->SetS32(6, 6);
                        sub_003DFD30(ctx, ram);
                        bool bcond74 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(5, 5046272);
                        if (!bcond74)
                        {
                            ctx->SetU64(31, 0x305834);  // set return address
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                            sub_003DFC40(ctx, ram);
                            bool bcond75 = !(ctx->GetU64(2) == ctx->GetU64(23));
                            ctx->SetS32(5, 5046272);
                            if (!bcond75)
                            {
                                bool bcond76 = ctx->GetU64(19) == ctx->GetU64(0);
                                ctx->SetU64(2, ctx->GetU64(20) ^ ctx->GetU64(18));
                                if (!bcond76)
                                {
                                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4));
                                    if (ctx->GetU64(2) == 0ul)
                                        ctx->SetU64(20, ctx->GetU64(19));
                                    bool bcond77 = ctx->GetU64(6) == ctx->GetU64(0);
                                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (bcond77) goto L32;
                                    if (ctx->GetU64(6) == ctx->GetU64(18)) goto L23;
                                    ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
                                    while (true)
                                    {
                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                                        if (ctx->GetU64(6) == ctx->GetU64(0))
                                        {
                                            ctx->SetU64(18, ctx->GetU64(20) + ctx->GetU64(0));
                                            goto L33;
                                        }
                                        if (ctx->GetU64(6) == ctx->GetU64(18))
                                            break;
                                        ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
                                    }
                                    goto L23;
                                }
                            }
                        }
                        // 8 halfwords, length 13: remove-only.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                        ctx->SetS32(5, ctx->GetS32(5) + 28408);
                        ctx->SetU64(31, 0x305890);  // set return address
                        ctx->SetS32(6, 8);
                        sub_003DFD30(ctx, ram);
                        bool bcond78 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(5, 5046272);
                        if (!bcond78)
                        {
                            ctx->SetU64(31, 0x3058A0);  // set return address
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                            sub_003DFC40(ctx, ram);
                            bool bcond79 = !(ctx->GetU64(2) == ctx->GetU64(23));
                            ctx->SetS32(5, 5046272);
                            if (!bcond79)
                            {
                                bool bcond80 = ctx->GetU64(19) == ctx->GetU64(0);
                                ctx->SetU64(2, ctx->GetU64(20) ^ ctx->GetU64(18));
                                if (!bcond80)
                                {
                                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4));
                                    if (ctx->GetU64(2) == 0ul)
                                        ctx->SetU64(20, ctx->GetU64(19));
                                    bool bcond81 = ctx->GetU64(6) == ctx->GetU64(0);
                                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (bcond81) goto L32;
                                    if (ctx->GetU64(6) == ctx->GetU64(18)) goto L23;
                                    ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
                                    while (true)
                                    {
                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                                        if (ctx->GetU64(6) == ctx->GetU64(0))
                                        {
                                            ctx->SetU64(18, ctx->GetU64(20) + ctx->GetU64(0));
                                            goto L33;
                                        }
                                        if (ctx->GetU64(6) == ctx->GetU64(18))
                                            break;
                                        ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
                                    }
                                    goto L23;
                                }
                            }
                        }
                        // 7 halfwords, length 16 or 12, with a successor. Length 16 reads four
                        // values at 7, 9, 11 and 13; length 12 reads two, at 7 and 9.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                        ctx->SetS32(5, ctx->GetS32(5) + 28432);
                        ctx->SetU64(31, 0x305900);  // set return address
                        ctx->SetS32(6, 7);
                        sub_003DFD30(ctx, ram);
                        bool bcond82 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(5, 5046272);
                        if (!bcond82)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                            ctx->SetU64(31, 0x305914);  // set return address
                            ctx->SetS32(16, 16);
                            sub_003DFC40(ctx, ram);
                            if (!(ctx->GetU64(2) == ctx->GetU64(16)))
                            {
                                ctx->SetU64(31, 0x305924);  // set return address
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                                sub_003DFC40(ctx, ram);
                                ctx->SetS32(3, 12);
                                bool bcond83 = !(ctx->GetU64(2) == ctx->GetU64(3));
                                ctx->SetS32(5, 5046272);
                                if (bcond83) goto L28;
                            }
                            bool bcond84 = ctx->GetU64(19) == ctx->GetU64(0);
                            ctx->SetS32(5, 5046272);
                            if (!bcond84)
                            {
                                ctx->SetU64(31, 0x305940);  // set return address
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                                sub_003DFC40(ctx, ram);
                                bool bcond85 = !(ctx->GetU64(2) == ctx->GetU64(16));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
                                if (!bcond85)
                                {
                                    // Length 16: the four scaled values land in sp+48, sp+52,
                                    // sp+56 and sp+60 in index order.
                                    ctx->SetS32(6, 7);
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                                    ctx->SetU64(31, 0x305958);  // set return address
                                    ctx->SetS32(7, 2);
                                    sub_00344910(ctx, ram);
                                    ctx->SetFpuBits(0, ctx->GetU32(2));
                                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
                                    ctx->SetS32(6, 9);
                                    ctx->SetS32(7, 2);
                                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(0));
                                    ctx->SetU64(31, 0x305980);  // set return address
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                                    sub_00344910(ctx, ram);
                                    ctx->SetFpuBits(0, ctx->GetU32(2));
                                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
                                    ctx->SetS32(6, 11);
                                    ctx->SetS32(7, 2);
                                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetFpuBits(0));
                                    ctx->SetU64(31, 0x3059A8);  // set return address
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                                    sub_00344910(ctx, ram);
                                    ctx->SetFpuBits(0, ctx->GetU32(2));
                                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
                                    ctx->SetS32(6, 13);
                                    ctx->SetS32(7, 2);
                                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetFpuBits(0));
                                    ctx->SetU64(31, 0x3059D0);  // set return address
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                                    sub_00344910(ctx, ram);
                                    ctx->SetFpuBits(0, ctx->GetU32(2));
                                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
                                    int bcond86 = 1;
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60, ctx->GetFpuBits(0));
                                    if (bcond86 != 0) goto L26;
                                }
                                // Length 12: with a and b the scaled values at 7 and 9, the
                                // quadruple becomes (a, a + 0.01, b, b + 0.01). F20 first holds
                                // 0.01.
                                ctx->SetS32(6, 7);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                                ctx->SetS32(1, 1008926720);
                                ctx->SetU64(1, ctx->GetU64(1) | 55050ul);
                                ctx->SetFpuBits(20, ctx->GetU32(1));
                                ctx->SetU64(31, 0x305A04);  // set return address
                                ctx->SetS32(7, 2);
                                sub_00344910(ctx, ram);
                                ctx->SetFpuBits(0, ctx->GetU32(2));
                                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
                                ctx->SetS32(6, 9);
                                ctx->SetS32(7, 2);
                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
                                ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[20]);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetFpuBits(1));
                                ctx->SetU64(31, 0x305A34);  // set return address
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                                sub_00344910(ctx, ram);
                                ctx->SetFpuBits(0, ctx->GetU32(2));
                                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
                                ctx->F[20] = Ps2Float.Add(ctx->F[0], ctx->F[20]);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetFpuBits(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60, ctx->GetFpuBits(20));
                            // L26: all four values are multiplied by F22 and written back. They
                            // are kept only when none is zero and sp+48 < sp+52 < sp+56 < sp+60
                            // strictly; each CompareLe on a reversed pair rejects ties.
                            L26:
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60));
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                                ctx->F[4] = Ps2Float.Mul(ctx->F[0], ctx->F[22]);
                                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
                                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[22]);
                                ctx->SetFpuBits(3, ctx->GetU32(0));
                                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[22]);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60, ctx->GetFpuBits(4));
                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[22]);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(1));
                                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[4], ctx->F[3]);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetFpuBits(2));
                                bool bcond87 = ctx->Cop1Condition;
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetFpuBits(0));
                                if (!bcond87)
                                {
                                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[3]);
                                    if (!ctx->Cop1Condition)
                                    {
                                        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[2], ctx->F[3]);
                                        if (!ctx->Cop1Condition)
                                        {
                                            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[3]);
                                            if (!ctx->Cop1Condition)
                                            {
                                                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[1]);
                                                if (!ctx->Cop1Condition)
                                                {
                                                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[2]);
                                                    if (!ctx->Cop1Condition)
                                                    {
                                                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[4], ctx->F[0]);
                                                        if (!ctx->Cop1Condition)
                                                        {
                                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12));
                                                            goto L27;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // The fallback quadruple 0.4, 0.5, 0.6, 0.7 replaces the values
                                // when the test fails. For example, scaled values (0.2, 0.2, 0.5,
                                // 0.9) fail on the tie.
                                ctx->SetS32(1, 1053556736);
                                ctx->SetU64(1, ctx->GetU64(1) | 52429ul);
                                ctx->SetFpuBits(0, ctx->GetU32(1));
                                ctx->SetS32(1, 1056964608);
                                ctx->SetFpuBits(1, ctx->GetU32(1));
                                ctx->SetS32(1, 1058603008);
                                ctx->SetU64(1, ctx->GetU64(1) | 39322ul);
                                ctx->SetFpuBits(2, ctx->GetU32(1));
                                ctx->SetS32(1, 1060306944);
                                ctx->SetU64(1, ctx->GetU64(1) | 13107ul);
                                ctx->SetFpuBits(3, ctx->GetU32(1));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetFpuBits(1));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetFpuBits(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60, ctx->GetFpuBits(3));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12));
                            L27:
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetU64(31, 0x305B3C);  // set return address
                                    ctx->SetS32(4, 112);
                                    sub_003C03B0(ctx, ram);
                                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x305B48);  // set return address
                                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                    sub_00302BC0(ctx, ram);
                                    ctx->SetS32(4, 112);
                                    ctx->SetU64(31, 0x305B54);  // set return address
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12, ctx->GetU32(2));
                                    sub_003C03B0(ctx, ram);
                                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x305B60);  // set return address
                                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                                    sub_00302BC0(ctx, ram);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 16, ctx->GetU32(2));
                                }
                                if (ctx->GetU64(18) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12));
                                }
                                else
                                {
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12));
                                    if (ctx->GetU64(5) == ctx->GetU64(0))
                                    {
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16));
                                    }
                                    else
                                    {
                                        ctx->SetU64(31, 0x305B80);  // set return address
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12));
                                        sub_00303708(ctx, ram);
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16));
                                    }
                                    if (ctx->GetU64(5) == ctx->GetU64(0))
                                    {
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12));
                                    }
                                    else
                                    {
                                        ctx->SetU64(31, 0x305B94);  // set return address
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16));
                                        sub_00303708(ctx, ram);
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12));
                                    }
                                }
                                ctx->SetU64(2, ctx->GetU64(20) ^ ctx->GetU64(18));
                                if (ctx->GetU64(2) == 0ul)
                                    ctx->SetU64(20, ctx->GetU64(19));
                                // Word +8 of the successor's first helper is set to 1, and the
                                // quadruple goes through the pointer at its +44. Word 0 of both
                                // helpers is then cleared.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(22));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12));
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetFpuBits(1));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetFpuBits(0));
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetFpuBits(1));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetFpuBits(0));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4));
                                bool bcond88 = ctx->GetU64(6) == ctx->GetU64(0);
                                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                if (bcond88) goto L32;
                                if (!(ctx->GetU64(6) == ctx->GetU64(18)))
                                {
                                    ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
                                    while (true)
                                    {
                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                                        if (ctx->GetU64(6) == ctx->GetU64(0))
                                        {
                                            ctx->SetU64(18, ctx->GetU64(20) + ctx->GetU64(0));
                                            goto L33;
                                        }
                                        if (ctx->GetU64(6) == ctx->GetU64(18))
                                            break;
                                        ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
                                    }
                                }
                                if (ctx->GetU64(6) == ctx->GetU64(0))
                                {
                                    ctx->SetU64(18, ctx->GetU64(20) + ctx->GetU64(0));
                                    goto L33;
                                }
                                bool bcond89 = !(ctx->GetU64(4) == ctx->GetU64(0));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                                if (bcond89) goto L20;
                                int bcond90 = 1;
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 4, ctx->GetU32(2));
                                if (bcond90 != 0) goto L31;
                            }
                        }
                    // L28: 10 halfwords, length 13: remove-only.
                    L28:
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                        ctx->SetS32(5, ctx->GetS32(5) + 28448);
                        ctx->SetU64(31, 0x305C38);  // set return address
                        ctx->SetS32(6, 10);
                        sub_003DFD30(ctx, ram);
                        bool bcond91 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(5, 5046272);
                        if (!bcond91)
                        {
                            ctx->SetU64(31, 0x305C48);  // set return address
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                            sub_003DFC40(ctx, ram);
                            bool bcond92 = !(ctx->GetU64(2) == ctx->GetU64(23));
                            ctx->SetS32(5, 5046272);
                            if (!bcond92)
                            {
                                bool bcond93 = ctx->GetU64(19) == ctx->GetU64(0);
                                ctx->SetU64(2, ctx->GetU64(20) ^ ctx->GetU64(18));
                                if (!bcond93)
                                {
                                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4));
                                    if (ctx->GetU64(2) == 0ul)
                                        ctx->SetU64(20, ctx->GetU64(19));
                                    bool bcond94 = ctx->GetU64(6) == ctx->GetU64(0);
                                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (bcond94) goto L32;
                                    if (ctx->GetU64(6) == ctx->GetU64(18)) goto L23;
                                    ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
                                    while (true)
                                    {
                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                                        if (ctx->GetU64(6) == ctx->GetU64(0))
                                        {
                                            ctx->SetU64(18, ctx->GetU64(20) + ctx->GetU64(0));
                                            goto L33;
                                        }
                                        if (ctx->GetU64(6) == ctx->GetU64(18))
                                            break;
                                        ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
                                    }
                                    goto L23;
                                }
                            }
                        }
                        // 8 halfwords, length 13: remove-only.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                        ctx->SetS32(5, ctx->GetS32(5) + 28472);
                        ctx->SetU64(31, 0x305CA8);  // set return address
                        ctx->SetS32(6, 8);
                        sub_003DFD30(ctx, ram);
                        bool bcond95 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(5, 5046272);
                        if (!bcond95)
                        {
                            ctx->SetU64(31, 0x305CB8);  // set return address
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                            sub_003DFC40(ctx, ram);
                            bool bcond96 = !(ctx->GetU64(2) == ctx->GetU64(23));
                            ctx->SetS32(5, 5046272);
                            if (!bcond96)
                            {
                                bool bcond97 = ctx->GetU64(19) == ctx->GetU64(0);
                                ctx->SetU64(2, ctx->GetU64(20) ^ ctx->GetU64(18));
                                if (!bcond97)
                                {
                                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4));
                                    if (ctx->GetU64(2) == 0ul)
                                        ctx->SetU64(20, ctx->GetU64(19));
                                    bool bcond98 = ctx->GetU64(6) == ctx->GetU64(0);
                                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (bcond98) goto L32;
                                    if (ctx->GetU64(6) == ctx->GetU64(18)) goto L23;
                                    ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
                                    while (true)
                                    {
                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                                        if (ctx->GetU64(6) == ctx->GetU64(0))
                                        {
                                            ctx->SetU64(18, ctx->GetU64(20) + ctx->GetU64(0));
                                            goto L33;
                                        }
                                        if (ctx->GetU64(6) == ctx->GetU64(18))
                                            break;
                                        ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
                                    }
                                    goto L23;
                                }
                            }
                        }
                        // 6 halfwords, length 11: remove-only.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                        ctx->SetS32(5, ctx->GetS32(5) + 28496);
                        ctx->SetU64(31, 0x305D18);  // set return address
                        ctx->SetS32(6, 6);
                        sub_003DFD30(ctx, ram);
                        bool bcond99 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(5, 5046272);
                        if (!bcond99)
                        {
                            ctx->SetU64(31, 0x305D28);  // set return address
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                            sub_003DFC40(ctx, ram);
                            ctx->SetS32(3, 11);
                            bool bcond100 = !(ctx->GetU64(2) == ctx->GetU64(3));
                            ctx->SetS32(5, 5046272);
                            if (!bcond100)
                            {
                                bool bcond101 = ctx->GetU64(19) == ctx->GetU64(0);
                                ctx->SetU64(2, ctx->GetU64(20) ^ ctx->GetU64(18));
                                if (!bcond101)
                                {
                                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4));
                                    if (ctx->GetU64(2) == 0ul)
                                        ctx->SetU64(20, ctx->GetU64(19));
                                    bool bcond102 = ctx->GetU64(6) == ctx->GetU64(0);
                                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (bcond102) goto L32;
                                    if (ctx->GetU64(6) == ctx->GetU64(18)) goto L23;
                                    ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
                                    while (true)
                                    {
                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                                        if (ctx->GetU64(6) == ctx->GetU64(0))
                                        {
                                            ctx->SetU64(18, ctx->GetU64(20) + ctx->GetU64(0));
                                            goto L33;
                                        }
                                        if (ctx->GetU64(6) == ctx->GetU64(18))
                                            break;
                                        ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
                                    }
                                    goto L23;
                                }
                            }
                        }
                        // 9 halfwords, length 16: remove-only.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                        ctx->SetS32(5, ctx->GetS32(5) + 28512);
                        ctx->SetU64(31, 0x305D88);  // set return address
                        ctx->SetS32(6, 9);
                        sub_003DFD30(ctx, ram);
                        bool bcond103 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(5, 5046272);
                        if (!bcond103)
                        {
                            ctx->SetU64(31, 0x305D98);  // set return address
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                            sub_003DFC40(ctx, ram);
                            ctx->SetS32(3, 16);
                            bool bcond104 = !(ctx->GetU64(2) == ctx->GetU64(3));
                            ctx->SetS32(5, 5046272);
                            if (!bcond104)
                            {
                                bool bcond105 = ctx->GetU64(19) == ctx->GetU64(0);
                                ctx->SetU64(2, ctx->GetU64(20) ^ ctx->GetU64(18));
                                if (!bcond105)
                                {
                                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4));
                                    if (ctx->GetU64(2) == 0ul)
                                        ctx->SetU64(20, ctx->GetU64(19));
                                    bool bcond106 = ctx->GetU64(6) == ctx->GetU64(0);
                                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (bcond106) goto L32;
                                    if (ctx->GetU64(6) == ctx->GetU64(18)) goto L23;
                                    ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
                                    while (true)
                                    {
                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                                        if (ctx->GetU64(6) == ctx->GetU64(0))
                                        {
                                            ctx->SetU64(18, ctx->GetU64(20) + ctx->GetU64(0));
                                            goto L33;
                                        }
                                        if (ctx->GetU64(6) == ctx->GetU64(18))
                                            break;
                                        ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
                                    }
                                    goto L23;
                                }
                            }
                        }
                        // 13 halfwords, length 20: remove-only.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                        ctx->SetS32(5, ctx->GetS32(5) + 28536);
                        ctx->SetU64(31, 0x305DF8);  // set return address
                        ctx->SetS32(6, 13);
                        sub_003DFD30(ctx, ram);
                        bool bcond107 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(5, 5046272);
                        if (!bcond107)
                        {
                            ctx->SetU64(31, 0x305E08);  // set return address
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                            sub_003DFC40(ctx, ram);
                            ctx->SetS32(3, 20);
                            bool bcond108 = !(ctx->GetU64(2) == ctx->GetU64(3));
                            ctx->SetS32(5, 5046272);
                            if (!bcond108)
                            {
                                bool bcond109 = ctx->GetU64(19) == ctx->GetU64(0);
                                ctx->SetU64(2, ctx->GetU64(20) ^ ctx->GetU64(18));
                                if (!bcond109)
                                {
                                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4));
                                    if (ctx->GetU64(2) == 0ul)
                                        ctx->SetU64(20, ctx->GetU64(19));
                                    bool bcond110 = ctx->GetU64(6) == ctx->GetU64(0);
                                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (bcond110) goto L32;
                                    if (ctx->GetU64(6) == ctx->GetU64(18)) goto L23;
                                    ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
                                    while (true)
                                    {
                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                                        if (ctx->GetU64(6) == ctx->GetU64(0))
                                        {
                                            ctx->SetU64(18, ctx->GetU64(20) + ctx->GetU64(0));
                                            goto L33;
                                        }
                                        if (ctx->GetU64(6) == ctx->GetU64(18))
                                            break;
                                        ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
                                    }
                                    goto L23;
                                }
                            }
                        }
                        // 7 halfwords, length 12: remove-only.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                        ctx->SetS32(5, ctx->GetS32(5) + 28568);
                        ctx->SetU64(31, 0x305E68);  // set return address
                        ctx->SetS32(6, 7);
                        sub_003DFD30(ctx, ram);
                        bool bcond111 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(5, 5046272);
                        if (!bcond111)
                        {
                            ctx->SetU64(31, 0x305E78);  // set return address
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                            sub_003DFC40(ctx, ram);
                            ctx->SetS32(3, 12);
                            bool bcond112 = !(ctx->GetU64(2) == ctx->GetU64(3));
                            ctx->SetS32(5, 5046272);
                            if (!bcond112)
                            {
                                bool bcond113 = ctx->GetU64(19) == ctx->GetU64(0);
                                ctx->SetU64(2, ctx->GetU64(20) ^ ctx->GetU64(18));
                                if (!bcond113)
                                {
                                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4));
                                    if (ctx->GetU64(2) == 0ul)
                                        ctx->SetU64(20, ctx->GetU64(19));
                                    bool bcond114 = ctx->GetU64(6) == ctx->GetU64(0);
                                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (bcond114) goto L32;
                                    if (ctx->GetU64(6) == ctx->GetU64(18)) goto L23;
                                    ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
                                    while (true)
                                    {
                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                                        if (ctx->GetU64(6) == ctx->GetU64(0))
                                        {
                                            ctx->SetU64(18, ctx->GetU64(20) + ctx->GetU64(0));
                                            goto L33;
                                        }
                                        if (ctx->GetU64(6) == ctx->GetU64(18))
                                            break;
                                        ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
                                    }
                                    goto L23;
                                }
                            }
                        }
                        // 7 halfwords with no length check: remove-only.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                        ctx->SetS32(5, ctx->GetS32(5) + 28584);
                        ctx->SetU64(31, 0x305ED8);  // set return address
                        ctx->SetS32(6, 7);
                        sub_003DFD30(ctx, ram);
                        bool bcond115 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(5, 5046272);
                        if (!bcond115)
                        {
                            bool bcond116 = ctx->GetU64(19) == ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(20) ^ ctx->GetU64(18));
                            if (!bcond116)
                            {
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4));
                                if (ctx->GetU64(2) == 0ul)
                                    ctx->SetU64(20, ctx->GetU64(19));
                                bool bcond117 = ctx->GetU64(6) == ctx->GetU64(0);
                                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                if (bcond117) goto L32;
                                if (ctx->GetU64(6) == ctx->GetU64(18)) goto L23;
                                ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
                                while (true)
                                {
                                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                                    if (ctx->GetU64(6) == ctx->GetU64(0))
                                    {
                                        ctx->SetU64(18, ctx->GetU64(20) + ctx->GetU64(0));
                                        goto L33;
                                    }
                                    if (ctx->GetU64(6) == ctx->GetU64(18))
                                        break;
                                    ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
                                }
                                goto L23;
                            }
                        }
                        // Last entry, 8 halfwords and length 13. No match keeps the piece at L34,
                        // and a match without a successor keeps it at L33.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                        ctx->SetS32(5, ctx->GetS32(5) + 28600);
                        ctx->SetU64(31, 0x305F38);  // set return address
                        ctx->SetS32(6, 8);
                        sub_003DFD30(ctx, ram);
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetU64(20, ctx->GetU64(18) + ctx->GetU64(0));
                            goto L34;
                        }
                        ctx->SetU64(31, 0x305F48);  // set return address
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                        sub_003DFC40(ctx, ram);
                        if (!(ctx->GetU64(2) == ctx->GetU64(23)))
                        {
                            ctx->SetU64(20, ctx->GetU64(18) + ctx->GetU64(0));
                            goto L34;
                        }
                        bool bcond118 = ctx->GetU64(19) == ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(20) ^ ctx->GetU64(18));
                        if (bcond118) goto L33;
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4));
                        if (ctx->GetU64(2) == 0ul)
                            ctx->SetU64(20, ctx->GetU64(19));
                        bool bcond119 = ctx->GetU64(6) == ctx->GetU64(0);
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                        if (bcond119) goto L32;
                        if (!(ctx->GetU64(6) == ctx->GetU64(18)))
                        {
                            ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
                            while (true)
                            {
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                                if (ctx->GetU64(6) == ctx->GetU64(0))
                                {
                                    ctx->SetU64(18, ctx->GetU64(20) + ctx->GetU64(0));
                                    goto L33;
                                }
                                if (ctx->GetU64(6) == ctx->GetU64(18))
                                    break;
                                ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
                            }
                        }
                        if (ctx->GetU64(6) == ctx->GetU64(0))
                        {
                            ctx->SetU64(18, ctx->GetU64(20) + ctx->GetU64(0));
                            goto L33;
                        }
                        bool bcond120 = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                        if (bcond120) goto L30;
                    // L29 and L30 bypass the matched piece, through its predecessor or through the
                    // holder head.
                    L29:
                        int bcond121 = 1;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                        if (bcond121 != 0) goto L31;
                    L30:
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 4, ctx->GetU32(2));
                    // L31: the unlinked piece goes to its virtual routine with r5 = 3, as in the
                    // teardown loop.
                    L31:
                        bool bcond122 = ctx->GetU64(6) == ctx->GetU64(0);
                        ctx->SetS32(5, 3);
                        if (!bcond122)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 44));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                            uint uVar4 = ctx->GetU32(3);
                            ctx->SetU64(31, 0x305FC8);  // set return address
                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(uVar4, ctx, ram);
                        }
                    // L32: r18 takes r20, so L33 leaves the last kept piece unchanged after a
                    // removal.
                    L32:
                        ctx->SetU64(18, ctx->GetU64(20) + ctx->GetU64(0));
                    }
                // L33 records r18 as the last kept piece. L34 moves to the successor saved at the
                // top, and the walk ends when that is zero.
                L33:
                    ctx->SetU64(20, ctx->GetU64(18) + ctx->GetU64(0));
                L34:
                    ctx->SetU64(18, ctx->GetU64(19) + ctx->GetU64(0));
                    bcond44 = !(ctx->GetU64(18) == ctx->GetU64(0));
                    ctx->SetS32(3, 5046272);
                } while (bcond44);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84));
            }
        }
        // Packer setup: r21 = 1 is the line-end value, F23 = 0.5, and F24 = 1.0 is the gap between
        // lines. F20, the current line top, starts at y1.
        ctx->SetS32(21, 1);
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(23, ctx->GetU32(1));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(24, ctx->GetU32(1));
        bool bcond123;
        do
        {
            ctx->SetU64(31, 0x306000);  // set return address
            ctx->SetS32(4, 16);
            // Each pass builds one line: a 16-byte line node is set up and appended to the
            // object's list as in the single-piece path.
            sub_003C03B0(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 5111808);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(2, ctx->GetS32(5) + -20272);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(2));
            bool bcond124 = !(ctx->GetU64(3) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
            if (!bcond124)
            {
                int bcond125 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(17));
                if (bcond125 != 0) goto L35;
            }
            while (true)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                    break;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(17));
        // L35: F21 is the running width and F22 the tallest piece. r19 is the end-of-line flag,
        // r20 the lift flag, and r18 the +20 count of the last placed piece.
        L35:
            ctx->SetFpuBits(21, ctx->GetU32(0));
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4));
            ctx->SetFpuBits(22, ctx->GetFpuBits(21));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(6));
            bool bcond126 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            if (!bcond126)
            {
                // Pieces are always taken from the holder's head, so lines consume the pieces in
                // order.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44));
                while (true)
                {
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
                    // The piece's virtual slot at table+32/+36 runs with self+32 in F12 before its
                    // size is read.
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 32));
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36));
                    uint uVar5 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x306090);  // set return address
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(uVar5, ctx, ram);
                    ctx->SetFpuBits(0, ctx->GetU32(0));
                    // An empty line accepts the piece unconditionally, so a piece wider than the
                    // span gets a line to itself. Otherwise running width plus the piece's +36
                    // must be strictly below the span; for example, 60 + 45 = 105 against 100 ends
                    // the line and leaves the piece for the next line.
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[21], ctx->F[0]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4));
                    }
                    else
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                        ctx->F[0] = Ps2Float.Add(ctx->F[21], ctx->F[0]);
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                        if (!ctx->Cop1Condition)
                        {
                            ctx->SetS32(19, 1);
                            goto L37;
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4));
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    bool bcond127 = ctx->GetU64(2) == ctx->GetU64(0);
                    // The piece is popped from the holder. If more pieces remain, a nonzero +24
                    // triggers the virtual slot at table+24/+28, and a nonzero +20 sets the
                    // end-of-line flag.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 4, ctx->GetU32(2));
                    if (!bcond127)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28));
                            uint uVar6 = ctx->GetU32(3);
                            ctx->SetU64(31, 0x3060F4);  // set return address
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(uVar6, ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
                        }
                        if (ctx->GetU64(2) != 0ul)
                            ctx->SetU64(19, ctx->GetU64(21));
                    }
                    // The piece is appended to the line node's children. It gets the line at +4
                    // and a zero next word, and its +36 is added to the running width.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                    bool bcond128 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    if (!bcond128)
                    {
                        int bcond129 = 1;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(16));
                        if (bcond129 != 0) goto L36;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        while (true)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                                break;
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        }
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                    }
                L36:
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
                    // A piece taller than F22 raises it and resets the lift flag. The flag becomes
                    // 1 when that piece's first helper has a nonzero word 0 and a +36 above
                    // self+32.
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[22], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(17));
                    ctx->F[21] = Ps2Float.Add(ctx->F[21], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                    bool bcond130 = !ctx->Cop1Condition;
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
                    if (!bcond130)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                        ctx->SetFpuBits(22, ctx->GetFpuBits(1));
                        bool bcond131 = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!bcond131)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                            bool bcond132 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
                            if (!bcond132)
                            {
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 32));
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                                if (ctx->Cop1Condition)
                                    ctx->SetS32(20, 1);
                            }
                        }
                    }
                    // self+36 is raised to the running width when it is smaller.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[21]);
                    if (ctx->Cop1Condition)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36, ctx->GetFpuBits(21));
                    }
                    else
                    {
                        int bcond133 = 1;
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4));
                        if (bcond133 != 0) goto L38;
                    }
                L37:
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4));
                // L38: the line ends when the end-of-line flag is set or the holder is empty.
                L38:
                    bool bcond134 = !(ctx->GetU64(19) == ctx->GetU64(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84));
                    if (bcond134) goto L39;
                    if (ctx->GetU64(16) == ctx->GetU64(0))
                        break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44));
                }
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84));
        // L39: while F20 still equals y1, a set lift flag raises the top by (F22 − sp+36) / 2 and
        // stores it in self+48. For example, a tallest piece of 20 and a run height of 16 raise
        // the top by 2.
        L39:
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[20], ctx->F[0]);
            if (!ctx->Cop1Condition)
            {
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            }
            else
            {
                bool bcond135 = ctx->GetU64(20) == ctx->GetU64(0);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                if (!bcond135)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[22], ctx->F[0]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[23]);
                    ctx->F[20] = Ps2Float.Sub(ctx->F[20], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 48, ctx->GetFpuBits(20));
                }
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            }
            bool bcond136 = ctx->GetU64(16) == ctx->GetU64(0);
            // F4 = top + tallest. Every piece on the line gets +32 = top + tallest / 2, which
            // centres it on the tallest piece.
            ctx->F[4] = Ps2Float.Add(ctx->F[20], ctx->F[22]);
            if (!bcond136)
            {
                ctx->SetS32(1, 1056964608);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[0] = Ps2Float.Mul(ctx->F[22], ctx->F[0]);
                ctx->F[0] = Ps2Float.Add(ctx->F[20], ctx->F[0]);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                while (true)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetFpuBits(0));
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    if (ctx->GetU64(16) == ctx->GetU64(0))
                        break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
            }
            // F2 sums the line's +36 values, and self+44 is raised to that sum when smaller.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetFpuBits(2, ctx->GetU32(0));
            bool bcond137 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 44));
            if (!bcond137)
            {
                bool bcond138;
                do
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    bcond138 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                } while (bcond138);
            }
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[2]);
            bool bcond139 = !ctx->Cop1Condition;
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
            if (!bcond139)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 44, ctx->GetFpuBits(2));
            // The line's left x uses self+40 as for the single piece: x1, x2 − line width, or x1 +
            // span/2 − width/2.
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 40));
            bool bcond140 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84));
            if (!bcond140)
            {
                int bcond141 = 1;
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                if (bcond141 != 0) goto L41;
            }
            bool bcond142 = !(ctx->GetU64(2) == ctx->GetU64(21));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            if (!bcond142)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88));
                int bcond143 = 1;
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                if (bcond143 != 0) goto L40;
            }
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[23]);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[23]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->F[3] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        L40:
            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[2]);
        // L41: each piece gets +28 = left + its own width / 2, and left then advances by that
        // width, so pieces sit edge to edge. For example, left 40 with widths 10 and 20 gives
        // centres 45 and 60.
        L41:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            bool bcond144 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
            if (!bcond144)
            {
                ctx->SetS32(1, 1056964608);
                ctx->SetFpuBits(2, ctx->GetU32(1));
                bool bcond145;
                do
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                    ctx->F[1] = Ps2Float.Add(ctx->F[3], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 28, ctx->GetFpuBits(1));
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    bcond145 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
                } while (bcond145);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
            }
            // Next top = top + tallest + 1.0, and self+52 counts one more line.
            ctx->F[20] = Ps2Float.Add(ctx->F[4], ctx->F[24]);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 52));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            // If the last placed piece has n > 0 at +20, n is clamped to 20 and (n − 1) × sp+36 is
            // added to the top. For example, n = 3 with a height of 16 adds 32.
            bool bcond146 = ctx->GetS64(18) <= 0L;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 52, ctx->GetU32(2));
            if (!bcond146)
            {
                ctx->SetU64(2, (ulong)(ctx->GetS64(18) < 21L ? 1 : 0));
                ctx->SetS32(3, 20);
                if (ctx->GetU64(2) == 0ul)
                    ctx->SetU64(18, ctx->GetU64(3));
                ctx->SetU64(4, (ulong)(ctx->GetS64(18) < 2L ? 1 : 0));
                if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4));
                    goto L42;
                }
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                bool bcond147;
                do
                {
                    ctx->SetS32(18, ctx->GetS32(18) + -1);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(18) < 2L ? 1 : 0));
                    bcond147 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[0]);
                } while (bcond147);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4));
        // The packer repeats while the holder still has pieces. An empty holder still yields one
        // empty line node on the first pass.
        L42:
            bcond123 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
        } while (bcond123);
        // self+48 becomes the final top minus its stored top minus 1, which removes the last gap.
        // For example, a top of 10 and two lines of 8 give 28 − 10 − 1 = 17.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 48));
        ctx->F[0] = Ps2Float.Sub(ctx->F[20], ctx->F[0]);
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        bool bcond148 = ctx->GetU64(30) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 48, ctx->GetFpuBits(0));
        // The emptied holder goes to its virtual routine with r5 = 3.
        if (!bcond148)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 12));
            ctx->SetS32(5, 3);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint uVar7 = ctx->GetU32(3);
            ctx->SetU64(31, 0x306388);  // set return address
            ctx->SetS32(4, ctx->GetS32(30) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(uVar7, ctx, ram);
        }
    // L43: the callee-saved registers are reloaded from the offsets used on entry, the frame is
    // released, and OnReturn resumes at r31. Both the single-piece jump and the packer end here.
    L43:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 304));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 296));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 288));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 280));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 272));
        ctx->SetS32(29, ctx->GetS32(29) + 320);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
