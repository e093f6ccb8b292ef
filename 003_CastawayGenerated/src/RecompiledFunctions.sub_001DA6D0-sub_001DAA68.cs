/*
 * Maintains singly linked lists whose header holds a head pointer at offset 0 and a tail pointer
 * at offset 4, with each node's next pointer at offset 4; guest registers live in a CpuContext and
 * guest memory in ram. sub_001DA8F0 zeroes a header, sub_001DA948 counts its nodes, and
 * sub_001DA978, sub_001DA9D8 and sub_001DAA68 each call sub_003C03B0 with 64, pass the result to
 * an initialising routine and append what that routine returns at the tail. sub_001DA788 and
 * sub_001DA7B8 test the same three global words. Only when all three are nonzero does sub_001DA7B8
 * build a stack record and append it to the list whose header address is held in the global 22824
 * bytes below 5308416. sub_001DA6D0 stores its third argument into another of those globals, runs
 * sub_0019F548 and returns how many nodes its second-argument list gained. Arguments arrive in
 * registers 4 to 9 and results leave in register 2.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    // sub_001DA6D0 @ 0x001DA6D0
    public static unsafe void sub_001DA6D0(CpuContext* ctx, byte* ram)
    {
        // Returns in register 2 how many nodes the list headed at register 5 (second argument)
        // gained across this call. The first and third arguments are kept in registers 16 and 17,
        // the list header in 18 and the starting count in 19. The result is the new count minus
        // that start, e.g. 3 before and 5 after gives 2.
        if (RuntimeDispatcher.CheckEntry(0x001DA6D0, ctx, ram)) return;
        // Opens an 80-byte frame: registers 16 to 19 are saved as 128-bit values at offsets 64
        // down to 16 and register 31 at offset 0, and the epilogue reads them back from the same
        // offsets before releasing the frame.
        ctx->SetS32(29, (ctx->GetS32(29) + -80));
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(6) + ctx->GetU64(0)));
        ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(31));
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        // Register 31 is loaded with the guest address just past the call; the callee saves it and
        // passes it to RuntimeDispatcher.OnReturn when it finishes.
        ctx->SetU64(31, 1943300ul);
        // Stores the third argument into the global word at 5308416 + 4294944480. The 32-bit sum
        // wraps, so the word sits 22816 bytes below 5308416, the same word sub_001DA788 and
        // sub_001DA7B8 read.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4294944480u), ctx->GetU32(17));
        sub_001DA948(ctx, ram);
        // The starting count goes into callee-saved register 19 so it survives sub_0019F548.
        ctx->SetU64(19, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(8, 1);
        ctx->SetU64(9, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, 1943332ul);
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        // sub_0019F548 receives the first and third arguments in registers 4 and 5, zero in 6, 7
        // and 9, and 1 in 8.
        sub_0019F548(ctx, ram);
        ctx->SetU64(31, 1943340ul);
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        sub_001DA948(ctx, ram);
        // Only when sub_0019F548 added no nodes does the fallback run. It reads the word at offset
        // 52 of the third argument and appends a node built from that argument when bit 4 is clear
        // and bit 3 is set. For example, a word of 8 appends, while 24 or 0 does not.
        if ((ctx->GetU64(19) == ctx->GetU64(2)))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 52u)));
            ctx->SetS32(2, (ctx->GetS32(3) >> 4));
            ctx->SetU64(2, (ctx->GetU64(2) & 1ul));
            // The bit-4 result is captured before register 2 is reused for the shift by 3.
            bool bitFourSet = (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetS32(2, (ctx->GetS32(3) >> 3));
            if (!bitFourSet)
            {
                ctx->SetU64(2, (ctx->GetU64(2) & 1ul));
                bool bitThreeClear = (ctx->GetU64(2) == ctx->GetU64(0));
                // Register 5 is set to the third argument on both paths, ready as the source for
                // sub_001DA978.
                ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                if (!bitThreeClear)
                {
                    ctx->SetU64(31, 1943388ul);
                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                    sub_001DA978(ctx, ram);
                }
            }
        }
        ctx->SetU64(31, 1943396ul);
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        sub_001DA948(ctx, ram);
        // The result is the final count minus the count taken before sub_0019F548, so a fallback
        // append counts as one.
        ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(19)));
        // Restores the callee-saved registers and the return address. Register 2 is untouched
        // here, so the difference reaches the caller.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_001DA788 @ 0x001DA788
    public static unsafe void sub_001DA788(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DA788, ctx, ram)) return;
        // Returns 1 in register 2 only when three global words are all nonzero: the word at
        // 4784128 + 8924, the word 22824 bytes below 5308416 and the word 22816 bytes below it.
        // Any zero word yields 0, because register 4 starts at 0.
        ctx->SetS32(3, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 8924u)));
        bool firstIsZero = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!firstIsZero)
        {
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944472u)));
            bool secondIsZero = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(2, 5308416);
            if (!secondIsZero)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944480u)));
                // Zero less than the value as unsigned 64-bit is true for any nonzero word,
                // including negative ones sign-extended from 32 bits.
                ctx->SetU64(4, ((ctx->GetU64(0) < ctx->GetU64(3)) ? 1ul : 0ul));
            }
        }
        ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_001DA7B8 @ 0x001DA7B8
    public static unsafe void sub_001DA7B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DA7B8, ctx, ram)) return;
        // Opens a 144-byte frame. Registers 16 to 19 and 31 are saved at offsets 64 to 143, and
        // the bytes below hold a local record whose address, the stack pointer, is passed as
        // register 4 to the calls below.
        ctx->SetS32(29, (ctx->GetS32(29) + -144));
        ctx->SetS32(2, 4784128);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(19));
        // The fourth argument is cut to its low 16 bits and sign-extended into register 18 by
        // shifting left and then arithmetically right by 16. For example, 0x1FFFF becomes -1 and
        // 0x10002 becomes 2.
        ctx->SetS32(7, ((int)(ctx->GetU32(7)) << 16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(16));
        // Registers 19, 16 and 17 keep the first three arguments across the calls.
        ctx->SetU64(19, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(6) + ctx->GetU64(0)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8924u)));
        ctx->SetS32(18, (ctx->GetS32(7) >> 16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetU64(31));
        bool firstIsZero = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
        // This is the same three-word gate as sub_001DA788. Register 4 ends as 1 when all three
        // words are nonzero; when it is 0, the method only restores its frame and returns.
        if (!firstIsZero)
        {
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944472u)));
            bool secondIsZero = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(2, 5308416);
            if (!secondIsZero)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944480u)));
                ctx->SetU64(4, ((ctx->GetU64(0) < ctx->GetU64(3)) ? 1ul : 0ul));
            }
        }
        bool isDisabled = (ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetS32(2, 5308416);
        if (!isDisabled)
        {
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 1943584ul);
            // sub_0024D3B0 gets the local record in register 4 and the global word 22816 bytes
            // below 5308416 in register 5.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944480u)));
            sub_0024D3B0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 52u)));
            // Mask -17 clears bit 4 (value 16) of the record word at offset 52. The bit is set
            // again only when the 16-bit mode in register 18 equals 1, since XOR with 1 gives zero
            // only then.
            ctx->SetS32(2, -17);
            ctx->SetU64(4, (ctx->GetU64(18) ^ 1ul));
            ctx->SetU64(2, (ctx->GetU64(3) & ctx->GetU64(2)));
            bool notModeOne = (ctx->GetU64(4) != ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 52u), ctx->GetU32(2));
            if (!notModeOne)
            {
                ctx->SetU64(2, (ctx->GetU64(2) | 16ul));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 52u), ctx->GetU32(2));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 52u)));
            // Mask -2049 clears bit 11 (value 2048), which is set back only when the mode equals
            // 2. Any mode other than 1 or 2 leaves both bits clear.
            ctx->SetS32(3, -2049);
            ctx->SetU64(4, (ctx->GetU64(18) ^ 2ul));
            ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
            bool notModeTwo = (ctx->GetU64(4) != ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 52u), ctx->GetU32(2));
            if (!notModeTwo)
            {
                ctx->SetU64(2, (ctx->GetU64(2) | 2048ul));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 52u), ctx->GetU32(2));
            }
            ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
            ctx->SetU64(31, 1943660ul);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            // sub_00261738 gets the record and the first argument.
            sub_00261738(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 52u)));
            // After that call, bit 2 (value 4) is added to the word at offset 52. Halfwords at
            // offsets 0, 2, 4 and 6 of the second argument are copied to record offsets 24, 26, 28
            // and 30 in the same order.
            ctx->SetZ32(7, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 6u)));
            ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 0u)));
            ctx->SetU64(3, (ctx->GetU64(3) | 4ul));
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 2u)));
            ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 4u)));
            // The byte at offset 6 of the third argument decides the extra step; a zero byte skips
            // it.
            ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(17) + 6u)));
            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(29) + 24u), (ushort)(ctx->GetU32(5)));
            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(29) + 26u), (ushort)(ctx->GetU32(2)));
            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(29) + 28u), (ushort)(ctx->GetU32(4)));
            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(29) + 30u), (ushort)(ctx->GetU32(7)));
            bool noExtra = (ctx->GetU64(6) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 52u), ctx->GetU32(3));
            if (!noExtra)
            {
                ctx->SetU64(31, 1943720ul);
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                sub_001E38D0(ctx, ram);
                // The byte is read again because register 6 is not preserved across sub_001E38D0.
                // It then goes to sub_0024D518 with the record and the value sub_001E38D0
                // returned.
                ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(17) + 6u)));
                ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(31, 1943736ul);
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                sub_0024D518(ctx, ram);
            }
            // Appends a node built from the record to the list whose header address is the global
            // word 22824 bytes below 5308416, then calls sub_0024D488 with the record and 2.
            ctx->SetS32(2, 5308416);
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 1943752ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944472u)));
            sub_001DA978(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 1943764ul);
            ctx->SetS32(5, 2);
            sub_0024D488(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 144));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_001DA8F0 @ 0x001DA8F0
    public static unsafe void sub_001DA8F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DA8F0, ctx, ram)) return;
        // Empties the list header at register 4 by zeroing its head (offset 0) and tail (offset 4)
        // words, and returns the same pointer in register 2.
        ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 0u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4u), ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_001DA900 @ 0x001DA900
    public static unsafe void sub_001DA900(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DA900, ctx, ram)) return;
        // Calls sub_001DAAD8 with registers 4 and 5 as received. Then, only when bit 0 of the
        // second argument is 1, it calls sub_003C0480 with the first argument. Both arguments are
        // kept in callee-saved registers 17 and 16 so they survive the first call.
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(16));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(31));
        ctx->SetU64(31, 1943836ul);
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        sub_001DAAD8(ctx, ram);
        ctx->SetU64(16, (ctx->GetU64(16) & 1ul));
        // The bit is tested before the next line restores register 16 from the frame, which
        // overwrites the argument.
        bool keepObject = (ctx->GetU64(16) == ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        if (!keepObject)
        {
            ctx->SetU64(31, 1943856ul);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_001DA948 @ 0x001DA948
    public static unsafe void sub_001DA948(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DA948, ctx, ram)) return;
        // Counts nodes. A zero head at offset 0 returns 0; otherwise the loop follows each node's
        // next word at offset 4 until it reads zero, adding one per node. For example, a head
        // whose next node has a zero next word yields 2.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 0u)));
        bool isEmpty = (ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!isEmpty)
        {
            bool hasNext;
            do
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 4u)));
                hasNext = (ctx->GetU64(4) != ctx->GetU64(0));
                ctx->SetS32(2, (ctx->GetS32(2) + 1));
            } while (hasNext);
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_001DA978 @ 0x001DA978
    public static unsafe void sub_001DA978(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DA978, ctx, ram)) return;
        // Appends a node made from register 5 to the list whose header is in register 4.
        // sub_003C03B0 is called with 64, and its result goes to sub_0024D3B0 with the source.
        // What sub_0024D3B0 returns in register 2 is the node that gets linked, and it is still in
        // register 2 on return.
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(16));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(31));
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetU64(31, 1943960ul);
        ctx->SetS32(4, 64);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(31, 1943972ul);
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0024D3B0(ctx, ram);
        // The node's next word is zeroed before linking so the node ends the list.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4u), ctx->GetU32(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4u)));
        // A zero tail marks an empty list, so head and tail both become the node. Otherwise the
        // old tail's next word is pointed at the node, the tail moves to it, and the head is left
        // alone.
        if ((ctx->GetU64(3) == ctx->GetU64(0)))
        {
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 4u), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 0u), ctx->GetU32(2));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4u), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 4u), ctx->GetU32(2));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_001DA9D8 @ 0x001DA9D8
    public static unsafe void sub_001DA9D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DA9D8, ctx, ram)) return;
        // Performs the same append as sub_001DA978, but the 64-byte block goes to sub_001F8FD8
        // with the caller's registers 5 to 8. These are parked in registers 16 to 19 across
        // sub_003C03B0, and the list header stays in register 20.
        ctx->SetS32(29, (ctx->GetS32(29) + -96));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(16));
        ctx->SetU64(20, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(19));
        ctx->SetU64(18, (ctx->GetU64(7) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(31));
        ctx->SetU64(19, (ctx->GetU64(8) + ctx->GetU64(0)));
        ctx->SetU64(31, 1944080ul);
        ctx->SetS32(4, 64);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(7, (ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetU64(31, 1944104ul);
        ctx->SetU64(8, (ctx->GetU64(19) + ctx->GetU64(0)));
        sub_001F8FD8(ctx, ram);
        // Links the node as in sub_001DA978: the next word is zeroed, an empty list gets it as
        // both head and tail, and otherwise the old tail's next word and the tail move to the
        // node.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4u), ctx->GetU32(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 4u)));
        if ((ctx->GetU64(3) == ctx->GetU64(0)))
        {
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 4u), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 0u), ctx->GetU32(2));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4u), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 4u), ctx->GetU32(2));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_001DAA68 @ 0x001DAA68
    public static unsafe void sub_001DAA68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DAA68, ctx, ram)) return;
        // Performs the same append with sub_001F8DE0 as the initialiser, forwarding registers 5
        // and 6 (kept in 16 and 17), while the header stays in register 18.
        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(16));
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(31));
        ctx->SetU64(17, (ctx->GetU64(6) + ctx->GetU64(0)));
        ctx->SetU64(31, 1944208ul);
        ctx->SetS32(4, 64);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 1944224ul);
        ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_001F8DE0(ctx, ram);
        // Links the node exactly as sub_001DA978 does, and the node returned by sub_001F8DE0 stays
        // in register 2 for the caller.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4u), ctx->GetU32(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4u)));
        if ((ctx->GetU64(3) == ctx->GetU64(0)))
        {
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4u), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 0u), ctx->GetU32(2));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4u), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4u), ctx->GetU32(2));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
