/*
 * Runs one MIPS-style routine over an emulated register file (ctx) and memory (ram), using the
 * usual conventions: register 29 is the stack pointer, 31 the return address, 4 to 7 the
 * arguments, 2 the result, 16 to 19 preserved across calls, and 0 read as zero. It stamps a header
 * word at the second argument twice around a call to sub_003B2188, then returns that call's object
 * at once when bit 4 of the object's first word is set. Otherwise it asks sub_003BAF80 for a
 * record, turns the word at offset 4 of that record into an index, and reads a 13-entry table of
 * code addresses. The switch then maps each known table entry to a block that builds or reuses a
 * node and returns it in register 2. Nested helpers share the routine's registers, so each expects
 * the caller to have loaded specific registers first.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes its inputs in registers 4, 5 and 6 and leaves its result in register 2; the frame set
    /// up here is torn down at the end, except on the default jump path, which returns without
    /// restoring.
    /// </summary>
    public static unsafe void sub_003B1168(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped entirely and no
        // register or memory is touched here.
        if (RuntimeDispatcher.CheckEntry(0x003B1168u, ctx, ram)) return;
        // Opens a 96-byte frame; the 16 bytes at its bottom, below the saved return address, are
        // later handed to callees as a scratch buffer.
        ctx->SetS32(29, unchecked((int)((int)ctx->GetS32(29) + -96)));
        // Register 3 holds 0x40000000, the bits ORed into the header word below.
        ctx->SetS32(3, unchecked((int)1073741824));
        // Full 128-bit contents of registers 16 to 19 are saved so their upper halves survive,
        // since this routine overwrites all four.
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(17));
        ctx->SetS32(16, unchecked((int)33488896));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(18));
        // Register 17 keeps the second argument, the address of the header word that is rewritten
        // before and after the call.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(19));
        ctx->SetU64(16, ctx->GetU64(16) | 0xFFFFul);
        // The return address is saved as 64 bits so it can be restored into register 31 in the
        // epilogue.
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU64(31));
        // Registers 19 and 18 keep the first and third arguments across the calls that follow.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        // Read, mask, stamp and write back: a word of 0xABCDEF12 becomes 0x01CDEF12 after the AND
        // and 0x41CDEF12 after the OR.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(16));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
        // Each constant written into register 31 before a call is the return address the callee
        // sees.
        ctx->SetU64(31, 3871148ul);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17), (uint)ctx->GetU64(2));
        // Its result in register 2 becomes the candidate object returned when the bit test below
        // passes.
        sub_003B2188(ctx, ram);
        // Copies the result into register 4 so it survives the reuse of register 2 for the second
        // stamp.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // The second stamp uses 0x42000000; the mask in register 16 is still valid because the
        // callee must preserve registers 16 to 23.
        ctx->SetS32(3, unchecked((int)1107296256));
        // The word is read again rather than reused, so any change the callee made to it is kept
        // below bit 25, e.g. 0x41CDEF12 becomes 0x43CDEF12.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(16));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
        // A null object skips the bit test and goes straight to the second lookup.
        bool noObject = (ulong)(ctx->GetU64(4)) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17), (uint)ctx->GetU64(2));
        bool finished = false;
        if (!noObject)
        {
            // Tests bit 4 of the object's first word: 0x30 shifted right by 4 is 3, and 3 & 1 is
            // 1, so the object is returned as is.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)));
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) >> 4)));
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            bool flagSet = !((ulong)(ctx->GetU64(2)) == ctx->GetU64(0));
            // Register 2 is loaded with the object before the decision so the early-return path
            // already carries it as the result.
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            finished = flagSet;
        }
        if (!finished)
        {
            // The header address is checked for null only after it has already been read and
            // written above.
            bool noSource = (ulong)(ctx->GetU64(17)) == ctx->GetU64(0);
            // Register 2 defaults to zero, which is the result when the header address is null.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!noSource)
            {
                // Arguments for sub_003BAF80: the word at the third argument plus 8, and the
                // zero-extended 16-bit value two bytes into that same word's target.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
                ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(4) + 2u)));
                ctx->SetU64(31, 3871220ul);
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 8)));
                sub_003BAF80(ctx, ram);
            }
            // A null record ends the routine with a result of zero.
            if ((ulong)(ctx->GetU64(2)) == ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                // Subtracting 100 and comparing unsigned accepts only 100 to 112: 105 gives index
                // 5, while 99 gives -1, which compares as a huge unsigned value and fails.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4u)));
                ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + -100)));
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 13ul ? 1 : 0));
                bool outOfRange = (ulong)(ctx->GetU64(2)) == ctx->GetU64(0);
                // Register 18 is replaced here, before the range branch, with the word at offset
                // 36 of the first argument; every table case that reads register 18 uses this
                // value.
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 36u)));
                if (outOfRange)
                {
                    // An out-of-range value also returns zero.
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    // Table base is 0x004F0000 + 27504 = 0x004F6B70 and each entry is 4 bytes, so
                    // index 4 reads the word at 0x004F6B80.
                    ctx->SetS32(2, unchecked((int)5177344));
                    ctx->SetS32(3, unchecked((int)(ctx->GetU32(3) << 2)));
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + 27504)));
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(2))));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
                    uint target = ctx->GetU32(4);
                    // Each case label is one of the code addresses the table can hold; any other
                    // value is handed to the dispatcher.
                    switch (target)
                    {
                        // Pops a node from the list whose head lives at 0x004A0000 - 2496 =
                        // 0x0049F640, or obtains a new one when that list is empty, then runs the
                        // fixed call sequence and the optional handler; the result is the node.
                        case 0x003B122Cu:
                        {
                            ctx->SetS32(7, unchecked((int)4849664));
                            // Adding 4294964800 to a 32-bit address wraps around, so this is the
                            // address minus 2496.
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 4294964800u)));
                            bool emptyPool = (ulong)(ctx->GetU64(16)) == ctx->GetU64(0);
                            ctx->SetS32(3, unchecked((int)4849664));
                            if (!emptyPool)
                            {
                                // Pop: the node's first word is read as flags, the word at offset
                                // 16 as the next node, and the word at 0x004A0000 - 8332 as a
                                // descriptor for a bounded array.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16u)));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294958964u)));
                                ctx->SetU64(6, ctx->GetU64(2) | 4ul);
                                // Unlinks the node by storing its successor as the new list head,
                                // then marks bit 2 in its flags.
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 4294964800u), (uint)ctx->GetU64(4));
                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16), (uint)ctx->GetU64(6));
                                // The descriptor holds a capacity at offset 0, a count at offset 4
                                // and an array address at offset 8; the signed comparison asks
                                // whether count < capacity.
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4u)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5)));
                                ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                                if (!((ulong)(ctx->GetU64(2)) == ctx->GetU64(0)))
                                {
                                    // Appends the node at array + count * 4 and stores count + 1:
                                    // with count 3 the node goes at array + 12 and the count
                                    // becomes 4.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8u)));
                                    ctx->SetS32(3, unchecked((int)(ctx->GetU32(4) << 2)));
                                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 1)));
                                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(2))));
                                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3), (uint)ctx->GetU64(16));
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 4u), (uint)ctx->GetU64(4));
                                }
                                else
                                {
                                    // A full array leaves the node out of it, and ANDing with -5
                                    // (every bit except bit 2) clears the mark set on pop.
                                    ctx->SetS32(2, unchecked((int)-5));
                                    ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16), (uint)ctx->GetU64(2));
                                }
                                // Register 17 keeps the address 12 bytes into the node for
                                // sub_00364250 here and for the shared call sequence below.
                                ctx->SetS32(17, unchecked((int)(ctx->GetS32(16) + 12)));
                                ctx->SetU64(31, 3871384ul);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                sub_00364250(ctx, ram);
                                // A zero result from sub_00364250 triggers sub_003B3B98 on the
                                // same address with a second argument of zero.
                                bool initialized = !((ulong)(ctx->GetU64(2)) == ctx->GetU64(0));
                                ctx->SetS32(2, unchecked((int)5439488));
                                if (!initialized)
                                {
                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                    ctx->SetU64(31, 3871404ul);
                                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                    sub_003B3B98(ctx, ram);
                                    ctx->SetS32(2, unchecked((int)5439488));
                                }
                            }
                            else
                            {
                                // Empty list: sub_003AD6B8 is called with the word at 0x00530000 -
                                // 26344 and 20, and its result is passed to sub_003A4BC0, whose
                                // result becomes the node in register 16.
                                ctx->SetS32(2, unchecked((int)5439488));
                                ctx->SetS32(5, 20);
                                ctx->SetU64(31, 3871428ul);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940952u)));
                                sub_003AD6B8(ctx, ram);
                                ctx->SetU64(31, 3871436ul);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                sub_003A4BC0(ctx, ram);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetS32(2, unchecked((int)5439488));
                            }
                            // Shared tail: the frame's scratch area and the word at 0x00530000 -
                            // 21088 plus 8 go to sub_00364288, then sub_00364340 gets the node's
                            // offset-12 address and the scratch area, then sub_003642D0 gets the
                            // scratch area and 2.
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294946208u)));
                            // Register 17 is reset to node + 12 because the empty-list path never
                            // set it.
                            ctx->SetS32(17, unchecked((int)(ctx->GetS32(16) + 12)));
                            ctx->SetU64(31, 3871464ul);
                            ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 8)));
                            sub_00364288(ctx, ram);
                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(31, 3871476ul);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_00364340(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(31, 3871488ul);
                            ctx->SetS32(5, 2);
                            sub_003642D0(ctx, ram);
                            // The word at offset 36 of the first argument is read again after the
                            // calls; when it is zero, no handler runs and the node is returned
                            // directly.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 36u)));
                            bool noHandler = (ulong)(ctx->GetU64(2)) == ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                            if (!noHandler)
                            {
                                // The handler comes from the table at the first word of register
                                // 18: a signed 16-bit adjustment at offset 184 and a function
                                // address at offset 188.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
                                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 184u))));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 188u)));
                                CallHandler(ctx, ram);
                            }
                            break;
                        }
                        // Same pop-or-create, call sequence and handler as the previous case, over
                        // the same list head, except that the handler's adjustment and address are
                        // read from offsets 216 and 220.
                        case 0x003B131Cu:
                        {
                            ctx->SetS32(7, unchecked((int)4849664));
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 4294964800u)));
                            bool emptyPool = (ulong)(ctx->GetU64(16)) == ctx->GetU64(0);
                            ctx->SetS32(3, unchecked((int)4849664));
                            if (!emptyPool)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16u)));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294958964u)));
                                ctx->SetU64(6, ctx->GetU64(2) | 4ul);
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 4294964800u), (uint)ctx->GetU64(4));
                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16), (uint)ctx->GetU64(6));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4u)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5)));
                                ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                                if (!((ulong)(ctx->GetU64(2)) == ctx->GetU64(0)))
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8u)));
                                    ctx->SetS32(3, unchecked((int)(ctx->GetU32(4) << 2)));
                                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 1)));
                                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(2))));
                                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3), (uint)ctx->GetU64(16));
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 4u), (uint)ctx->GetU64(4));
                                }
                                else
                                {
                                    ctx->SetS32(2, unchecked((int)-5));
                                    ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16), (uint)ctx->GetU64(2));
                                }
                                ctx->SetS32(17, unchecked((int)(ctx->GetS32(16) + 12)));
                                ctx->SetU64(31, 3871624ul);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                sub_00364250(ctx, ram);
                                bool initialized = !((ulong)(ctx->GetU64(2)) == ctx->GetU64(0));
                                ctx->SetS32(2, unchecked((int)5439488));
                                if (!initialized)
                                {
                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                    ctx->SetU64(31, 3871644ul);
                                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                    sub_003B3B98(ctx, ram);
                                    ctx->SetS32(2, unchecked((int)5439488));
                                }
                            }
                            else
                            {
                                ctx->SetS32(2, unchecked((int)5439488));
                                ctx->SetS32(5, 20);
                                ctx->SetU64(31, 3871668ul);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940952u)));
                                sub_003AD6B8(ctx, ram);
                                ctx->SetU64(31, 3871676ul);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                sub_003A4BC0(ctx, ram);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetS32(2, unchecked((int)5439488));
                            }
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294946208u)));
                            ctx->SetS32(17, unchecked((int)(ctx->GetS32(16) + 12)));
                            ctx->SetU64(31, 3871704ul);
                            ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 8)));
                            sub_00364288(ctx, ram);
                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(31, 3871716ul);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_00364340(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(31, 3871728ul);
                            ctx->SetS32(5, 2);
                            sub_003642D0(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 36u)));
                            bool noHandler = (ulong)(ctx->GetU64(2)) == ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                            if (!noHandler)
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
                                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 216u))));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 220u)));
                                CallHandler(ctx, ram);
                            }
                            break;
                        }
                        // Creates an object once and caches it in the word at 0x004A0000 - 2572;
                        // if that word is already nonzero it is returned unchanged.
                        case 0x003B1440u:
                        {
                            ctx->SetS32(18, unchecked((int)4849664));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4294964724u)));
                            bool exists = !((ulong)(ctx->GetU64(2)) == ctx->GetU64(0));
                            // Register 5 is set to 40 before the check but is only used as
                            // sub_003ACFC8's second argument on the create path.
                            ctx->SetS32(5, 40);
                            if (!exists)
                            {
                                // sub_003ACFC8 is called with the word at 0x00530000 - 26340 and
                                // 40; its result is the new object, kept in register 16.
                                ctx->SetS32(2, unchecked((int)5439488));
                                ctx->SetU64(31, 3871836ul);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940956u)));
                                sub_003ACFC8(ctx, ram);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                // Register 17 becomes 0x003B0000 + 6440 = 0x003B1928, which is
                                // stored at offset 36 of the object further down.
                                ctx->SetS32(17, unchecked((int)3866624));
                                ctx->SetS32(17, unchecked((int)(ctx->GetS32(17) + 6440)));
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 3871860ul);
                                ctx->SetS32(5, 9);
                                // sub_003ACB48 receives the object and 9.
                                sub_003ACB48(ctx, ram);
                                ctx->SetS32(3, unchecked((int)5177344));
                                ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + 12)));
                                ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + 4928)));
                                ctx->SetS32(5, 8);
                                ctx->SetU64(31, 3871884ul);
                                // Offset 8 temporarily holds 0x004F1340 while sub_003A2418 runs on
                                // object + 12 with 8; it is overwritten with a different address
                                // after the call.
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8u), (uint)ctx->GetU64(3));
                                sub_003A2418(ctx, ram);
                                // Clears a single byte at offset 32 before the whole word there is
                                // read back.
                                Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16) + 32u), (byte)ctx->GetU32(0));
                                // Two flag edits follow: the word at offset 32 loses bits 8 and 9
                                // (AND with -257 and -513), and the first word is ANDed with
                                // 0xFF03FFFF and ORed with 0x00040000, which sets bits 18 to 23 to
                                // the value 1.
                                ctx->SetS32(5, unchecked((int)-257));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
                                ctx->SetS32(2, unchecked((int)-16580608));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 32u)));
                                ctx->SetS32(6, unchecked((int)-513));
                                ctx->SetU64(2, ctx->GetU64(2) | 0xFFFFul);
                                ctx->SetS32(8, unchecked((int)5111808));
                                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                                ctx->SetS32(8, unchecked((int)(ctx->GetS32(8) + 5584)));
                                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
                                // For example, a first word of 0x12FFFFFF becomes 0x1203FFFF after
                                // the AND and 0x1207FFFF after the OR.
                                ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 32u), (uint)ctx->GetU64(3));
                                ctx->SetS32(2, unchecked((int)262144));
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 36u), (uint)ctx->GetU64(17));
                                ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
                                // Offset 8 now holds 0x004E15D0, the same table the callback is
                                // fetched from below.
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8u), (uint)ctx->GetU64(8));
                                ctx->SetS32(5, unchecked((int)5177344));
                                // The object is cached in the global slot before the callback
                                // runs, so a callback that reads the slot finds it already set.
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 4294964724u), (uint)ctx->GetU64(16));
                                ctx->SetS32(6, unchecked((int)5177344));
                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16), (uint)ctx->GetU64(4));
                                ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 27408)));
                                ctx->SetS32(6, unchecked((int)(ctx->GetS32(6) + 27312)));
                                // Register 7 is the only argument that differs between the four
                                // create-once cases, apart from their slot and the register 17
                                // value: 242, 246, 254 or 264.
                                ctx->SetS32(7, 242);
                                // The callback is found at offset 12 of the table at 0x004E15D0,
                                // and its first argument is the object plus the signed 16-bit
                                // adjustment at offset 8.
                                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(8) + 8u))));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 12u)));
                                uint callback = ctx->GetU32(2);
                                ctx->SetU64(31, 3871996ul);
                                ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + ctx->GetS32(4))));
                                RuntimeDispatcher.CallIndirect(callback, ctx, ram);
                                // The result is read back from the cache slot rather than from
                                // register 16, so whatever the slot holds after the callback is
                                // returned.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4294964724u)));
                            }
                            break;
                        }
                        // Same create-once sequence as the case above, with the cache slot at
                        // 0x004A0000 - 2568, register 17 set to 0x003B1A28 and register 7 set to
                        // 246.
                        case 0x003B1504u:
                        {
                            ctx->SetS32(18, unchecked((int)4849664));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4294964728u)));
                            bool exists = !((ulong)(ctx->GetU64(2)) == ctx->GetU64(0));
                            ctx->SetS32(5, 40);
                            if (!exists)
                            {
                                ctx->SetS32(2, unchecked((int)5439488));
                                ctx->SetU64(31, 3872032ul);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940956u)));
                                sub_003ACFC8(ctx, ram);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetS32(17, unchecked((int)3866624));
                                ctx->SetS32(17, unchecked((int)(ctx->GetS32(17) + 6696)));
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 3872056ul);
                                ctx->SetS32(5, 9);
                                sub_003ACB48(ctx, ram);
                                ctx->SetS32(3, unchecked((int)5177344));
                                ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + 12)));
                                ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + 4928)));
                                ctx->SetS32(5, 8);
                                ctx->SetU64(31, 3872080ul);
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8u), (uint)ctx->GetU64(3));
                                sub_003A2418(ctx, ram);
                                Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16) + 32u), (byte)ctx->GetU32(0));
                                ctx->SetS32(5, unchecked((int)-257));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
                                ctx->SetS32(2, unchecked((int)-16580608));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 32u)));
                                ctx->SetS32(6, unchecked((int)-513));
                                ctx->SetU64(2, ctx->GetU64(2) | 0xFFFFul);
                                ctx->SetS32(8, unchecked((int)5111808));
                                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                                ctx->SetS32(8, unchecked((int)(ctx->GetS32(8) + 5584)));
                                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
                                ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 32u), (uint)ctx->GetU64(3));
                                ctx->SetS32(2, unchecked((int)262144));
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 36u), (uint)ctx->GetU64(17));
                                ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8u), (uint)ctx->GetU64(8));
                                ctx->SetS32(5, unchecked((int)5177344));
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 4294964728u), (uint)ctx->GetU64(16));
                                ctx->SetS32(6, unchecked((int)5177344));
                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16), (uint)ctx->GetU64(4));
                                ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 27408)));
                                ctx->SetS32(6, unchecked((int)(ctx->GetS32(6) + 27312)));
                                ctx->SetS32(7, 246);
                                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(8) + 8u))));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 12u)));
                                uint callback = ctx->GetU32(2);
                                ctx->SetU64(31, 3872192ul);
                                ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + ctx->GetS32(4))));
                                RuntimeDispatcher.CallIndirect(callback, ctx, ram);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4294964728u)));
                            }
                            break;
                        }
                        // Calls a method of the object in register 18, then pops a node from the
                        // list at 0x004A0000 - 2532 or creates one, and records whether the method
                        // returned nonzero.
                        case 0x003B15C8u:
                        {
                            // The method's adjustment and address come from offsets 256 and 260 of
                            // the table at register 18's first word; the adjusted register 18 is
                            // its first argument.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
                            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 256u))));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 260u)));
                            uint callback = ctx->GetU32(2);
                            ctx->SetU64(31, 3872220ul);
                            ctx->SetS32(4, unchecked((int)(ctx->GetS32(18) + ctx->GetS32(4))));
                            RuntimeDispatcher.CallIndirect(callback, ctx, ram);
                            ctx->SetS32(7, unchecked((int)4849664));
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 4294964764u)));
                            bool emptyPool = (ulong)(ctx->GetU64(16)) == ctx->GetU64(0);
                            // Register 17 becomes 1 when the method returned anything but zero and
                            // 0 otherwise; this value is stored at offset 12 of the node.
                            ctx->SetU64(17, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
                            if (emptyPool)
                            {
                                // Empty list: sub_003AD6B8 is called with the word at 0x00530000 -
                                // 26344 and 16, then sub_003ACB48 with the result and 5.
                                ctx->SetS32(2, unchecked((int)5439488));
                                ctx->SetS32(5, 16);
                                ctx->SetU64(31, 3872348ul);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940952u)));
                                sub_003AD6B8(ctx, ram);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetS32(5, 5);
                                ctx->SetU64(31, 3872364ul);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_003ACB48(ctx, ram);
                                ctx->SetS32(3, unchecked((int)5242880));
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12u), (uint)ctx->GetU64(17));
                                // The new node's offset-8 word is set to 0x00500000 - 32320 =
                                // 0x004F81C0 by FinishNode; a reused node keeps its existing
                                // offset-8 word.
                                ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + -32320)));
                                FinishNode(ctx, ram);
                            }
                            else
                            {
                                // In this list the link to the next node is at offset 12; it is
                                // read here and stored as the new head before LinkNode overwrites
                                // the same field.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
                                ctx->SetS32(3, unchecked((int)4849664));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12u)));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294958964u)));
                                ctx->SetU64(6, ctx->GetU64(2) | 4ul);
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 4294964764u), (uint)ctx->GetU64(4));
                                LinkNode(ctx, ram);
                            }
                            break;
                        }
                        // Same create-once sequence as the cases above, with the cache slot at
                        // 0x004A0000 - 2564, register 17 set to 0x003B1B28 and register 7 set to
                        // 254.
                        case 0x003B167Cu:
                        {
                            ctx->SetS32(18, unchecked((int)4849664));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4294964732u)));
                            bool exists = !((ulong)(ctx->GetU64(2)) == ctx->GetU64(0));
                            ctx->SetS32(5, 40);
                            if (!exists)
                            {
                                ctx->SetS32(2, unchecked((int)5439488));
                                ctx->SetU64(31, 3872408ul);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940956u)));
                                sub_003ACFC8(ctx, ram);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetS32(17, unchecked((int)3866624));
                                ctx->SetS32(17, unchecked((int)(ctx->GetS32(17) + 6952)));
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 3872432ul);
                                ctx->SetS32(5, 9);
                                sub_003ACB48(ctx, ram);
                                ctx->SetS32(3, unchecked((int)5177344));
                                ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + 12)));
                                ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + 4928)));
                                ctx->SetS32(5, 8);
                                ctx->SetU64(31, 3872456ul);
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8u), (uint)ctx->GetU64(3));
                                sub_003A2418(ctx, ram);
                                Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16) + 32u), (byte)ctx->GetU32(0));
                                ctx->SetS32(5, unchecked((int)-257));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
                                ctx->SetS32(2, unchecked((int)-16580608));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 32u)));
                                ctx->SetS32(6, unchecked((int)-513));
                                ctx->SetU64(2, ctx->GetU64(2) | 0xFFFFul);
                                ctx->SetS32(8, unchecked((int)5111808));
                                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                                ctx->SetS32(8, unchecked((int)(ctx->GetS32(8) + 5584)));
                                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
                                ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 32u), (uint)ctx->GetU64(3));
                                ctx->SetS32(2, unchecked((int)262144));
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 36u), (uint)ctx->GetU64(17));
                                ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8u), (uint)ctx->GetU64(8));
                                ctx->SetS32(5, unchecked((int)5177344));
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 4294964732u), (uint)ctx->GetU64(16));
                                ctx->SetS32(6, unchecked((int)5177344));
                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16), (uint)ctx->GetU64(4));
                                ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 27408)));
                                ctx->SetS32(6, unchecked((int)(ctx->GetS32(6) + 27312)));
                                ctx->SetS32(7, 254);
                                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(8) + 8u))));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 12u)));
                                uint callback = ctx->GetU32(2);
                                ctx->SetU64(31, 3872568ul);
                                ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + ctx->GetS32(4))));
                                RuntimeDispatcher.CallIndirect(callback, ctx, ram);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4294964732u)));
                            }
                            break;
                        }
                        // Same as the case at 0x003B15C8, with the method read from offsets 272
                        // and 276 and the same list head at 0x004A0000 - 2532.
                        case 0x003B1740u:
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
                            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 272u))));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 276u)));
                            uint callback = ctx->GetU32(2);
                            ctx->SetU64(31, 3872596ul);
                            ctx->SetS32(4, unchecked((int)(ctx->GetS32(18) + ctx->GetS32(4))));
                            RuntimeDispatcher.CallIndirect(callback, ctx, ram);
                            ctx->SetS32(7, unchecked((int)4849664));
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 4294964764u)));
                            bool emptyPool = (ulong)(ctx->GetU64(16)) == ctx->GetU64(0);
                            ctx->SetU64(17, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
                            if (emptyPool)
                            {
                                ctx->SetS32(2, unchecked((int)5439488));
                                ctx->SetS32(5, 16);
                                ctx->SetU64(31, 3872684ul);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940952u)));
                                sub_003AD6B8(ctx, ram);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetS32(5, 5);
                                ctx->SetU64(31, 3872700ul);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_003ACB48(ctx, ram);
                                ctx->SetS32(3, unchecked((int)5242880));
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12u), (uint)ctx->GetU64(17));
                                ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + -32320)));
                                FinishNode(ctx, ram);
                            }
                            else
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
                                ctx->SetS32(3, unchecked((int)4849664));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12u)));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294958964u)));
                                ctx->SetU64(6, ctx->GetU64(2) | 4ul);
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 4294964764u), (uint)ctx->GetU64(4));
                                LinkNode(ctx, ram);
                            }
                            break;
                        }
                        // Same create-once sequence as the cases above, with the cache slot at
                        // 0x004A0000 - 2560, register 17 set to 0x003B1C28 and register 7 set to
                        // 264.
                        case 0x003B17CCu:
                        {
                            ctx->SetS32(18, unchecked((int)4849664));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4294964736u)));
                            bool exists = !((ulong)(ctx->GetU64(2)) == ctx->GetU64(0));
                            ctx->SetS32(5, 40);
                            if (!exists)
                            {
                                ctx->SetS32(2, unchecked((int)5439488));
                                ctx->SetU64(31, 3872744ul);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940956u)));
                                sub_003ACFC8(ctx, ram);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetS32(17, unchecked((int)3866624));
                                ctx->SetS32(17, unchecked((int)(ctx->GetS32(17) + 7208)));
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 3872768ul);
                                ctx->SetS32(5, 9);
                                sub_003ACB48(ctx, ram);
                                ctx->SetS32(3, unchecked((int)5177344));
                                ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + 12)));
                                ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + 4928)));
                                ctx->SetS32(5, 8);
                                ctx->SetU64(31, 3872792ul);
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8u), (uint)ctx->GetU64(3));
                                sub_003A2418(ctx, ram);
                                Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16) + 32u), (byte)ctx->GetU32(0));
                                ctx->SetS32(5, unchecked((int)-257));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
                                ctx->SetS32(2, unchecked((int)-16580608));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 32u)));
                                ctx->SetS32(6, unchecked((int)-513));
                                ctx->SetU64(2, ctx->GetU64(2) | 0xFFFFul);
                                ctx->SetS32(8, unchecked((int)5111808));
                                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                                ctx->SetS32(8, unchecked((int)(ctx->GetS32(8) + 5584)));
                                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
                                ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 32u), (uint)ctx->GetU64(3));
                                ctx->SetS32(2, unchecked((int)262144));
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 36u), (uint)ctx->GetU64(17));
                                ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8u), (uint)ctx->GetU64(8));
                                ctx->SetS32(5, unchecked((int)5177344));
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 4294964736u), (uint)ctx->GetU64(16));
                                ctx->SetS32(6, unchecked((int)5177344));
                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16), (uint)ctx->GetU64(4));
                                ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 27408)));
                                ctx->SetS32(6, unchecked((int)(ctx->GetS32(6) + 27312)));
                                ctx->SetS32(7, 264);
                                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(8) + 8u))));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 12u)));
                                uint callback = ctx->GetU32(2);
                                ctx->SetU64(31, 3872904ul);
                                ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + ctx->GetS32(4))));
                                RuntimeDispatcher.CallIndirect(callback, ctx, ram);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4294964736u)));
                            }
                            break;
                        }
                        // Calls the method at offsets 304 and 308, then pops from the list at
                        // 0x004A0000 - 2524 or creates a node; here the method's raw result, not a
                        // 0 or 1 flag, goes to offset 12.
                        case 0x003B1890u:
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
                            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 304u))));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 308u)));
                            uint callback = ctx->GetU32(2);
                            ctx->SetU64(31, 3872932ul);
                            ctx->SetS32(4, unchecked((int)(ctx->GetS32(18) + ctx->GetS32(4))));
                            RuntimeDispatcher.CallIndirect(callback, ctx, ram);
                            ctx->SetS32(7, unchecked((int)4849664));
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 4294964772u)));
                            bool emptyPool = (ulong)(ctx->GetU64(16)) == ctx->GetU64(0);
                            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                            if (!emptyPool)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
                                ctx->SetS32(3, unchecked((int)4849664));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12u)));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294958964u)));
                                ctx->SetU64(6, ctx->GetU64(2) | 4ul);
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 4294964772u), (uint)ctx->GetU64(4));
                                LinkNode(ctx, ram);
                            }
                            else
                            {
                                // New node: sub_003ACB48 receives 7 instead of 5, and offset 8
                                // becomes 0x00500000 - 27280 = 0x004F9570.
                                ctx->SetS32(2, unchecked((int)5439488));
                                ctx->SetS32(5, 16);
                                ctx->SetU64(31, 3872992ul);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940952u)));
                                sub_003AD6B8(ctx, ram);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetS32(5, 7);
                                ctx->SetU64(31, 3873008ul);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_003ACB48(ctx, ram);
                                ctx->SetS32(3, unchecked((int)5242880));
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12u), (uint)ctx->GetU64(17));
                                ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + -27280)));
                                FinishNode(ctx, ram);
                            }
                            break;
                        }
                        // This table entry returns zero without doing anything else.
                        case 0x003B1908u:
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            break;
                        // An unknown table value is handed to the dispatcher as a jump, and this
                        // method returns without restoring the saved registers or the frame.
                        default:
                            RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                            return;
                    }
                }
            }
        }
        // The epilogue restores registers 16 to 19 and the return address from the same offsets
        // used in the prologue, then releases the 96 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 96)));
        // Control goes back through the dispatcher to the restored return address, with register 2
        // as the result.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));

        // Runs the handler whose address is in register 2, with register 4 holding the adjustment
        // and register 18 the object. Registers 16 (node), 17 (node + 12) and 29 (scratch area)
        // must already be set.
        static void CallHandler(CpuContext* ctx, byte* ram)
        {
            uint handler = ctx->GetU32(2);
            // Both callers use the same return-address constants, since this helper is shared.
            ctx->SetU64(31, 3871760ul);
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(18) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(handler, ctx, ram);
            // A zero handler result skips the three follow-up calls.
            bool noResult = (ulong)(ctx->GetU64(2)) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            if (!noResult)
            {
                ctx->SetU64(31, 3871776ul);
                // A nonzero result repeats the shared call sequence with the handler's result in
                // place of the word read from 0x00530000 - 21088.
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00364288(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 3871788ul);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00364340(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 3871800ul);
                ctx->SetS32(5, 2);
                sub_003642D0(ctx, ram);
            }
            // The node in register 16 is always the result, whatever the handler returned.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        }

        // Finishes a node just popped from a list. The caller must set register 16 to the node, 6
        // to its flags with bit 2 set, 5 to the array descriptor and 17 to the value for offset
        // 12.
        static void LinkNode(CpuContext* ctx, byte* ram)
        {
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16), (uint)ctx->GetU64(6));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5)));
            // Same signed count < capacity test as in the first two cases: capacity 4 with count 4
            // fails, so the node is not added and bit 2 is cleared again.
            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
            if ((ulong)(ctx->GetU64(2)) == ctx->GetU64(0))
            {
                ctx->SetS32(2, unchecked((int)-5));
                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16), (uint)ctx->GetU64(2));
            }
            else
            {
                // Appends at array + count * 4 and stores count + 1 back at descriptor offset 4.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8u)));
                ctx->SetS32(3, unchecked((int)(ctx->GetU32(4) << 2)));
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 1)));
                ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(2))));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3), (uint)ctx->GetU64(16));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 4u), (uint)ctx->GetU64(4));
            }
            // Offset 12 held the link to the next free node; it is now overwritten with the
            // caller's value, so the node no longer points into the list.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12u), (uint)ctx->GetU64(17));
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        }

        // Completes a newly created node: register 16 is returned and the address in register 3 is
        // stored at offset 8.
        static void FinishNode(CpuContext* ctx, byte* ram)
        {
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8u), (uint)ctx->GetU64(3));
        }
    }
}
