/*
 * Works on the object whose address arrives in register 4, using a shared block at a fixed base
 * address, and reads and writes emulated registers and memory only through CpuContext and
 * Ps2Memory. Three early checks end the call after zeroing the word at offset 48 of the object: a
 * zero word in the shared block, a zero result from sub_002E1A90, or a linked object whose state
 * or counters rule it out. Otherwise it builds a chain of entries described by a header in its own
 * stack frame, edits that chain using the results of indirect calls, and, when it holds more than
 * one entry, reorders it in repeated passes that compare squared distances from a reference point.
 * A non-empty chain then goes to sub_00349418 if the shared block names a target. After that the
 * object's own table routine and sub_003DD0C0 run. Registers 16 to 21 and 31 are saved after the
 * entry check and restored before OnReturn, so every later path ends in the same epilogue.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Numerics;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0014BF60(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, the function returns before the stack pointer moves or
        // any register is saved, so nothing needs undoing.
        if (RuntimeDispatcher.CheckEntry(0x0014BF60, ctx, ram)) return;
        // Register 29 is the stack pointer. This reserves a 208-byte frame: the header at offsets
        // 0 to 8, three-float buffers at 16, 32 and 48, scratch at 64 to 88, and saved registers
        // from 96 up.
        ctx->SetS32(29, ctx->GetS32(29) + -208);
        ctx->SetS32(2, 5308416);
        // The saves are interleaved with the copies on purpose: register 21 is stored here before
        // the next copy overwrites it with the base, and register 19 is stored before it receives
        // the incoming object pointer.
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetVec(19));
        // Adding register 0, which always reads as zero, acts as a plain copy. Register 21 keeps
        // the base so that base plus 19376 can be rebuilt near the end, after register 2 has been
        // reused.
        ctx->SetU64(21, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 192), ctx->GetVec(16));
        // Register 19 holds the incoming object for the whole call, because register 4 is
        // overwritten by every call that follows.
        ctx->SetU64(19, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176), ctx->GetVec(17));
        // 5308416 + 19376 = 5327792. The word at offset 80 of this address decides the first early
        // exit.
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + 19376));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 80)));
        // This exit and the next two all store zero at offset 48 of the object. The path that runs
        // the body never writes that word.
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 48), ctx->GetU32(0));
        }
        else
        {
            ctx->SetU64(31, 0x0014BFA4);
            sub_002E1A90(ctx, ram);
            // Register 2 holds the callee's result, and zero here means the call failed.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 48), ctx->GetU32(0));
            }
            else
            {
                // The word at offset 124 of the object points to a linked object. When it is zero
                // the body runs without any state check.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 124)));
                bool noObject = ctx->GetU64(4) == ctx->GetU64(0);
                bool runBody = noObject;
                // The value 3 is loaded before the branch because the state comparison below uses
                // it.
                ctx->SetS32(2, 3);
                if (!noObject)
                {
                    // A signed 16-bit state is read at offset 1352 of the linked object. When it
                    // equals 3 the body is skipped and register 16 is never set, which does no
                    // harm because it goes unused on that path.
                    ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(4) + 1352)));
                    bool sameState = ctx->GetU64(3) == ctx->GetU64(2);
                    // Register 2 points 540 bytes into the linked object, so the reads at 768 and
                    // 772 reach offsets 1308 and 1312.
                    ctx->SetS32(2, unchecked(ctx->GetS32(4) + 540));
                    if (!sameState)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 768)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 772)));
                        ctx->SetS32(3, unchecked(ctx->GetS32(3) - ctx->GetS32(4)));
                        // The body runs when the word at 1312 minus the word at 1308 is zero or
                        // less. For example, 10 and 10 gives 0 and the body runs, while 10 at 1308
                        // and 12 at 1312 gives 2 and it does not.
                        runBody = ctx->GetS64(3) <= 0;
                        ctx->SetS32(16, 5308416);
                    }
                    if (!runBody)
                    {
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 48), ctx->GetU32(0));
                    }
                }
                else
                {
                    ctx->SetS32(16, 5308416);
                }
                if (runBody)
                {
                    // The three header words at offsets 0, 4 and 8 of the frame start as 0, 0 and
                    // 1. Register 29 itself is then passed as the header's address to sub_00337308
                    // (with 8 in register 5) and to every later chain helper.
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0));
                    ctx->SetS32(2, 1);
                    // Register 17 keeps the base so that base plus 19760 can be rebuilt at the
                    // reorder stage. Register 16 is then moved to that address, whose words at 372
                    // and 376 are pointers used here.
                    ctx->SetU64(17, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(2));
                    ctx->SetS32(16, unchecked(ctx->GetS32(16) + 19760));
                    ctx->SetS32(5, 8);
                    // Arguments are set up before the call: register 4 gets the word at offset 4
                    // of the object named at 376, register 5 gets 8, and register 6 gets the
                    // header address.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 376)));
                    ctx->SetU64(6, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                    // Register 31 gets the address to resume at before each call, the same
                    // convention this function follows when it hands register 31 to OnReturn.
                    ctx->SetU64(31, 0x0014C010);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4)));
                    sub_00337308(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 372)));
                    ctx->SetU64(31, 0x0014C01C);
                    ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    // sub_002537D0 receives the object named at offset 372 and a zero second
                    // argument. A zero result, or a zero signed 16-bit count at offset 4 of the
                    // result, skips all chain editing.
                    sub_002537D0(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                    }
                    else
                    {
                        ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 4)));
                        bool emptyCount = ctx->GetU64(5) == ctx->GetU64(0);
                        ctx->SetS32(2, 5308416);
                        if (!emptyCount)
                        {
                            ctx->SetU64(31, 0x0014C038);
                            // The uint addition wraps, so this offset subtracts 22908: 5308416 -
                            // 22908 = 5285508.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944388)));
                            sub_00255750(ctx, ram);
                            // Register 16 now holds the object returned by sub_00255750, and each
                            // indirect call below uses its table.
                            ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 80)));
                            // In an indirect call, the word at offset 80 (or at offset 0 for a
                            // chain node) points to a table. A signed 16-bit value at the slot is
                            // added to the object pointer to form register 4, and the following
                            // word is the target address.
                            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 176)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 180)));
                            uint t1860 = ctx->GetU32(2);
                            ctx->SetU64(31, 0x0014C050);
                            ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(t1860, ctx, ram);
                            ctx->SetU64(5, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                            // A zero result from the first indirect call, or a zero result from
                            // the second one on that returned entry, leaves the chain untouched.
                            bool noEntry = ctx->GetU64(5) == ctx->GetU64(0);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                            if (!noEntry)
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))));
                                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 312)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 316)));
                                uint t1861 = ctx->GetU32(2);
                                ctx->SetU64(31, 0x0014C070);
                                ctx->SetS32(4, unchecked(ctx->GetS32(5) + ctx->GetS32(4)));
                                RuntimeDispatcher.CallIndirect(t1861, ctx, ram);
                                bool rejected = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                                if (!rejected)
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 80)));
                                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 176)));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 180)));
                                    uint t1862 = ctx->GetU32(2);
                                    ctx->SetU64(31, 0x0014C08C);
                                    ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
                                    RuntimeDispatcher.CallIndirect(t1862, ctx, ram);
                                    // Register 5 starts at the chain's first node, and register 3
                                    // holds the value to find.
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                                    ctx->SetU64(3, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                                    while (true)
                                    {
                                        // The walk follows the link at offset 8 of each node and
                                        // stops at the first node whose word 0 equals register 3.
                                        // That node goes to sub_003DCE68 together with the header.
                                        // If no node matches, the walk ends at a zero link and
                                        // nothing is passed.
                                        if (ctx->GetU64(5) == ctx->GetU64(0))
                                        {
                                            // Register 3 was used as the search key, so it is
                                            // reloaded with the table of the object in register 16
                                            // before the next indirect call.
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 80)));
                                            break;
                                        }
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))));
                                        if (ctx->GetU64(2) == ctx->GetU64(3))
                                        {
                                            ctx->SetU64(31, 0x0014C0B8);
                                            ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                                            sub_003DCE68(ctx, ram);
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 80)));
                                            break;
                                        }
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8)));
                                    }
                                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 176)));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 180)));
                                    uint t1866 = ctx->GetU32(2);
                                    ctx->SetU64(31, 0x0014C0CC);
                                    ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
                                    RuntimeDispatcher.CallIndirect(t1866, ctx, ram);
                                    // The result of this indirect call is passed with the header
                                    // to sub_003DCED0.
                                    ctx->SetU64(5, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                                    ctx->SetU64(31, 0x0014C0D8);
                                    ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                                    sub_003DCED0(ctx, ram);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                                }
                            }
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                        }
                    }
                    // On every path that reaches this point, register 2 holds the header's
                    // first-node word. It is copied to register 3 so that the later check for an
                    // empty chain still sees it when the reordering is skipped.
                    bool listEmpty = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(3, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    if (!listEmpty)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));
                        // Reordering happens only when the first-node word differs from the header
                        // word at offset 4. An empty chain, or one where the two words match, goes
                        // straight to the hand-off.
                        bool singleEntry = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetS32(2, unchecked(ctx->GetS32(17) + 19760));
                        if (!singleEntry)
                        {
                            // The object named at offset 372 of base plus 19760 is asked, through
                            // the same table scheme, for another object. Slot 248 of that object's
                            // table then fills the three floats at frame offsets 16, 20 and 24,
                            // which serve as the reference point.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 372)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 80)));
                            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 176)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 180)));
                            uint t1867 = ctx->GetU32(2);
                            ctx->SetU64(31, 0x0014C108);
                            ctx->SetS32(4, unchecked(ctx->GetS32(5) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(t1867, ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                            ctx->SetS32(5, unchecked(ctx->GetS32(29) + 16));
                            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 248)));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 252)));
                            uint t1868 = ctx->GetU32(6);
                            ctx->SetU64(31, 0x0014C120);
                            ctx->SetS32(4, unchecked(ctx->GetS32(2) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(t1868, ctx, ram);
                            bool changed;
                            // Each pass walks the chain from the head and compares each node with
                            // the next one. Register 20 records whether any pair was reordered,
                            // and passes repeat until one pass makes no change.
                            do
                            {
                                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                                ctx->SetU64(20, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                                ctx->SetU64(3, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                                bool noFirst = ctx->GetU64(3) == ctx->GetU64(0);
                                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
                                // A pass compares nothing unless there is a head, it has a
                                // non-zero link, and the link does not point back to the head
                                // itself.
                                if (!noFirst && ctx->GetU64(18) != ctx->GetU64(0) && ctx->GetU64(3) != ctx->GetU64(18))
                                {
                                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
                                    while (true)
                                    {
                                        // Slot 248 of the current node's object fills frame
                                        // offsets 32 to 40, and slot 248 of the next node's object
                                        // fills offsets 48 to 56.
                                        ctx->SetS32(5, unchecked(ctx->GetS32(29) + 32));
                                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18))));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6))));
                                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 248)));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 252)));
                                        uint t1869 = ctx->GetU32(3);
                                        ctx->SetU64(31, 0x0014C164);
                                        ctx->SetS32(4, unchecked(ctx->GetS32(6) + ctx->GetS32(4)));
                                        RuntimeDispatcher.CallIndirect(t1869, ctx, ram);
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                                        ctx->SetS32(5, unchecked(ctx->GetS32(29) + 48));
                                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 248)));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 252)));
                                        uint t1870 = ctx->GetU32(3);
                                        ctx->SetU64(31, 0x0014C17C);
                                        ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
                                        RuntimeDispatcher.CallIndirect(t1870, ctx, ram);
                                        // Each compared value is the squared distance to the
                                        // reference point, so no square root is taken. For
                                        // example, with reference (0,0,0), current (3,4,0) gives
                                        // 25 and next (1,1,1) gives 3.
                                        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
                                        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 20)));
                                        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 24)));
                                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36)));
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 40)));
                                        ctx->F[3] = Ps2Float.Sub(ctx->F[5], ctx->F[3]);
                                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 52)));
                                        ctx->F[1] = Ps2Float.Sub(ctx->F[6], ctx->F[1]);
                                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 56)));
                                        ctx->F[0] = Ps2Float.Sub(ctx->F[8], ctx->F[0]);
                                        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
                                        ctx->F[6] = Ps2Float.Sub(ctx->F[6], ctx->F[2]);
                                        ctx->F[8] = Ps2Float.Sub(ctx->F[8], ctx->F[4]);
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetFpuBits(3));
                                        ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[7]);
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 68), ctx->GetFpuBits(1));
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 72), ctx->GetFpuBits(0));
                                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 84), ctx->GetFpuBits(6));
                                        ctx->F[4] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetFpuBits(5));
                                        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 88), ctx->GetFpuBits(8));
                                        // The unaligned left and right double-word pair moves the
                                        // next node's x and y differences from offsets 80 to 87
                                        // into 64 to 71, and the word at 88 moves to 72. This
                                        // overwrites the current node's stored differences, whose
                                        // squares are already held in F1, F3 and F4.
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 87));
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 80));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 88)));
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 71));
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 64));
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 72), ctx->GetU32(3));
                                        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[1]);
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
                                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 68)));
                                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 72)));
                                        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
                                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                                        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[4]);
                                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                                        // The test is strictly less than, so a pair at equal
                                        // distances is left alone and does not set the flag.
                                        // Without that, equal entries could keep the passes going.
                                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[3]);
                                        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                                        // When the next node is nearer, the current node goes to
                                        // sub_003DCE68 and the next node goes to sub_003DD028
                                        // along with the current node's payload word. The cursor
                                        // moves to the next node and the flag is set.
                                        if (ctx->Cop1Condition)
                                        {
                                            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
                                            ctx->SetU64(31, 0x0014C23C);
                                            ctx->SetU64(17, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                                            sub_003DCE68(ctx, ram);
                                            ctx->SetS32(20, 1);
                                            ctx->SetU64(6, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                                            ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                                            ctx->SetU64(31, 0x0014C250);
                                            ctx->SetU64(5, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                                            sub_003DD028(ctx, ram);
                                        }
                                        // The walk advances through offset 8 and stops at a zero
                                        // link or at a node that links to itself.
                                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
                                        if (ctx->GetU64(17) == ctx->GetU64(0))
                                        {
                                            break;
                                        }
                                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
                                        if (ctx->GetU64(18) == ctx->GetU64(0) || (ctx->GetU64(17) == ctx->GetU64(18)))
                                        {
                                            break;
                                        }
                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
                                    }
                                }
                                // The head is reloaded after each pass because the helpers may
                                // have changed it, and that value also feeds the empty check after
                                // the loop.
                                changed = ctx->GetU64(20) != ctx->GetU64(0);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                            } while (changed);
                        }
                    }
                    bool noHead = ctx->GetU64(3) == ctx->GetU64(0);
                    // Register 21 still holds the base, so this rebuilds base plus 19376. The word
                    // at offset 204 there selects the target for sub_00349418.
                    ctx->SetS32(2, unchecked(ctx->GetS32(21) + 19376));
                    if (!noHead)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 204)));
                        bool noTarget = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                        if (!noTarget)
                        {
                            // sub_00349418 receives the target, the header, the constant 1, and
                            // the object's words at offsets 168 and 200. Offset 200 is then
                            // cleared whether or not a target was present, but only when the chain
                            // is non-empty.
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 168)));
                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 200)));
                            ctx->SetU64(31, 0x0014C29C);
                            ctx->SetS32(6, 1);
                            sub_00349418(ctx, ram);
                        }
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 200), ctx->GetU32(0));
                    }
                    // The incoming object's table, read from its offset 104, supplies the slot at
                    // 128/132, which is called with register 4 set to the object plus the signed
                    // adjustment.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 104)));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 128)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 132)));
                    uint t1871 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x0014C2B4);
                    ctx->SetS32(4, unchecked(ctx->GetS32(19) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(t1871, ctx, ram);
                    ctx->SetU64(31, 0x0014C2BC);
                    ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                    // The header is passed to sub_003DD0C0 last, after every use of the chain in
                    // this function.
                    sub_003DD0C0(ctx, ram);
                }
            }
        }
        // This epilogue is shared by every path after the entry check. It reverses the saves made
        // on entry and releases the 208-byte frame before returning through register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 192)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 208));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
