/*
 * Two routines that work on guest memory through a CpuContext register file and a raw RAM pointer,
 * using the MIPS register roles the code shows: register 29 is the stack pointer, 31 the return
 * address, 4 to 7 carry arguments, 2 the result, 0 always reads as zero, and 16 to 23 are saved on
 * entry and restored on exit. sub_00115A88 walks the node list at +4 of the owner in its first
 * argument and tears down each attached object, then releases the owner's table at +12.
 * sub_00115BC8 runs the same teardown, then gets a new table from sub_004127D8 and builds one
 * object for each occupied 8-byte entry, registering each with the owner. Both leave through
 * RuntimeDispatcher.OnReturn with the return address restored from the stack.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Tears down everything attached to the owner passed in register 4, then releases its table;
    /// bit 0 of the second argument (register 5) decides whether sub_003C0480 also runs on the
    /// owner at the end.
    /// </summary>
    public static unsafe void sub_00115A88(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports this entry as already handled, the body is skipped entirely,
        // so no stack frame is built and nothing is saved.
        if (RuntimeDispatcher.CheckEntry(0x115A88u, ctx, ram)) return;

        // Opens a 112-byte frame. The saved registers go at offsets 16 to 96 and the return
        // address at 0, and every one is reloaded from these same offsets before the frame is
        // popped.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
        // Adding register 0, which is always zero, is a plain move: the owner pointer is kept in
        // saved register 17 so it survives the calls below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The word at owner+4 is the list head. A zero head skips the whole loop and goes straight
        // to the table release.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)));
        bool cond3 = ctx->GetU64(3) == ctx->GetU64(0);
        // Keeps the second argument in saved register 21, because register 5 is overwritten by the
        // calls before bit 0 of this value is tested at the end.
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        if (!cond3)
        {
            // Register 19 holds a base address that is reused as base+11704 for the first argument
            // of sub_0040DE70 and sub_0040DD78. Register 20 holds the constant 1 that the word at
            // object+96 is compared against.
            ctx->SetS32(19, 5767168);
            ctx->SetS32(20, 1);
            // The word at owner+8 acts as a gate: while it is zero, nodes are stepped over without
            // touching their objects. It is read again before each further node, so a callee can
            // change it partway through the walk.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)));
            while (true)
            {
                // Each node holds its object pointer at +0 and the next node at +4. The next
                // pointer is kept in saved register 18 because register 3 is overwritten while the
                // object is handled.
                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0)));
                bool cond1 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4)));
                if (!cond1)
                {
                    bool cond16 = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetU64(3, ctx->GetU64(18) + ctx->GetU64(0));
                    if (!cond16)
                    {
                        // A nonzero word at object+88 picks the branch that calls through that
                        // pointer. Otherwise the object is handled only when +92 is nonzero and
                        // +96 equals 1.
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88)));
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 92)));
                            if (ctx->GetU64(5) != ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96)));
                                bool cond2 = ctx->GetU64(2) != ctx->GetU64(20);
                                ctx->SetS32(4, ctx->GetS32(19) + 11704);
                                if (!cond2)
                                {
                                    // The return address is the entry plus 4 times the instruction
                                    // index, here 0x115A88 + 184 = 0x115B40. The callee hands this
                                    // value to OnReturn.
                                    ctx->SetU64(31, 0x115A88u + (ulong)(uint)(46 * 4));
                                    ctx->SetS32(6, 1);
                                    sub_0040DE70(ctx, ram);
                                    // After sub_0040DE70 has received +92 in register 5, the
                                    // fields +100 and +92 are zeroed, so a second teardown finds
                                    // +92 zero and skips this call.
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 100, ctx->GetU32(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 92, ctx->GetU32(0));
                                }
                            }
                        }
                        else
                        {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 320)));
                            // Sets the bits of 5120 in the word at +320 of the object held at +88,
                            // and leaves its other bits as they are.
                            ctx->SetU64(2, ctx->GetU64(2) | 5120);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 320, ctx->GetU32(2));
                            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88)));
                            // Makes a virtual-style call. The word at +324 of the held object
                            // points to a record whose signed halfword at +32 adjusts the object
                            // pointer and whose word at +36 is the call target. For example, a
                            // halfword of 0xFFF8 passes the object address minus 8 in register 4.
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 324)));
                            ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 32))));
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36)));
                            uint target = ctx->GetU32(3);
                            ctx->SetU64(31, 0x115A88u + (ulong)(uint)(33 * 4));
                            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 92)));
                            ctx->SetS32(4, ctx->GetS32(19) + 11704);
                            ctx->SetU64(31, 0x115A88u + (ulong)(uint)(37 * 4));
                            ctx->SetS32(6, 1);
                            sub_0040DD78(ctx, ram);
                            // Zeroing +88 after sub_0040DD78 means a later pass over this object
                            // takes the other branch.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88, ctx->GetU32(0));
                        }
                        ctx->SetU64(31, 0x115A88u + (ulong)(uint)(50 * 4));
                        // Both branches end here for every non-null object: the result of
                        // sub_003BD250 becomes the first argument and the object the second
                        // argument of sub_003BFF60.
                        sub_003BD250(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x115A88u + (ulong)(uint)(53 * 4));
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003BFF60(ctx, ram);
                    }
                }
                // The loop ends at the first node whose next pointer is zero.
                ctx->SetU64(3, ctx->GetU64(18) + ctx->GetU64(0));
                if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)));
            }
        }
        ctx->SetU64(31, 0x115A88u + (ulong)(uint)(58 * 4));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // sub_003DD0C0 runs on the owner once before the table at +12 is released and once after.
        sub_003DD0C0(ctx, ram);
        // A nonzero table pointer at +12 is passed in register 4 to sub_004525B8, and then the
        // field is cleared.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12)));
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x115A88u + (ulong)(uint)(63 * 4));
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(0));
        }
        ctx->SetU64(31, 0x115A88u + (ulong)(uint)(66 * 4));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003DD0C0(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(21) & 1);
        bool cond4 = ctx->GetU64(2) != ctx->GetU64(0);
        // Saved register 16 is restored before the branch and read again after sub_003C0480, so
        // the value restored on exit comes from the stack slot on both paths.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        if (cond4)
        {
            ctx->SetU64(31, 0x115A88u + (ulong)(uint)(71 * 4));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // Control goes back to the dispatcher with the caller's return address, which was reloaded
        // from offset 0 of the frame.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Rebuilds the objects of the owner passed in register 4 from a new table. Register 5 points
    /// to a 64-byte block that is copied into each new object, and register 6 is passed to
    /// sub_004127D8. It returns 1 in register 2 when a table with entries was obtained, and 0
    /// otherwise.
    /// </summary>
    public static unsafe void sub_00115BC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x115BC8u, ctx, ram)) return;

        // Opens a 144-byte frame that saves registers 16 to 23 and the return address. The
        // teardown below uses registers 18 and 22 where sub_00115A88 used 19 and 20, and keeps the
        // next pointer in register 17.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4)));
        bool cond3 = ctx->GetU64(3) == ctx->GetU64(0);
        // The third argument is held in saved register 21 until it is passed to sub_004127D8.
        // Register 21 is later reused for the entry count.
        ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
        if (!cond3)
        {
            ctx->SetS32(18, 5767168);
            ctx->SetS32(22, 1);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8)));
            while (true)
            {
                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0)));
                bool cond1 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4)));
                if (!cond1)
                {
                    bool cond16 = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetU64(3, ctx->GetU64(17) + ctx->GetU64(0));
                    if (!cond16)
                    {
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88)));
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 92)));
                            if (ctx->GetU64(5) != ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96)));
                                bool cond2 = ctx->GetU64(2) != ctx->GetU64(22);
                                ctx->SetS32(4, ctx->GetS32(18) + 11704);
                                if (!cond2)
                                {
                                    ctx->SetU64(31, 0x115BC8u + (ulong)(uint)(48 * 4));
                                    ctx->SetS32(6, 1);
                                    sub_0040DE70(ctx, ram);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 100, ctx->GetU32(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 92, ctx->GetU32(0));
                                }
                            }
                        }
                        else
                        {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 320)));
                            ctx->SetU64(2, ctx->GetU64(2) | 5120);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 320, ctx->GetU32(2));
                            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88)));
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 324)));
                            ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 32))));
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36)));
                            uint target = ctx->GetU32(3);
                            ctx->SetU64(31, 0x115BC8u + (ulong)(uint)(35 * 4));
                            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 92)));
                            ctx->SetS32(4, ctx->GetS32(18) + 11704);
                            ctx->SetU64(31, 0x115BC8u + (ulong)(uint)(39 * 4));
                            ctx->SetS32(6, 1);
                            sub_0040DD78(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88, ctx->GetU32(0));
                        }
                        ctx->SetU64(31, 0x115BC8u + (ulong)(uint)(52 * 4));
                        sub_003BD250(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x115BC8u + (ulong)(uint)(55 * 4));
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003BFF60(ctx, ram);
                    }
                }
                ctx->SetU64(3, ctx->GetU64(17) + ctx->GetU64(0));
                if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8)));
            }
        }
        ctx->SetU64(31, 0x115BC8u + (ulong)(uint)(60 * 4));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_003DD0C0(ctx, ram);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12)));
        // Both paths leave the same base in register 4. The else path first releases the old table
        // and clears +12, so no old table pointer survives into the call below.
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, 5767168);
        }
        else
        {
            ctx->SetU64(31, 0x115BC8u + (ulong)(uint)(65 * 4));
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12, ctx->GetU32(0));
            ctx->SetS32(4, 5767168);
        }
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        // Calls sub_004127D8 with base+8320, the third argument, and zero in registers 6 and 7.
        // Its result is stored at owner+12 even when it is zero.
        ctx->SetS32(4, ctx->GetS32(4) + 8320);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x115BC8u + (ulong)(uint)(72 * 4));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004127D8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12, ctx->GetU32(4));
        bool cond5 = ctx->GetU64(4) == ctx->GetU64(0);
        // The result defaults to 0, which is returned unchanged when sub_004127D8 gave a null
        // table.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!cond5)
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24)));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20)));
            // Counts the 8-byte entries between the words at +20 and +24 of the table. For
            // example, 0x1000 and 0x1030 give 0x30 >> 3 = 6 entries.
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            ctx->SetS32(21, ctx->GetS32(2) >> 3);
            if (ctx->GetU64(21) == ctx->GetU64(0))
            {
                // An empty table is released and cleared right away, and the routine returns 0.
                ctx->SetU64(31, 0x115BC8u + (ulong)(uint)(84 * 4));
                sub_004525B8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12, ctx->GetU32(0));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                // The count is tested as signed: a negative difference skips the loop but still
                // returns 1.
                bool cond6 = ctx->GetS64(21) > 0;
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                if (cond6)
                {
                    // Register 22 is the base for the mask byte at +19539, and register 23 is the
                    // base that gives base+11704 for sub_004128A0.
                    ctx->SetS32(22, 5242880);
                    ctx->SetS32(23, 5767168);
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12)));
                    while (true)
                    {
                        // Entry i lies at the table's +20 pointer plus i*8. The table pointer is
                        // read again from owner+12 on each pass instead of being kept in a
                        // register.
                        ctx->SetS32(4, (int)((uint)ctx->GetU32(18) << 3));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20)));
                        ctx->SetS32(17, ctx->GetS32(2) + ctx->GetS32(4));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)));
                        // Entries whose word at +4 is zero get no object; the index just advances.
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            ctx->SetS32(18, ctx->GetS32(18) + 1);
                        }
                        else
                        {
                            ctx->SetU64(31, 0x115BC8u + (ulong)(uint)(100 * 4));
                            sub_003BD250(ctx, ram);
                            // The result of sub_003BD250 is passed as the first argument to
                            // sub_003BFC60, along with 112, 16 and zero in registers 7 and 8. The
                            // returned pointer is the new object, kept in register 16.
                            ctx->SetS32(5, 112);
                            ctx->SetS32(6, 16);
                            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x115BC8u + (ulong)(uint)(106 * 4));
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_003BFC60(ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            // Clears +64, +68, +72 and +76 before sub_003DB680 runs on the object.
                            // Afterwards +68, +100 and +88 are zeroed, so the object starts
                            // without the +88 pointer that the teardown would call through.
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 64, unchecked((ushort)(ctx->GetU32(0))));
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68, ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72, ctx->GetU32(0));
                            ctx->SetU64(31, 0x115BC8u + (ulong)(uint)(113 * 4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76, ctx->GetU32(0));
                            sub_003DB680(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68, ctx->GetU32(0));
                            ctx->SetS32(5, 1);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 100, ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88, ctx->GetU32(0));
                            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)));
                            // Copies the entry's nonzero +4 word to +92, which is the value the
                            // teardown passes to sub_0040DE70.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 92, ctx->GetU32(6));
                            ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(22) + 19539)));
                            ctx->SetZ32(4, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 0)));
                            // Builds the inverse of the mask byte and keeps the entry's first byte
                            // without the mask bits, sign-extended from 8 bits into +96. For
                            // example, entry 0x83 with mask 0x80 gives 3.
                            ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(2)));
                            ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                            ctx->SetS32(4, (int)((uint)ctx->GetU32(4) << 24));
                            ctx->SetS32(4, ctx->GetS32(4) >> 24);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96, ctx->GetU32(4));
                            ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 2)));
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 64, unchecked((ushort)(ctx->GetU32(2))));
                            ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(22) + 19539)));
                            // Stores 1 at +76 when the sign-extended first byte shares any bit
                            // with the mask, and 0 otherwise (an unsigned test of zero below the
                            // masked value).
                            ctx->SetS32(3, unchecked((sbyte)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 0))));
                            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                            ctx->SetU64(3, ctx->GetU64(0) < ctx->GetU64(3) ? (ulong)1 : (ulong)0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76, ctx->GetU32(3));
                            // Copies 64 bytes, in four 16-byte blocks, from the block in the
                            // second argument to offsets 0 to 63 of the object.
                            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(20) + 0));
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 0, ctx->GetVec(2));
                            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(20) + 16));
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 16, ctx->GetVec(3));
                            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(20) + 32));
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 32, ctx->GetVec(2));
                            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(20) + 48));
                            bool cond7 = ctx->GetU64(4) != ctx->GetU64(5);
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 48, ctx->GetVec(3));
                            // Only objects whose +96 value equals 1 (held in register 5) get
                            // sub_004128A0 with base+11704 and the entry's +4 word. This matches
                            // the teardown, which calls sub_0040DE70 only when +96 is 1.
                            if (!cond7)
                            {
                                ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x115BC8u + (ulong)(uint)(145 * 4));
                                ctx->SetS32(4, ctx->GetS32(23) + 11704);
                                sub_004128A0(ctx, ram);
                            }
                            ctx->SetU64(31, 0x115BC8u + (ulong)(uint)(147 * 4));
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_001236C0(ctx, ram);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x115BC8u + (ulong)(uint)(150 * 4));
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            // After sub_001236C0 has run on the new object, the owner and the
                            // object are passed to sub_003DCF30.
                            sub_003DCF30(ctx, ram);
                            ctx->SetS32(18, ctx->GetS32(18) + 1);
                        }
                        // The signed compare keeps the loop going while index < count. Both paths
                        // raise the index by 1, so the loop runs exactly count times.
                        ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(21) ? (ulong)1 : (ulong)0);
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12)));
                    }
                }
                ctx->SetS32(2, 1);
            }
        }
        // Restores the saved registers in reverse layout and pops the 144-byte frame, leaving the
        // 0 or 1 result in register 2.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
