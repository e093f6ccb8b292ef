/*
 * Three routines work on a MIPS-style register file held in CpuContext and on guest memory reached
 * through Ps2Memory, using the usual MIPS roles: register 29 is the stack pointer, 31 the return
 * address, 4 to 7 carry arguments, 2 carries results and 0 reads as zero. Each routine first asks
 * RuntimeDispatcher.CheckEntry whether to run, then saves the registers it reuses into a frame
 * below register 29 and restores them before handing register 31 to OnReturn. Direct calls go to
 * other routines by name, while calls through an object use RuntimeDispatcher.CallIndirect with a
 * function address taken from a table the object points to. sub_002CC7B0 picks an action by
 * matching an argument against constant addresses, sub_002CC928 fills a small record from an
 * object, and sub_002CCA60 returns 0 or 1 from an object and a global state word.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Passes a constant address and the caller's second argument to sub_0047C808 up to four times,
    /// taking a zero result as a match. It runs a different action for the first of the four
    /// constants that matches, and does nothing more when none matches. The caller's first, second
    /// and third arguments are kept in registers 16, 17 and 18 across the calls.
    /// </summary>
    public static unsafe void sub_002CC7B0(CpuContext* ctx, byte* ram)
    {
        // Entry: 0x002CC7B0
        if (RuntimeDispatcher.CheckEntry(0x002CC7B0, ctx, ram)) return;
        // Reserves a 96-byte frame. Registers 16 to 18 go to offsets 80, 64 and 48 as full 128-bit
        // values and the return address to offset 32. Offsets 0 to 31 stay free as the scratch
        // buffer used by the third-match branch.
        ctx->SetS32(29, (ctx->GetS32(29) + -96));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 80)), ctx->GetVec(16));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 64)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 48)), ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        // Register 4 is built as the base 5046272 plus a small offset. The base is reloaded before
        // each later comparison because the intervening call may overwrite register 4.
        ctx->SetS32(4, 5046272);
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 32)), ctx->GetU64(31));
        ctx->SetU64(18, (ctx->GetU64(6) + ctx->GetU64(0)));
        // Register 31 is set to the address after the call before every call, because the callee's
        // epilogue passes it to OnReturn.
        ctx->SetU64(31, 0x002CC7DC);
        ctx->SetS32(4, (ctx->GetS32(4) + 4112));
        sub_0047C808(ctx, ram);
        bool firstMismatch = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        if (!firstMismatch)
        {
            // First match: calls sub_003D6C98 with the third argument, a second constant, and
            // pointers to the words at offsets 288 and 292 of the first argument. It then
            // decrements the word at 292 by one, so 4 becomes 3 and 0 becomes -1.
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetS32(5, (ctx->GetS32(5) + 4264));
            ctx->SetS32(6, (ctx->GetS32(16) + 288));
            ctx->SetU64(31, 0x002CC7FC);
            ctx->SetS32(7, (ctx->GetS32(16) + 292));
            sub_003D6C98(ctx, ram);
            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 292))))));
            ctx->SetS32(3, (ctx->GetS32(3) + -1));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 292)), ctx->GetU32(3));
        }
        else
        {
            // The next constants are at base plus 4128, 4144 and 4160, each compared against the
            // caller's second argument kept in register 17.
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x002CC818);
            ctx->SetS32(4, (ctx->GetS32(4) + 4128));
            sub_0047C808(ctx, ram);
            bool secondMismatch = (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetS32(4, 5046272);
            if (!secondMismatch)
            {
                // Second match: calls sub_003E0188 on the third argument, then calls sub_002E3DF0
                // with the first argument and the words at offsets 288 and 292. Register 7 gets 1
                // if sub_003E0188 returned nonzero and 0 otherwise.
                ctx->SetU64(31, 0x002CC828);
                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                sub_003E0188(ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                // The unsigned test 0 < result turns any nonzero return into exactly 1.
                ctx->SetU64(7, ((ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0)));
                ctx->SetS32(5, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 288))))));
                ctx->SetU64(31, 0x002CC83C);
                ctx->SetS32(6, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 292))))));
                sub_002E3DF0(ctx, ram);
            }
            else
            {
                ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x002CC850);
                ctx->SetS32(4, (ctx->GetS32(4) + 4144));
                sub_0047C808(ctx, ram);
                // A nonzero result means the third constant also failed, so the fourth is tried;
                // if that fails too, nothing is done.
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(4, 5046272);
                    ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x002CC8E8);
                    ctx->SetS32(4, (ctx->GetS32(4) + 4160));
                    sub_0047C808(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        // Register 16 is restored from its slot before this indirect call, so the
                        // callee sees the caller's value; the epilogue reloads it from the same
                        // slot again.
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 80)))); // LQ
                        // Fourth match: an object pointer is loaded from the global word at
                        // 4849664 plus 1648, and its first word points to a table. The table entry
                        // at 72 gives a signed 16-bit offset added to the object pointer for
                        // register 4, and the word at 76 is the function called.
                        ctx->SetS32(2, 4849664);
                        ctx->SetS32(5, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 1648))))));
                        ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(5)))))));
                        ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3) + 72)))))));
                        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 76))))));
                        {
                            uint _ptr = ctx->GetU32(2);
                            ctx->SetU64(31, 0x002CC90C);
                            ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(_ptr, ctx, ram);
                        }
                    }
                }
                else
                {
                    // Third match: the word at offset 288 serves as a row index and must be 0 to
                    // 5. Because it was loaded sign-extended, a negative value fails the first
                    // test and 6 or more fails the second.
                    ctx->SetS32(5, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 288))))));
                    bool negative = (ctx->GetS64(5) < 0L);
                    ctx->SetU64(2, ((ulong)((ctx->GetS64(5) < 6) ? 1 : 0)));
                    if (!negative && ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 0x002CC874);
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        // sub_002E3DB8 is called on the first argument, and its result becomes the
                        // exclusive upper bound for the word at offset 292. The comparison is
                        // unsigned, so a negative column is also rejected.
                        sub_002E3DB8(ctx, ram);
                        ctx->SetS32(6, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 292))))));
                        ctx->SetU64(2, ((ulong)((ctx->GetU64(6) < ctx->GetU64(2)) ? 1 : 0)));
                        bool outOfRange = (ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, 4849664);
                        if (!outOfRange)
                        {
                            // The row and column select a word in a table at 4849664 minus 25928,
                            // with 64-byte rows and 4-byte entries. For row 2 and column 3 the
                            // offset is 2*64 + 3*4 = 140.
                            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 288))))));
                            // Registers 16 and 17 are reused from here: 17 holds the global object
                            // from 4849664 plus 1648, and 16 holds its table pointer, since the
                            // first argument is not needed again on this path.
                            ctx->SetS32(17, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 1648))))));
                            ctx->SetS32(6, ((int)ctx->GetU32(6) << 2));
                            ctx->SetS32(3, ((int)ctx->GetU32(3) << 6));
                            ctx->SetS32(2, 4849664);
                            ctx->SetS32(16, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17)))))));
                            ctx->SetS32(6, (ctx->GetS32(6) + ctx->GetS32(3)));
                            ctx->SetS32(2, (ctx->GetS32(2) + -25928));
                            // sub_004315A8 is called with the scratch area at stack offset 0, the
                            // selected table word and 1. That scratch area is then passed in
                            // register 5 to the object's table entry at 64, whose signed offset
                            // adjusts the object pointer and whose word at 68 is the function
                            // address.
                            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                            ctx->SetS32(3, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(16) + 64)))))));
                            ctx->SetS32(6, (ctx->GetS32(6) + ctx->GetS32(2)));
                            ctx->SetS32(5, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(6)))))));
                            ctx->SetS32(16, (ctx->GetS32(16) + 64));
                            ctx->SetS32(17, (ctx->GetS32(17) + ctx->GetS32(3)));
                            ctx->SetU64(31, 0x002CC8C4);
                            ctx->SetS32(6, 1);
                            sub_004315A8(ctx, ram);
                            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 4))))));
                            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                            {
                                uint _ptr = ctx->GetU32(3);
                                ctx->SetU64(31, 0x002CC8D4);
                                ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                                RuntimeDispatcher.CallIndirect(_ptr, ctx, ram);
                            }
                        }
                    }
                }
            }
        }
        // All paths meet here: registers 16 to 18 and the return address are reloaded, and the
        // frame is released. Register 2 keeps whatever the last executed step left in it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 80)))); // LQ
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 64)))); // LQ
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 48)))); // LQ
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 32))));
        ctx->SetS32(29, (ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Fills a three-word record at the first argument from the second and third arguments. If the
    /// second argument is nonzero, it probes that object through up to three table entries. For the
    /// first entry that returns nonzero, it builds a value, stores it at record offset 8, then
    /// stores the object at offset 4 and the third argument at offset 0.
    /// </summary>
    public static unsafe void sub_002CC928(CpuContext* ctx, byte* ram)
    {
        // Entry: 0x002CC928
        if (RuntimeDispatcher.CheckEntry(0x002CC928, ctx, ram)) return;
        // Reserves 80 bytes, saving registers 17, 18, 19 and 16 at 48, 32, 16 and 64 and the
        // return address at 0. The object, record pointer and third argument stay in 17, 18 and 19
        // across calls.
        ctx->SetS32(29, (ctx->GetS32(29) + -80));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 48)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32)), ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetVec(19));
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 64)), ctx->GetVec(16));
        ctx->SetU64(19, (ctx->GetU64(6) + ctx->GetU64(0)));
        // A zero second argument skips every write and leaves the record untouched.
        bool isNull = (ctx->GetU64(17) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        if (!isNull)
        {
            // Each probe reads the object's table pointer at offset 4, takes a signed 16-bit
            // adjustment and a function address from one entry, and calls it with the adjusted
            // object pointer. The entries at 216, 120 and 24 are tried in that order.
            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 4))))));
            ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3) + 216)))))));
            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 220))))));
            {
                uint _ptr = ctx->GetU32(2);
                ctx->SetU64(31, 0x002CC964);
                ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(_ptr, ctx, ram);
            }
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x002CC974);
                // First probe nonzero: sub_003C03B0 is called with 16 and its result goes to
                // sub_002EA668. That result, kept in register 16, is passed with the object to
                // sub_002EA688 and then stored at record offset 8.
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x002CC97C);
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_002EA668(ctx, ram);
                ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x002CC98C);
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_002EA688(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(18) + 8)), ctx->GetU32(16));
            }
            else
            {
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 4))))));
                ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3) + 120)))))));
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 124))))));
                {
                    uint _ptr = ctx->GetU32(2);
                    ctx->SetU64(31, 0x002CC9A4);
                    ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(_ptr, ctx, ram);
                }
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 0x002CC9B4);
                    // Second probe nonzero: same shape using 12 and sub_002EA390. The entry at 120
                    // is called a second time, and its new result is passed with the built value
                    // to sub_002EA3B0.
                    ctx->SetS32(4, 12);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 0x002CC9BC);
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_002EA390(ctx, ram);
                    ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 4))))));
                    ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3) + 120)))))));
                    ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 124))))));
                    {
                        uint _ptr = ctx->GetU32(2);
                        ctx->SetU64(31, 0x002CC9D4);
                        ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(_ptr, ctx, ram);
                    }
                    ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x002CC9E0);
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_002EA3B0(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(18) + 8)), ctx->GetU32(16));
                }
                else
                {
                    ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 4))))));
                    ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3) + 24)))))));
                    ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 28))))));
                    {
                        uint _ptr = ctx->GetU32(2);
                        ctx->SetU64(31, 0x002CC9F8);
                        ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(_ptr, ctx, ram);
                    }
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 0x002CCA08);
                        // Third probe nonzero: same as the second, using sub_002E9E48,
                        // sub_002E9E68 and a repeated call to the entry at 24.
                        ctx->SetS32(4, 12);
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 0x002CCA10);
                        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                        sub_002E9E48(ctx, ram);
                        ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 4))))));
                        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3) + 24)))))));
                        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 28))))));
                        {
                            uint _ptr = ctx->GetU32(2);
                            ctx->SetU64(31, 0x002CCA28);
                            ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(_ptr, ctx, ram);
                        }
                        ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetU64(31, 0x002CCA34);
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_002E9E68(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(18) + 8)), ctx->GetU32(16));
                    }
                }
            }
            // These two writes happen for any nonzero object, even when all three probes returned
            // zero and offset 8 was left as it was.
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(18) + 4)), ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(18))), ctx->GetU32(19));
        }
        // Restores registers 16 to 19 and the return address before releasing 80 bytes. Register 2
        // is not set here and holds the last call's result.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 64)))); // LQ
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 48)))); // LQ
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 32)))); // LQ
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16)))); // LQ
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        ctx->SetS32(29, (ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 or 0 in register 2 from two table entries of the object in register 4 and a global
    /// state word. It returns 1 when the last call to the entry at 160 is nonzero and the state is
    /// not 2, or when the state is 2 and the entry at 200 also returns nonzero.
    /// </summary>
    public static unsafe void sub_002CCA60(CpuContext* ctx, byte* ram)
    {
        // Entry: 0x002CCA60
        if (RuntimeDispatcher.CheckEntry(0x002CCA60, ctx, ram)) return;
        // Reserves 32 bytes, saving register 16 at 16 and the return address at 0. The object
        // pointer stays in register 16.
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        // The object is dereferenced here before any null test. Its word at 4 points to a table
        // whose entry at 160 holds a signed 16-bit adjustment and at 164 the function address.
        ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 4))))));
        ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3) + 160)))))));
        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 164))))));
        {
            uint _ptr = ctx->GetU32(2);
            ctx->SetU64(31, 0x002CCA84);
            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(_ptr, ctx, ram);
        }
        bool found = (ctx->GetU64(2) != ctx->GetU64(0));
        // Register 2 is set to the base 4849664 because the state word is read relative to it.
        // Adding 0xFFFF9A38 wraps around in 32 bits and lands 26056 bytes below the base.
        ctx->SetS32(2, 4849664);
        bool checkState = true;
        if (!found)
        {
            // If the first probe returned zero, the object is probed again unless its pointer is
            // zero. Register 2 is cleared first, so a zero pointer ends with result 0.
            bool isNull = (ctx->GetU64(16) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(0));
            if (!isNull)
            {
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 4))))));
                ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3) + 160)))))));
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 164))))));
                {
                    uint _ptr = ctx->GetU32(2);
                    ctx->SetU64(31, 0x002CCAA8);
                    ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(_ptr, ctx, ram);
                }
                bool notFound = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 4849664);
                if (!notFound)
                {
                    // Second probe nonzero: a state word other than 2 leaves register 2 at 1,
                    // which leads to the common test and a result of 1. A state of 2 calls the
                    // entry at 200 and keeps 1 only when that returns nonzero.
                    ctx->SetS32(4, 2);
                    ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 0xFFFF9A38u))))));
                    bool stateDiffers = (ctx->GetU64(3) != ctx->GetU64(4));
                    ctx->SetS32(2, 1);
                    if (!stateDiffers)
                    {
                        ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 4))))));
                        ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3) + 200)))))));
                        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 204))))));
                        {
                            uint _ptr = ctx->GetU32(2);
                            ctx->SetU64(31, 0x002CCAD4);
                            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(_ptr, ctx, ram);
                        }
                        bool accepted = (ctx->GetU64(2) != ctx->GetU64(0));
                        ctx->SetS32(2, 1);
                        if (!accepted)
                        {
                            ctx->SetU64(2, ctx->GetU64(0));
                        }
                    }
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(0));
                }
            }
            // Register 2 carries the outcome of the block above: nonzero runs the common state
            // test, and zero makes the function return 0. The base is then reloaded for that test.
            checkState = (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetS32(2, 4849664);
        }
        if (checkState)
        {
            // Common state test: a state word other than 2 gives 1. A state of 2 calls the entry
            // at 200, so on the retry path that entry can run twice.
            ctx->SetS32(4, 2);
            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 0xFFFF9A38u))))));
            if (ctx->GetU64(3) != ctx->GetU64(4))
            {
                ctx->SetS32(2, 1);
            }
            else
            {
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 4))))));
                ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3) + 200)))))));
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 204))))));
                {
                    uint _ptr = ctx->GetU32(2);
                    ctx->SetU64(31, 0x002CCB0C);
                    ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(_ptr, ctx, ram);
                }
                // The unsigned test 0 < result maps any nonzero return to 1; for example, 0x40
                // gives 1 and 0 gives 0.
                ctx->SetU64(2, ((ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0)));
            }
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0));
        }
        // Restores register 16 and the return address, then releases the 32-byte frame, returning
        // with 0 or 1 in register 2.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16)))); // LQ
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
