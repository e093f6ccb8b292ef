/*
 * Routines that work on guest memory through an emulated register file: arguments arrive in
 * registers 4 to 8, results leave in register 2, register 29 is the stack pointer and 31 the
 * return address, and callee-saved registers 16 to 19 are spilled to the frame and reloaded before
 * returning. Two routines tear down a three-word record whose +0 word is a base of 4-byte entries
 * and whose +4 word is their count, and both zero all three words afterwards. Others walk a binary
 * tree keyed by an unsigned word at +16, unpack packed 16-bit values into floats, or build a
 * three-word block on the stack and pass it to two helpers in turn. Every routine first asks
 * RuntimeDispatcher.CheckEntry whether to run and ends by handing register 31 to
 * RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

#pragma warning disable CS0219
#pragma warning disable CS0168

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Releases the record passed in register 4. Register 5 holds flags, and bit 0 of those flags
    /// decides whether sub_003C0480 is called on the record at the end.
    /// </summary>
    public static unsafe void sub_00350EB8(CpuContext* ctx, byte* ram)
    {
        // A true result from the dispatcher's entry check skips the whole body, including the
        // frame setup.
        if (RuntimeDispatcher.CheckEntry(0x350EB8u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        (*ctx).SetS32(2, -1);
        // Registers 16 to 18 and the return address are saved because they are overwritten below
        // and the caller expects them intact.
        Ps2Memory.Write128(ctx, ram, (uint)(*ctx).GetS32(29) + 32u, (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(*ctx).GetS32(29) + 16u, (*ctx).GetVec(18));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(*ctx).GetS32(29) + 48u, (*ctx).GetVec(16));
        (*ctx).SetU64(18, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetS32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u));
        (*ctx).SetS32(3, (*ctx).GetS32(3) + -1);
        // Register 3 starts at count minus one and the loop only steps it down, ending after the
        // pass that sees -1. A count of 3 gives four passes and leaves register 3 at -2.
        bool keepLooping;
        do
        {
            keepLooping = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
            (*ctx).SetS32(3, (*ctx).GetS32(3) + -1);
        }            while (keepLooping);
        (*ctx).SetU64(31, 3477248ul);
        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
        // Register 4 still holds the record and register 5 the flags here. The base read from +0
        // sits in register 16, so it survives this call.
        sub_003BD250(ctx, ram);
        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3477260ul);
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // The result of sub_003BD250 becomes the first argument and the saved base the second.
        sub_003BFF60(ctx, ram);
        (*ctx).SetU64(2, (*ctx).GetU64(18) & 1ul);
        // The three words are zeroed only after the base has been captured and passed on, so the
        // record reads as empty once this returns.
        Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(17), (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(17) + 8u, (*ctx).GetU32(0));
        bool flagClear = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(17) + 4u, (*ctx).GetU32(0));
        // Only an odd flags value triggers the extra call: flags 3 calls sub_003C0480 with the
        // record, while flags 2 does not.
        if (!flagClear)
        {
            (*ctx).SetU64(31, 3477288ul);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_003C0480(ctx, ram);
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(*ctx).GetS32(29) + 48u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(*ctx).GetS32(29) + 32u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(*ctx).GetS32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(*ctx).GetS32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Makes a virtual call with argument 3 on every non-null entry of the record's pointer array.
    /// It then releases the array through the same two helpers as sub_00350EB8 and zeroes the
    /// record.
    /// </summary>
    public static unsafe void sub_00350F40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x350F40u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);
        (*ctx).SetS32(2, -1);
        Ps2Memory.Write128(ctx, ram, (uint)(*ctx).GetS32(29) + 32u, (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(*ctx).GetS32(29) + 48u, (*ctx).GetVec(17));
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(*ctx).GetS32(29) + 16u, (*ctx).GetVec(19));
        Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetS32(29), (*ctx).GetU64(31));
        Ps2Memory.Write128(ctx, ram, (uint)(*ctx).GetS32(29) + 64u, (*ctx).GetVec(16));
        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4u));
        (*ctx).SetS32(16, (*ctx).GetS32(16) + -1);
        // A count of zero makes register 16 equal -1 here, which skips the whole call loop.
        bool countEmpty = (*ctx).GetU64(16) == (*ctx).GetU64(2);
        (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
        if (!countEmpty)
        {
            (*ctx).SetS32(19, -1);
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
            while (true)
            {
                // The slot pointer in register 17 advances by 4 whether or not the entry is null,
                // so null slots are skipped without breaking the walk.
                bool entryNull = (*ctx).GetU64(6) == (*ctx).GetU64(0);
                (*ctx).SetS32(17, (*ctx).GetS32(17) + 4);
                if (!entryNull)
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
                    (*ctx).SetS32(5, 3);
                    (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 48u));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 52u));
                    uint target = (*ctx).GetU32(3);
                    (*ctx).SetU64(31, 3477400ul);
                    (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
                (*ctx).SetS32(16, (*ctx).GetS32(16) + -1);
                // The counter started at count minus one, so a count of 3 visits the slots at 0, 4
                // and 8 bytes in and stops once it reaches -1.
                if ((*ctx).GetU64(16) == (*ctx).GetU64(19))
                    break;
                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
            }
        }
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4u));
        (*ctx).SetS32(2, -1);
        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
        (*ctx).SetS32(3, (*ctx).GetS32(3) + -1);
        // Count and base were read again from the record just above, because the call loop left
        // register 16 at -1 and register 17 past the array.
        bool keepLooping;
        do
        {
            keepLooping = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
            (*ctx).SetS32(3, (*ctx).GetS32(3) + -1);
        }            while (keepLooping);
        (*ctx).SetU64(31, 3477460ul);
        sub_003BD250(ctx, ram);
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3477472ul);
        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // As in sub_00350EB8, the result of sub_003BD250 is passed to sub_003BFF60 together with
        // the array base.
        sub_003BFF60(ctx, ram);
        // Count, base and the third word are cleared last, leaving the record empty.
        Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(18) + 4u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(18), (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(18) + 8u, (*ctx).GetU32(0));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(*ctx).GetS32(29) + 64u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(*ctx).GetS32(29) + 48u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(*ctx).GetS32(29) + 32u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(*ctx).GetS32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(*ctx).GetS32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Forwards registers 4 and 5 unchanged to sub_00341118, adding the word at +4 of the
    /// register-4 record as the third argument and 1 as the fourth. Whatever sub_00341118 leaves in
    /// register 2 is returned.
    /// </summary>
    public static unsafe void sub_00351008(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x351008u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        (*ctx).SetS32(7, 1);
        Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetS32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 3477532ul);
        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 4u));
        sub_00341118(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(*ctx).GetS32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Reads six bytes at register 5 as three little-endian 16-bit values (bytes 0-1, 2-3 and 4-5).
    /// It converts each value to float, multiplies it by one shared constant, and stores the floats
    /// at register 4, +4 and +8, returning register 4. Bytes 0x34 then 0x12 give 4660 before
    /// scaling. No frame is made and register 31 is untouched.
    /// </summary>
    public static unsafe void sub_00351028(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x351028u, ctx, ram)) return;
        (*ctx).SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, (uint)(*ctx).GetS32(5) + 5u));
        (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, (uint)(*ctx).GetS32(5) + 1u));
        (*ctx).SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(*ctx).GetS32(5) + 3u));
        (*ctx).SetU64(7, (*ctx).GetU64(7) << 8);
        (*ctx).SetZ32(10, (uint)Ps2Memory.Read8(ctx, ram, (uint)(*ctx).GetS32(5)));
        (*ctx).SetU64(6, (*ctx).GetU64(6) << 8);
        (*ctx).SetZ32(8, (uint)Ps2Memory.Read8(ctx, ram, (uint)(*ctx).GetS32(5) + 2u));
        (*ctx).SetU64(3, (*ctx).GetU64(3) << 8);
        (*ctx).SetZ32(9, (uint)Ps2Memory.Read8(ctx, ram, (uint)(*ctx).GetS32(5) + 4u));
        (*ctx).SetU64(6, (*ctx).GetU64(6) | (*ctx).GetU64(10));
        (*ctx).SetU64(3, (*ctx).GetU64(3) | (*ctx).GetU64(8));
        (*ctx).SetU64(6, (*ctx).GetU64(6) & 65535ul);
        (*ctx).SetU64(7, (*ctx).GetU64(7) | (*ctx).GetU64(9));
        (*ctx).SetU64(3, (*ctx).GetU64(3) & 65535ul);
        (*ctx).SetU64(7, (*ctx).GetU64(7) & 65535ul);
        (*ctx).SetFpuBits(0, (*ctx).GetU32(6));
        (*ctx).F[0] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(0));
        (*ctx).SetFpuBits(1, (*ctx).GetU32(3));
        (*ctx).F[1] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(1));
        (*ctx).SetS32(1, 931135488);
        (*ctx).SetU64(1, (*ctx).GetU64(1) | 128ul);
        (*ctx).SetFpuBits(3, (*ctx).GetU32(1));
        (*ctx).SetFpuBits(2, (*ctx).GetU32(7));
        (*ctx).F[2] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(2));
        (*ctx).F[0] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[3]);
        (*ctx).F[1] = Ps2Float.Mul((*ctx).F[1], (*ctx).F[3]);
        (*ctx).F[2] = Ps2Float.Mul((*ctx).F[2], (*ctx).F[3]);
        // Each value was masked to 16 bits before conversion, so the integers lie in 0 to 65535
        // and convert exactly. Float register 3 takes its bit pattern directly from an integer
        // register rather than by conversion.
        Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(4), (*ctx).GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(4) + 4u, (*ctx).GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(4) + 8u, (*ctx).GetFpuBits(2));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Walks a binary tree starting at the node in register 5. It recurses into the subtree at +0,
    /// passes the node to sub_003C0540, then moves on to the node at +4, looping along that link
    /// instead of recursing. Register 4 is passed unchanged to every recursive call.
    /// </summary>
    public static unsafe void sub_003510B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3510B8u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, (uint)(*ctx).GetS32(29) + 48u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(*ctx).GetS32(29) + 16u, (*ctx).GetVec(18));
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(*ctx).GetS32(29) + 32u, (*ctx).GetVec(17));
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // A null start node returns at once without touching the tree.
        bool listEmpty = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetS32(29), (*ctx).GetU64(31));
        if (!listEmpty)
        {
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            while (true)
            {
                (*ctx).SetU64(31, 3477736ul);
                (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                // Register 5 was loaded with the current node's +0 link before this call, so the
                // whole +0 subtree is handled before the node itself.
                sub_003510B8(ctx, ram);
                bool nodeNull = (*ctx).GetU64(16) == (*ctx).GetU64(0);
                (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u));
                // The +4 link was read into callee-saved register 17 before the node goes to
                // sub_003C0540, so the walk continues without reading the node afterwards.
                if (!nodeNull)
                {
                    (*ctx).SetU64(31, 3477752ul);
                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    sub_003C0540(ctx, ram);
                }
                (*ctx).SetU64(16, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                // A null +4 link ends the loop; otherwise that node's +0 link becomes the next
                // recursive argument. For node A with +0 child B and +4 child C, the order is B's
                // subtree, then A, then C's subtree.
                if ((*ctx).GetU64(16) == (*ctx).GetU64(0))
                    break;
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            }
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(*ctx).GetS32(29) + 48u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(*ctx).GetS32(29) + 32u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(*ctx).GetS32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(*ctx).GetS32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Stores register 5 into the word at register 4 and returns register 4.
    /// </summary>
    public static unsafe void sub_00351120(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x351120u, ctx, ram)) return;
        (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(2), (*ctx).GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Copies the word at register 5 into the word at register 4 and returns register 4.
    /// </summary>
    public static unsafe void sub_00351130(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x351130u, ctx, ram)) return;
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
        (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(4), (*ctx).GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Searches the tree under the header in register 5 for the first node whose unsigned word at
    /// +16 is not less than the key read through register 6. It stores that node, or header+4 when
    /// none qualifies, at register 4 and returns register 4.
    /// </summary>
    public static unsafe void sub_00351140(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x351140u, ctx, ram)) return;
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 12u));
        // The root is at header+12. Register 5 is moved to header+4 first, so that address is the
        // result when the tree is empty or every key is smaller.
        bool rootNull = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + 4);
        if (!rootNull)
        {
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 16u));
            while (true)
            {
                (*ctx).SetU64(2, (uint)((*ctx).GetU64(2) < (*ctx).GetU64(6) ? 1 : 0));
                // A key below the search key sends the walk to the node's +0 link; otherwise the
                // node becomes the current answer and the walk takes its +4 link. Suppose the root
                // has key 10 and its +0 child has key 20. A search for 15 passes 10, records 20,
                // and ends when 20's +4 link is null.
                if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
                {
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
                }
                else
                {
                    (*ctx).SetU64(5, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 4u));
                }
                if ((*ctx).GetU64(3) == (*ctx).GetU64(0))
                    break;
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 16u));
            }
        }
        (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(4), (*ctx).GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Loads the pointer stored at register 4 and returns it plus 16, the offset at which
    /// sub_00351140 reads node keys.
    /// </summary>
    public static unsafe void sub_00351180(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x351180u, ctx, ram)) return;
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Replaces the pointer stored at register 4 with what sub_0046BDF8 returns for that pointer,
    /// then returns register 4 itself.
    /// </summary>
    public static unsafe void sub_00351190(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x351190u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (uint)(*ctx).GetS32(29) + 16u, (*ctx).GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetS32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3477928ul);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        // Register 16 keeps the slot address across the call so the result can be written back
        // into it.
        sub_0046BDF8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(16), (*ctx).GetU32(2));
        (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(*ctx).GetS32(29)));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(*ctx).GetS32(29) + 16u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Calls sub_00341458 with registers 4, 5 and 7 unchanged, register 8 set to zero, and register
    /// 6 pointing to a stack copy of the word at the original register-6 address. Register 4 is
    /// returned regardless of the call's result.
    /// </summary>
    public static unsafe void sub_003511C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3511C0u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(*ctx).GetS32(29) + 32u, (*ctx).GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetS32(29) + 16u, (*ctx).GetU64(31));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
        (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3477988ul);
        // Because the callee gets a pointer to this copy, anything it writes through that pointer
        // lands in the frame, not in the caller's word.
        Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(29), (*ctx).GetU32(2));
        sub_00341458(ctx, ram);
        (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(*ctx).GetS32(29) + 16u));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(*ctx).GetS32(29) + 32u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Writes zero to the word at register 4 and returns register 4.
    /// </summary>
    public static unsafe void sub_003511F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3511F8u, ctx, ram)) return;
        (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(4), (*ctx).GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    public static unsafe void sub_00351208(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x351208u, ctx, ram)) return;
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Builds a three-word block at the bottom of its frame: a fixed constant, then registers 4 and
    /// 5. It passes the block with a 16-byte area at sp+16 to sub_001B7F08, then hands the block to
    /// sub_001DF498 with 2, and returns sub_001B7F08's result.
    /// </summary>
    public static unsafe void sub_00351218(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x351218u, ctx, ram)) return;
        (*ctx).SetS32(2, 5111808);
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        (*ctx).SetU64(3, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetU64(7, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -16336);
        Ps2Memory.Write128(ctx, ram, (uint)(*ctx).GetS32(29) + 48u, (*ctx).GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetS32(29) + 32u, (*ctx).GetU64(31));
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 16);
        (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        // The constant is the sum of two immediates, and the same value opens sub_00351270's
        // block.
        Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(29), (*ctx).GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(29) + 4u, (*ctx).GetU32(3));
        (*ctx).SetU64(31, 3478092ul);
        Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(29) + 8u, (*ctx).GetU32(7));
        sub_001B7F08(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3478108ul);
        (*ctx).SetS32(5, 2);
        // The first call's result is parked in callee-saved register 16 because this call
        // overwrites register 2.
        sub_001DF498(ctx, ram);
        (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(*ctx).GetS32(29) + 32u));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(*ctx).GetS32(29) + 48u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Follows the same pattern as sub_00351218 but calls sub_001DF350 first. Its block holds the
    /// constant, register 4 and register 6, and the original register 5 becomes the third argument.
    /// Whatever sub_001DF498 leaves in register 2 is returned.
    /// </summary>
    public static unsafe void sub_00351270(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x351270u, ctx, ram)) return;
        (*ctx).SetU64(8, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, 5111808);
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        (*ctx).SetU64(3, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -16336);
        (*ctx).SetU64(6, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetS32(29) + 32u, (*ctx).GetU64(31));
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 16);
        (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(29), (*ctx).GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(29) + 4u, (*ctx).GetU32(3));
        (*ctx).SetU64(31, 3478180ul);
        Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetS32(29) + 8u, (*ctx).GetU32(8));
        // Register 8 kept the original register 6 for the block because register 6 is reused here
        // to carry the original register 5.
        sub_001DF350(ctx, ram);
        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3478192ul);
        (*ctx).SetS32(5, 2);
        sub_001DF498(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(*ctx).GetS32(29) + 32u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        // No callee-saved register is used here, so only the return address is reloaded before the
        // 48-byte frame is released.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
