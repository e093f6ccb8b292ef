/*
 * These routines work on a structure whose address arrives in register 4. Under the MIPS
 * conventions the code follows, registers 4 to 7 carry arguments, register 29 is the stack pointer
 * and register 31 holds the return address. The routines store three floats from F12 to F14 into
 * fixed fields or into tables indexed by register 5 or 7. sub_0034F928 and sub_0034FA08 share a
 * high-water count at offset 0x440. sub_0034F9B8 walks a linked list that starts at offset 0x464
 * and calls sub_0034FE50 on each node. sub_0034FAC8 copies four constant records onto its stack
 * and searches two of them for a key.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Writes F12, F13 and F14 to offsets 0x49C, 0x4A0 and 0x4A4 of the structure. The float order
    /// in memory follows the register order, even though the writes happen in a different order.
    /// </summary>
    public static void sub_0034F918(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry reports true, the method returns at once without
        // changing any register or memory. Every routine here starts with this check.
        if (RuntimeDispatcher.CheckEntry(0x0034F918, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(0x4) + 0x4a4u)), ctx->GetFpuBits(0xe));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(0x4) + 0x49cu)), ctx->GetFpuBits(0xc));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(0x4) + 0x4a0u)), ctx->GetFpuBits(0xd));
        // Control goes back through the address in register 31. Any routine that calls out must
        // restore register 31 before reaching this line.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(0x1f));
        return;
    }
    /// <summary>
    /// Stores the F12–F14 triple into the slot for index register 5 in a table at offset 0x360,
    /// with a 24-byte stride. It only does this when the index is below 4.
    /// </summary>
    public static void sub_0034F928(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034F928, ctx, ram)) return;
        // The comparison is signed, so the test fails, and the method does nothing, when the index
        // is 4 or more.
        ctx->SetU64(0x02, unchecked((ulong)((ctx->GetS64(0x05) < (long)4) ? 1 : 0)));
        bool c30 = ((ctx->GetU64(0x02) == ctx->GetU64(0x00)));
        // The 16-byte frame is reserved before the branch and released at the end, so both paths
        // leave the stack pointer unchanged.
        ctx->SetS32(0x1d, unchecked(ctx->GetS32(0x1d) + -16));
        if (!c30)
        {
            ctx->SetS32(0x02, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(0x4) + 0x440u)))));
            // Raises the count at 0x440 to index+1 when the stored count is smaller. For index 2,
            // a count of 1 becomes 3, while a count of 5 stays 5. After this the word holds one
            // more than the highest index used so far.
            ctx->SetS32(0x03, unchecked(ctx->GetS32(0x05) + 1));
            ctx->SetU64(0x02, unchecked((ulong)((ctx->GetS64(0x02) < ctx->GetS64(0x03)) ? 1 : 0)));
            if (!((ctx->GetU64(0x02) == ctx->GetU64(0x00))))
            {
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(0x4) + 0x440u)), ctx->GetU32(0x03));
            }
            ctx->SetS32(0x02, 24);
            // The three floats are staged on the stack so they can be moved as one 8-byte piece
            // plus one 4-byte piece.
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(0x1d))), ctx->GetFpuBits(0xc));
            {
                // The multiply also fills LO and HI, as the hardware multiply would. The low 32
                // bits give the byte offset index*24.
                long v = (long)ctx->GetS32(0x05) * (long)ctx->GetS32(0x02);
                ctx->LO = unchecked((ulong)(int)v); ctx->HI = unchecked((ulong)(int)(v >> 32));
                ctx->SetS32(0x03, unchecked((int)v));
            }
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(0x1d) + 0x4u)), ctx->GetFpuBits(0xd));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(0x1d) + 0x8u)), ctx->GetFpuBits(0xe));
            ctx->SetS32(0x02, unchecked(ctx->GetS32(0x03) + ctx->GetS32(0x04)));
            // The left/right load pair reads the eight bytes at the given address into register 4
            // whatever their alignment. The left half takes address+7 and the right half takes
            // address.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, unchecked((uint)(ctx->GetU32(0x1d) + 0x7u)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, unchecked((uint)(ctx->GetU32(0x1d))));
            ctx->SetS32(0x05, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetS32(0x1d) + 0x8)))));
            // For index 2 the slot covers offsets 0x390 to 0x39B. The first eight bytes go through
            // the unaligned store pair, and the last float goes through a plain word write.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, unchecked((uint)(ctx->GetU32(0x02) + 0x367u)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, unchecked((uint)(ctx->GetU32(0x02) + 0x360u)));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(0x02) + 0x368u)), ctx->GetU32(0x05));
        }

        ctx->SetS32(0x1d, unchecked(ctx->GetS32(0x1d) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(0x1f));
        return;
    }
    /// <summary>
    /// Copies F12, F13 and F14 into offsets 0x350 to 0x35B through a stack buffer. It uses the same
    /// 8+4 byte move as sub_0034F928 and has no index or bounds test.
    /// </summary>
    public static void sub_0034F980(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034F980, ctx, ram)) return;
        ctx->SetS32(0x1d, unchecked(ctx->GetS32(0x1d) + -16));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(0x1d))), ctx->GetFpuBits(0xc));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(0x1d) + 0x4u)), ctx->GetFpuBits(0xd));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(0x1d) + 0x8u)), ctx->GetFpuBits(0xe));
        // Registers 2 and 3 are overwritten as scratch.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked((uint)(ctx->GetU32(0x1d) + 0x7u)));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked((uint)(ctx->GetU32(0x1d))));
        ctx->SetS32(0x03, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetS32(0x1d) + 0x8)))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked((uint)(ctx->GetU32(0x4) + 0x357u)));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, unchecked((uint)(ctx->GetU32(0x4) + 0x350u)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(0x4) + 0x358u)), ctx->GetU32(0x03));

        ctx->SetS32(0x1d, unchecked(ctx->GetS32(0x1d) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(0x1f));
        return;
    }
    /// <summary>
    /// Raising the stack pointer by 48 cancels the 48-byte drop at the start of sub_0034F9B8. As a
    /// result, that routine's save area sits at the incoming stack pointer and not below it.
    /// </summary>
    public static void sub_0034F9B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034F9B0, ctx, ram)) return;
        ctx->SetS32(0x1d, unchecked(ctx->GetS32(0x1d) + 48));
        sub_0034F9B8(ctx, ram);
    }
    /// <summary>
    /// Calls sub_0034FE50 once per node of a list whose head word is at offset 0x464. Each call
    /// gets the node in register 4 and the original register 5 value. If the head is zero, no calls
    /// are made.
    /// </summary>
    public static void sub_0034F9B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034F9B8, ctx, ram)) return;
        ctx->SetS32(0x1d, unchecked(ctx->GetS32(0x1d) + -48));
        // Registers 16, 17 and 31 are changed by the loop and by the calls. They are saved here
        // and restored before returning, so the caller sees them unchanged.
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(0x1d) + 0x10u)), ctx->GetVec(0x11));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(0x1d))), ctx->GetU64(0x1f));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(0x1d) + 0x20u)), ctx->GetVec(0x10));
        ctx->SetS32(0x10, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(0x4) + 0x464u)))));
        bool isEmpty = ((ctx->GetU64(0x10) == ctx->GetU64(0x00)));
        // Adding register 0, which always reads as zero, copies register 5 into register 17. This
        // keeps the second argument across calls that may change register 5.
        ctx->SetU64(0x11, unchecked(ctx->GetU64(0x05) + ctx->GetU64(0x0000)));
        if (!isEmpty)
        {
            ctx->SetU64(0x0004, unchecked(ctx->GetU64(0x10) + ctx->GetU64(0x0000)));
            bool hasNext;
            do
            {
                // Register 31 is set to the address after the call, so the callee's return step
                // lands back inside this loop.
                ctx->SetU64(0x1f, 0x0034F9E0ul);
                ctx->SetU64(0x05, unchecked(ctx->GetU64(0x11) + ctx->GetU64(0x0000)));
                sub_0034FE50(ctx, ram);
                // The first word of each node is read as the next-node pointer. For a list A→B→0,
                // the loop calls with A, then with B, and then stops.
                ctx->SetS32(0x10, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(0x10))))));
                hasNext = !((ctx->GetU64(0x10) == ctx->GetU64(0x00)));
                ctx->SetU64(0x0004, unchecked(ctx->GetU64(0x10) + ctx->GetU64(0x0000)));
            } while (hasNext);
        }
        // Register 31 is reloaded from the stack because each call in the loop overwrote it.
        ctx->SetVec(0x10, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(0x1d) + 0x20u))));
        ctx->SetVec(0x11, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(0x1d) + 0x10u))));
        ctx->SetU64(0x1f, Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(0x1d)))));
        ctx->SetS32(0x1d, unchecked(ctx->GetS32(0x1d) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(0x1f));
        return;
    }
    /// <summary>
    /// For index register 7 below 4, this routine does two things. It stores register 6 in a word
    /// table at 0x4A8 with a 4-byte stride. It copies the three floats at register 5, scaled when
    /// their length is not zero, into a table at 0x4B8 with a 12-byte stride.
    /// </summary>
    public static void sub_0034FA08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034FA08, ctx, ram)) return;
        ctx->SetU64(0x02, unchecked((ulong)((ctx->GetS64(0x07) < (long)4) ? 1 : 0)));
        bool c119 = ((ctx->GetU64(0x02) == ctx->GetU64(0x00)));
        // index+1 is computed before the branch but is used only inside it, where it feeds the
        // shared count at 0x440.
        ctx->SetS32(0x03, unchecked(ctx->GetS32(0x07) + 1));
        if (!c119)
        {
            // This count is the same word that sub_0034F928 raises, so both index kinds push it up
            // together.
            ctx->SetS32(0x02, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(0x4) + 0x440u)))));
            ctx->SetU64(0x02, unchecked((ulong)((ctx->GetS64(0x02) < ctx->GetS64(0x03)) ? 1 : 0)));
            if (!((ctx->GetU64(0x02) == ctx->GetU64(0x00))))
            {
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(0x4) + 0x440u)), ctx->GetU32(0x03));
            }
            // Four slots of four bytes end at 0x4B7, which is exactly where the 12-byte table at
            // 0x4B8 begins.
            ctx->SetS32(0x02, unchecked((int)(ctx->GetU32(0x07) << 2)));
            ctx->SetS32(0x02, unchecked(ctx->GetS32(0x04) + ctx->GetS32(0x02)));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(0x02) + 0x4a8u)), ctx->GetU32(0x06));
            // F4, F5 and F3 take the floats at register 5 +0, +4 and +8. The same mapping is used
            // again when the scaled values are written back.
            ctx->SetFpuBits(0x04, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(0x05)))));
            ctx->SetFpuBits(0x05, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(0x05) + 4u))));
            // This computes the square root of the sum of squares. For (3, 4, 0) the squares are
            // 9, 16 and 0, the sum is 25, and F1 becomes 5.
            ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
            ctx->SetFpuBits(0x03, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(0x05) + 8u))));
            ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
            // F0 receives the bit pattern of register 0, which is zero, so the length is compared
            // against zero.
            ctx->SetFpuBits(0x00, ctx->GetU32(0x00));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
            bool isZeroLength = ctx->Cop1Condition;
            // 12 is loaded before the branch, so the multiply below has its stride on both paths.
            ctx->SetS32(0x02, unchecked((int)12));
            if (!isZeroLength)
            {
                // The constant's bit pattern is moved into F0 and divided by the length. Each
                // component is then multiplied by that quotient, and the results overwrite the
                // caller's floats in place.
                ctx->SetS32(0x01, unchecked((int)1065353216));
                ctx->SetFpuBits(0x00, ctx->GetU32(0x01));
                ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(0x05) + 8u)), ctx->GetFpuBits(0x01));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(0x05))), ctx->GetFpuBits(0x02));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(0x05) + 4u)), ctx->GetFpuBits(0x00));
            }
            {
                // index*12 gives the slot offset. The values copied below are the ones at register
                // 5, so they are the scaled values whenever the length was not zero.
                long v = (long)ctx->GetS32(0x07) * (long)ctx->GetS32(0x02);
                ctx->LO = unchecked((ulong)(int)v); ctx->HI = unchecked((ulong)(int)(v >> 32));
                ctx->SetS32(0x03, unchecked((int)v));
            }
            ctx->SetS32(0x02, unchecked(ctx->GetS32(0x03) + ctx->GetS32(0x04)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, unchecked((uint)(ctx->GetU32(0x05) + 0x7u)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, unchecked((uint)(ctx->GetU32(0x05))));
            ctx->SetS32(0x06, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(0x05) + 0x8u)))));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, unchecked((uint)(ctx->GetU32(0x02) + 0x4bfu)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, unchecked((uint)(ctx->GetU32(0x02) + 0x4b8u)));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(0x02) + 0x4c0u)), ctx->GetU32(0x06));
        }

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(0x1f));
        return;
    }
    /// <summary>
    /// Searches two five-word tables for the key in register 5 and returns 1 in register 2 on a
    /// hit, or 0 if there is none. On a hit it writes two related words through the pointers in
    /// registers 6 and 7. A key found at position i of the first table yields the second and fourth
    /// tables' words i. A key found at position i of the second table yields the first and third
    /// tables' words i.
    /// </summary>
    public static void sub_0034FAC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034FAC8, ctx, ram)) return;
        ctx->SetS32(0x1d, unchecked(ctx->GetS32(0x1d) + -128));
        // Four 20-byte records, 24 bytes apart from a base of 5111808-24312, are copied to stack
        // offsets 0, 0x20, 0x40 and 0x60. The records hold eight bytes, eight bytes and one word.
        ctx->SetS32(0x02, unchecked((int)5111808));
        ctx->SetS32(0x0a, unchecked(ctx->GetS32(0x02) + -24312));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, unchecked((uint)(ctx->GetU32(0x0a) + 0x7u)));
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, unchecked((uint)(ctx->GetU32(0x0a))));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, unchecked((uint)(ctx->GetU32(0x0a) + 0xfu)));
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, unchecked((uint)(ctx->GetU32(0x0a) + 0x8u)));
        ctx->SetS32(0x09, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(0x0a) + 0x10u)))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, unchecked((uint)(ctx->GetU32(0x1d) + 0x7u)));
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, unchecked((uint)(ctx->GetU32(0x1d))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, unchecked((uint)(ctx->GetU32(0x1d) + 0xfu)));
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, unchecked((uint)(ctx->GetU32(0x1d) + 0x8u)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(0x1d) + 0x10u)), ctx->GetU32(0x09));
        ctx->SetS32(0x03, unchecked((int)5111808));
        ctx->SetS32(0x0a, unchecked(ctx->GetS32(0x03) + -24288));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked((uint)(ctx->GetU32(0x0a) + 0x7u)));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked((uint)(ctx->GetU32(0x0a))));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, unchecked((uint)(ctx->GetU32(0x0a) + 0xfu)));
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, unchecked((uint)(ctx->GetU32(0x0a) + 0x8u)));
        ctx->SetS32(0x09, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(0x0a) + 0x10u)))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked((uint)(ctx->GetU32(0x1d) + 0x27u)));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, unchecked((uint)(ctx->GetU32(0x1d) + 0x20u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, unchecked((uint)(ctx->GetU32(0x1d) + 0x2fu)));
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, unchecked((uint)(ctx->GetU32(0x1d) + 0x28u)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(0x1d) + 0x30u)), ctx->GetU32(0x09));
        ctx->SetS32(0x04, unchecked((int)5111808));
        ctx->SetS32(0x0a, unchecked(ctx->GetS32(0x04) + -24264));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, unchecked((uint)(ctx->GetU32(0x0a) + 0x7u)));
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, unchecked((uint)(ctx->GetU32(0x0a))));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, unchecked((uint)(ctx->GetU32(0x0a) + 0xfu)));
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, unchecked((uint)(ctx->GetU32(0x0a) + 0x8u)));
        ctx->SetS32(0x09, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(0x0a) + 0x10u)))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, unchecked((uint)(ctx->GetU32(0x1d) + 0x47u)));
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, unchecked((uint)(ctx->GetU32(0x1d) + 0x40u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, unchecked((uint)(ctx->GetU32(0x1d) + 0x4fu)));
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, unchecked((uint)(ctx->GetU32(0x1d) + 0x48u)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(0x1d) + 0x50u)), ctx->GetU32(0x09));
        ctx->SetS32(0x02, unchecked((int)5111808));
        ctx->SetS32(0x09, unchecked(ctx->GetS32(0x02) + -24240));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, unchecked((uint)(ctx->GetU32(0x09) + 0x7u)));
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, unchecked((uint)(ctx->GetU32(0x09))));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, unchecked((uint)(ctx->GetU32(0x09) + 0xfu)));
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, unchecked((uint)(ctx->GetU32(0x09) + 0x8u)));
        ctx->SetS32(0x08, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(0x09) + 0x10u)))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, unchecked((uint)(ctx->GetU32(0x1d) + 0x67u)));
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, unchecked((uint)(ctx->GetU32(0x1d) + 0x60u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, unchecked((uint)(ctx->GetU32(0x1d) + 0x6fu)));
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, unchecked((uint)(ctx->GetU32(0x1d) + 0x68u)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(0x1d) + 0x70u)), ctx->GetU32(0x08));
        // Register 9 counts positions from 0. Register 3 points at the first table's word and
        // register 4 at the second table's word.
        ctx->SetU64(0x09, unchecked(ctx->GetU64(0x00) + ctx->GetU64(0x0000)));
        ctx->SetS32(0x04, unchecked(ctx->GetS32(0x1d) + 32));
        ctx->SetU64(0x03, unchecked(ctx->GetU64(0x1d) + ctx->GetU64(0x0000)));

        bool found = false;
        bool more;
        do
        {
            // At each position the first table is checked before the second. The lowest position
            // that matches wins, and at a tie the first table wins.
            ctx->SetS32(0x08, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(0x03))))));
            if (!(ctx->GetU64(0x08) == ctx->GetU64(0x05)))
            {
                ctx->SetS32(0x02, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(0x04))))));
            }
            else
            {
                ctx->SetS32(0x04, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(0x04))))));
                ctx->SetS32(0x02, unchecked((int)1));
                // Example: a key at sp+8 (position 2) stores the word at sp+0x28 through register
                // 6 and the word at sp+0x68 through register 7.
                ctx->SetS32(0x03, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(0x03) + 0x60u)))));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(0x06))), ctx->GetU32(0x04));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(0x07))), ctx->GetU32(0x03));
                found = true;
                break;
            }

            if (!(ctx->GetU64(0x02) == ctx->GetU64(0x05)))
            {
                ctx->SetS32(0x09, unchecked(ctx->GetS32(0x09) + 1));
            }
            else
            {
                ctx->SetS32(0x03, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(0x03) + 0x40u)))));
                ctx->SetS32(0x02, unchecked((int)1));
                // Register 8 still holds the first table's word at this position, and it is stored
                // as the paired value.
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(0x06))), ctx->GetU32(0x08));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(0x07))), ctx->GetU32(0x03));
                found = true;
                break;
            }

            ctx->SetS32(0x04, unchecked(ctx->GetS32(0x04) + 4));
            // The count is compared unsigned against 5. This covers exactly the five words of each
            // 20-byte record.
            ctx->SetU64(0x02, unchecked((ulong)((ctx->GetU64(0x09) < (ulong)5) ? 1 : 0)));
            more = !((ctx->GetU64(0x02) == ctx->GetU64(0x00)));
            ctx->SetS32(0x03, unchecked(ctx->GetS32(0x03) + 4));
        } while (more);

        // When nothing matches, registers 6 and 7 are left untouched and only register 2 is
        // cleared to signal the miss.
        if (!found)
        {
            ctx->SetU64(0x02, unchecked(ctx->GetU64(0x00) + ctx->GetU64(0x0000)));
        }

        ctx->SetS32(0x1d, unchecked(ctx->GetS32(0x1d) + 128));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(0x1f));
        return;
    }
}
