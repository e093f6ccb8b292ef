/*
 * Four nearly identical routines run against an emulated MIPS register file (ctx) and memory image
 * (ram). Register 4 carries an object pointer, register 5 a signed selector, register 29 the stack
 * pointer and register 31 the return address. When the selector is positive, each routine passes
 * the last entry of a fixed table to sub_003A8700 and stores its result in the object: at offset
 * 96, 72, 88 or 68, depending on the routine. It then calls sub_0038D6D8 on the object and fetches
 * a node, either popped from a linked free list and recorded in a bounded array, or made through
 * sub_003AD6B8 and sub_003ACB48 when the list is empty. The node, or a word from a fixed address
 * when the selector is not positive, is left in register 2, and each routine exits through
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the object in register 4 and the selector in register 5, and leaves its result in
    /// register 2, the MIPS return-value register. Register 16 is borrowed to keep a pointer across
    /// calls, so it is saved and restored around the body.
    /// </summary>
    public static unsafe void sub_0038F888(CpuContext* ctx, byte* ram)
    {
        // 3733640 is 0x38F888, the address in the method name. When CheckEntry returns true, the
        // body is skipped before the prologue, so no frame is built and OnReturn is not called
        // here.
        if (RuntimeDispatcher.CheckEntry(3733640u, ctx, ram)) return;
        // Prologue
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Register 16 is saved as a full 128-bit value because the body overwrites it. sp+0 keeps
        // the return address, since every call below replaces register 31.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // Adding register 0, the MIPS zero register, is a plain copy. Register 16 keeps the object
        // because register 4 is reused as an argument for each call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // This is a signed 64-bit test: a selector of 0 or -1 takes the short path, which only
        // reads one word.
        if (!(ctx->GetS64(5) > 0L))
        {
            ctx->SetS32(3, 5439488);
            // 4294945772u is 2^32 - 21524, so the unsigned add wraps: 5439488 + 4294945772 mod
            // 2^32 = 5417964. The word there is the result, and the object is not touched.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294945772u));
        }
        else
        {
            ctx->SetS32(2, 5439488);
            // Same wrap rule: the base is 5439488 - 26280 = 5413208. The word at the base is a
            // count, and the word at base+8, read next, points to an array of 4-byte entries.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294941016u));
            ctx->SetS32(2, ctx->GetS32(2) + -26280);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            // (count << 2) + array - 4 addresses entry count-1. With count 3 and array 0x1000 this
            // gives 12 + 0x1000 - 4 = 0x1008, the last entry, which becomes the first argument of
            // sub_003A8700.
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // 3733704 is entry + 64, the address just after this call site. Each call below sets
            // register 31 the same way.
            ctx->SetU64(31, 3733704);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
            sub_003A8700(ctx, ram);
            // The word at object+100 is read now and negated below to form the fourth argument.
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 100u));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // Register 4 was reset to the object just before, so the second and third arguments
            // are object+68 and object+36.
            ctx->SetS32(5, ctx->GetS32(4) + 68);
            // sub_003A8700's result is in register 2 and is stored at object+96 before register 2
            // is reused. This offset is the only stored field that differs among the four
            // routines.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96u, ctx->GetU32(2));
            // A word of 5 at object+100 passes -5 in register 7.
            ctx->SetS32(7, ctx->GetS32(0) - ctx->GetS32(7));
            ctx->SetU64(31, 3733732);
            ctx->SetS32(6, ctx->GetS32(4) + 36);
            // Arguments are (object, object+68, object+36, -word[object+100]).
            sub_0038D6D8(ctx, ram);
            ctx->SetS32(8, 4849664);
            // 4849664 + 4294964772 wraps to 4847140, the head of a singly linked free list.
            // Register 8 keeps the base so the new head can be written back.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4294964772u));
            ctx->SetS32(3, 4849664);
            // A non-zero head means a node is reused from the list; zero means the list is empty
            // and a node is obtained in the else branch.
            if (ctx->GetU64(5) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
                // The word at node+12 is the next link; writing it back as the head unlinks this
                // node.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                // 4849664 - 8332 = 4841332 holds a pointer to an array descriptor: capacity at +0,
                // count at +4, entry pointer at +8.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964u));
                // Bit value 4 is set in the node's flag word at +0 before it is known whether the
                // node fits in the array.
                ctx->SetU64(7, ctx->GetU64(2) | 4u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4294964772u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0u, ctx->GetU32(7));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0u));
                // Signed count < capacity. With capacity 8, a count of 7 gives 1 and the node goes
                // in at index 7; a count of 8 gives 0.
                ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1u : 0u);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
                    // The node is stored at entries + count*4 and the count is incremented and
                    // written back, so filled slots stay contiguous from index 0.
                    ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetU32(5));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(4));
                }
                else
                {
                    // -5 is ~4, so the AND clears bit value 4 again: flags 0x13 become 0x17 and
                    // then 0x13. Only nodes stored in the array keep the bit.
                    ctx->SetS32(2, -5);
                    ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0u, ctx->GetU32(2));
                }
                // Register 2 returns the node. Its link at +12 is zeroed so it no longer points
                // into the free list.
                ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetU32(0));
            }
            else
            {
                ctx->SetS32(2, 5439488);
                ctx->SetS32(5, 16);
                ctx->SetU64(31, 3733856);
                // 4294940952u wraps to 5439488 - 26344 = 5413144; the word there is the first
                // argument and 16 the second.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                sub_003AD6B8(ctx, ram);
                // sub_003AD6B8's result replaces the object in register 16; this path does not use
                // the object again.
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, 7);
                ctx->SetU64(31, 3733872);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // Calls sub_003ACB48(node, 7) before the node's fields at +8 and +12 are written.
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, 5242880);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
                // 5242880 - 27280 = 5215600 is stored at node+8, and node+12 was zeroed like a
                // reused node's link. This node is neither added to the array nor given bit value
                // 4.
                ctx->SetS32(3, ctx->GetS32(3) + -27280);
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
            }
        }
        // Epilogue
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // Restoring register 31 from the frame undoes the per-call overwrites, so OnReturn
        // receives the caller's address.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // The dispatcher takes the restored return address; the result travels in register 2, not
        // as a C# return value.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same sequence as sub_0038F888 at entry 3733912 (0x38F998, 272 bytes later), except that the
    /// sub_003A8700 result lands at object+72.
    /// </summary>
    public static unsafe void sub_0038F998(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3733912u, ctx, ram)) return;
        // Prologue
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        if (!(ctx->GetS64(5) > 0L))
        {
            ctx->SetS32(3, 5439488);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294945772u));
        }
        else
        {
            ctx->SetS32(2, 5439488);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294941016u));
            ctx->SetS32(2, ctx->GetS32(2) + -26280);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // 3733976 = 3733912 + 64, the address after this call.
            ctx->SetU64(31, 3733976);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
            sub_003A8700(ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 100u));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(4) + 68);
            // Object+72 here, where sub_0038F888 uses +96; sub_0038D6D8 still receives object+68
            // and object+36.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72u, ctx->GetU32(2));
            ctx->SetS32(7, ctx->GetS32(0) - ctx->GetS32(7));
            ctx->SetU64(31, 3734004);
            ctx->SetS32(6, ctx->GetS32(4) + 36);
            sub_0038D6D8(ctx, ram);
            ctx->SetS32(8, 4849664);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4294964772u));
            ctx->SetS32(3, 4849664);
            // Same free-list pop as in sub_0038F888: head word at 4847140, descriptor pointer at
            // 4841332.
            if (ctx->GetU64(5) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964u));
                ctx->SetU64(7, ctx->GetU64(2) | 4u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4294964772u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0u, ctx->GetU32(7));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0u));
                ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1u : 0u);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
                    ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetU32(5));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(4));
                }
                else
                {
                    // Reached only when count >= capacity, so the node leaves with bit value 4
                    // cleared.
                    ctx->SetS32(2, -5);
                    ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0u, ctx->GetU32(2));
                }
                ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetU32(0));
            }
            else
            {
                ctx->SetS32(2, 5439488);
                ctx->SetS32(5, 16);
                ctx->SetU64(31, 3734128);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                // Same fallback node as in sub_0038F888: sub_003AD6B8 with the word at 5413144 and
                // 16.
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, 7);
                ctx->SetU64(31, 3734144);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, 5242880);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
                ctx->SetS32(3, ctx->GetS32(3) + -27280);
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
            }
        }
        // Epilogue
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same sequence again at entry 3734184 (0x38FAA8), with the sub_003A8700 result stored at
    /// object+88.
    /// </summary>
    public static unsafe void sub_0038FAA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3734184u, ctx, ram)) return;
        // Prologue
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        if (!(ctx->GetS64(5) > 0L))
        {
            ctx->SetS32(3, 5439488);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294945772u));
        }
        else
        {
            ctx->SetS32(2, 5439488);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294941016u));
            ctx->SetS32(2, ctx->GetS32(2) + -26280);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            ctx->SetU64(31, 3734248);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
            sub_003A8700(ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 100u));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(4) + 68);
            // Object+88 in this routine.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88u, ctx->GetU32(2));
            ctx->SetS32(7, ctx->GetS32(0) - ctx->GetS32(7));
            ctx->SetU64(31, 3734276);
            ctx->SetS32(6, ctx->GetS32(4) + 36);
            sub_0038D6D8(ctx, ram);
            ctx->SetS32(8, 4849664);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4294964772u));
            ctx->SetS32(3, 4849664);
            if (ctx->GetU64(5) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964u));
                ctx->SetU64(7, ctx->GetU64(2) | 4u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4294964772u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0u, ctx->GetU32(7));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0u));
                ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1u : 0u);
                // Signed count < capacity decides whether the popped node is recorded.
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
                    ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetU32(5));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(4));
                }
                else
                {
                    ctx->SetS32(2, -5);
                    ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0u, ctx->GetU32(2));
                }
                ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetU32(0));
            }
            else
            {
                ctx->SetS32(2, 5439488);
                ctx->SetS32(5, 16);
                ctx->SetU64(31, 3734400);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                // Fallback when the free list head is zero.
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, 7);
                ctx->SetU64(31, 3734416);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, 5242880);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
                ctx->SetS32(3, ctx->GetS32(3) + -27280);
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
            }
        }
        // Epilogue
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Last of the four, entry 3734456 (0x38FBB8), storing the sub_003A8700 result at object+68.
    /// </summary>
    public static unsafe void sub_0038FBB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3734456u, ctx, ram)) return;
        // Prologue
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        if (!(ctx->GetS64(5) > 0L))
        {
            ctx->SetS32(3, 5439488);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294945772u));
        }
        else
        {
            ctx->SetS32(2, 5439488);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294941016u));
            ctx->SetS32(2, ctx->GetS32(2) + -26280);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            ctx->SetU64(31, 3734520);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
            sub_003A8700(ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 100u));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(4) + 68);
            // Object+68 is also the address passed as the second argument, so sub_0038D6D8 finds
            // this result in the word at that argument.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68u, ctx->GetU32(2));
            ctx->SetS32(7, ctx->GetS32(0) - ctx->GetS32(7));
            ctx->SetU64(31, 3734548);
            ctx->SetS32(6, ctx->GetS32(4) + 36);
            sub_0038D6D8(ctx, ram);
            ctx->SetS32(8, 4849664);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4294964772u));
            ctx->SetS32(3, 4849664);
            // A non-zero head means a node is popped from the list.
            if (ctx->GetU64(5) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964u));
                ctx->SetU64(7, ctx->GetU64(2) | 4u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4294964772u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0u, ctx->GetU32(7));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0u));
                ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1u : 0u);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
                    ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetU32(5));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(4));
                }
                else
                {
                    ctx->SetS32(2, -5);
                    ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0u, ctx->GetU32(2));
                }
                ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
                // Clears the reused node's link before it is returned.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetU32(0));
            }
            else
            {
                ctx->SetS32(2, 5439488);
                ctx->SetS32(5, 16);
                ctx->SetU64(31, 3734672);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, 7);
                ctx->SetU64(31, 3734688);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, 5242880);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
                ctx->SetS32(3, ctx->GetS32(3) + -27280);
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                // The node gets 5215600 at +8, as in the other three routines.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
            }
        }
        // Epilogue
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // Register 2 holds the node, or the word from 5417964 on the short path.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
