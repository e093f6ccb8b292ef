/*
 * Eight routines that operate on an emulated register file (ctx) and a flat guest memory (ram).
 * Each one first lets RuntimeDispatcher claim its entry address. Most then open a stack frame by
 * lowering register 29, save register 31 and any 128-bit registers they reuse, and leave through
 * RuntimeDispatcher.OnReturn with register 31. Arguments arrive in registers 4–7 and float
 * register 12, and register 2 carries a return value where one is set. Calls are either direct C#
 * calls, prepared by loading register 31, or CallIndirect through an address read from guest
 * memory. Several routines read or write fixed words a little below guest address 0x4A0000 (the
 * constant 4849664), so their effects persist between calls.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes two arguments in registers 4 and 5 and passes them to sub_0048B358 and then to
    /// sub_003E3650. It then drives the object stored at guest word 0x4A0000 − 592 through a chain
    /// of calls, and returns zero in register 2.
    /// </summary>
    public static void sub_003E4610(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry means the dispatcher has handled this entry address, so
        // the whole body is skipped; the same guard opens every routine here.
        if (RuntimeDispatcher.CheckEntry(0x003E4610, ctx, ram)) return;
        // Opens a 48-byte frame. The 128-bit registers 16 and 17 go to offsets 32 and 16 and
        // register 31 to offset 0; the epilogue reads them back from the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) - 48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // Register 0 serves as the zero source throughout, so adding it is a plain 64-bit copy.
        // The arguments are parked in registers 16 and 17 because the calls below may overwrite
        // registers 4 and 5.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 31 gets the guest address to resume at, here 4081196 = 0x3E462C, which is 0x1C
        // past this routine's entry; the callee's OnReturn receives it. Every call below is
        // prepared the same way.
        ctx->SetU64(31, 4081196ul);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        sub_0048B358(ctx, ram);
        // Restores the two original arguments for sub_003E3650 from the parked copies.
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 4081208ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003E3650(ctx, ram);
        ctx->SetS32(3, 4849664);
        // 4294966704u is 2^32 − 592, so the 32-bit sum wraps to 0x4A0000 − 592 = 0x49FDB0. The
        // word there is the object kept in register 16 for the rest of the routine.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294966704u));
        // The object's word at offset 32 points to a table. The table's halfword at 216 is a
        // signed adjustment added to the object address in register 4, and its word at 220 is the
        // call target; the word at 32 must be a valid pointer here.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 216u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 220u));
        var t1_003E465C = ctx->GetU32(2);
        ctx->SetU64(31, 4081236ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t1_003E465C, ctx, ram);
        // The indirect call's result becomes the argument in register 6 of sub_003E2200, with zero
        // in register 7, 97 in register 5 and the object in register 4.
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(5, 97);
        ctx->SetU64(31, 4081256ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003E2200(ctx, ram);
        // Builds 0x500000 − 3392 = 0x4FF2C0 in two steps and stores it at object offset 28 before
        // sub_003E23D0 runs, so that call already sees the new value.
        ctx->SetS32(3, 80 << 16);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + (-3392));
        ctx->SetU64(31, 4081276ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(3));
        sub_003E23D0(ctx, ram);
        // Register 4 becomes 0x580000 − 20136 = 0x57B158 and is passed with 102 to sub_003E24B8.
        ctx->SetS32(4, 88 << 16);
        ctx->SetS32(5, 102);
        ctx->SetU64(31, 4081292ul);
        ctx->SetS32(4, ctx->GetS32(4) + (-20136));
        sub_003E24B8(ctx, ram);
        ctx->SetS32(2, 4849664);
        // The word at 0x4A0000 + 1800 is an object whose first word points to its table. The
        // table's halfword at 72 adjusts the object address and its word at 76 is the target.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1800u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
        var t1_003E4304 = ctx->GetU32(2);
        ctx->SetU64(31, 4081320ul);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t1_003E4304, ctx, ram);
        ctx->SetU64(31, 4081328ul);
        sub_003DA858(ctx, ram);
        ctx->SetS32(2, 4849664);
        // 4294966776u wraps to 0x4A0000 − 520. A nonzero word there is called as a function; a
        // zero word skips the call.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966776u));
        bool noHandler = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 16 is reloaded from the frame before the branch, and again after the optional
        // call since that call may change it, so the caller gets its value back either way.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        if (!noHandler)
        {
            var t1_003E43D8 = ctx->GetU32(2);
            ctx->SetU64(31, 4081352ul);
            RuntimeDispatcher.CallIndirect(t1_003E43D8, ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        // Clearing register 2 makes the routine return zero whether or not the optional call ran.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Wraps sub_004187C8. Arguments pass through untouched, only register 31 is saved around the
    /// call, and the callee's register 2 is what this routine returns.
    /// </summary>
    public static void sub_003E46E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E46E0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4081392ul);
        sub_004187C8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Stores register 4 at the guest address held in register 2, then continues into sub_003E4708
    /// without loading register 31, so that routine returns straight to this routine's caller.
    /// </summary>
    public static void sub_003E4700(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E4700, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
        sub_003E4708(ctx, ram);
    }
    /// <summary>
    /// Writes 0x500000 − 2832 = 0x4FF4F0 at offset 332 of the object in register 4 and clears the
    /// word at 0x4A0000 − 516. When bit 0 of register 5 is set, it also passes the object to
    /// sub_003C0480.
    /// </summary>
    public static void sub_003E4708(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E4708, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 16);
        ctx->SetS32(2, 80 << 16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + (-2832));
        ctx->SetS32(3, 4849664);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 332u, ctx->GetU32(2));
        // Only bit 0 counts: a flag of 3 (binary 11) triggers the call, 2 (binary 10) does not.
        // The global word is cleared either way.
        ctx->SetU64(5, ctx->GetU64(5) & 1ul);
        bool flagClear = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294966780u, ctx->GetU32(0));
        if (!flagClear)
        {
            ctx->SetU64(31, 4081460ul);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Copies a record from the source address in register 5 to the destination in register 4. The
    /// copy covers two counts at offsets 240 and 244, a 16-byte header, first-count 24-byte blocks
    /// from offset 16, and second-count 32-byte blocks from offset 112. A zero source resets the
    /// destination instead, and register 31 is left alone since no call is made.
    /// </summary>
    public static void sub_003E4740(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E4740, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 16);
        // For a null source both counts default to zero, and they are written to the destination
        // either way, which leaves zeros at 240 and 244.
        bool sourceNull = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!sourceNull)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 240u));
        }
        bool sourceNullForCount = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        if (!sourceNullForCount)
        {
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 244u));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 240u, ctx->GetU32(2));
        bool sourceNullForCopy = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 244u, ctx->GetU32(7));
        if (!sourceNullForCopy)
        {
            // Each left/right load pair assembles one 8-byte value from a possibly unaligned
            // address, and each store pair writes it back the same way, so neither record needs
            // 8-byte alignment. These four pairs copy header bytes 0–15.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(5) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(5));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(5) + 15u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(5) + 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(4));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 15u);
            // The count is tested as signed, so a zero or negative count skips the loop, which the
            // do-while would otherwise keep running until the decremented count hit zero.
            bool noHeadBlocks = ctx->GetS64(2) <= 0L;
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(4) + 8u);
            if (!noHeadBlocks)
            {
                // Each pass copies 24 bytes and advances both pointers by 24; a first count of 2
                // copies bytes 16–63.
                ctx->SetS32(6, ctx->GetS32(4) + 16);
                ctx->SetS32(3, ctx->GetS32(5) + 16);
                bool moreHead;
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(3) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(3));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 11, ctx->GetU32(3) + 15u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 11, ctx->GetU32(3) + 8u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 23u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(3) + 16u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(6) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(6));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 11, ctx->GetU32(6) + 15u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 11, ctx->GetU32(6) + 8u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + 23u);
                    ctx->SetS32(2, ctx->GetS32(2) - 1);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(6) + 16u);
                    ctx->SetS32(6, ctx->GetS32(6) + 24);
                    moreHead = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, ctx->GetS32(3) + 24);
                } while (moreHead);
            }
            bool noTailBlocks = ctx->GetS64(7) <= 0L;
            // The destination pointer moves to offset 112 even when no tail blocks follow. The
            // source pointer moves only inside the branch.
            ctx->SetS32(4, ctx->GetS32(4) + 112);
            if (!noTailBlocks)
            {
                ctx->SetS32(5, ctx->GetS32(5) + 112);
                // Each pass copies 32 bytes as four 8-byte pieces; a second count of 1 copies
                // bytes 112–143.
                ctx->SetU64(2, ctx->GetU64(7) + ctx->GetU64(0));
                bool moreTail;
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(5) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(5));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 11, ctx->GetU32(5) + 15u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 11, ctx->GetU32(5) + 8u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(5) + 23u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(5) + 16u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(5) + 31u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(5) + 24u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(4) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(4));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 11, ctx->GetU32(4) + 15u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 11, ctx->GetU32(4) + 8u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 23u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 16u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 31u);
                    ctx->SetS32(2, ctx->GetS32(2) - 1);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(4) + 24u);
                    ctx->SetS32(4, ctx->GetS32(4) + 32);
                    moreTail = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(5, ctx->GetS32(5) + 32);
                } while (moreTail);
            }
        }
        else
        {
            // For a null source, three zero words in the frame are copied into destination bytes
            // 0–11. Bytes 12–15 and the block areas keep their old contents.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(8));
        }
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Calls sub_003E3998 with 1 in register 4 and 0xFFFF in register 5, returning whatever that
    /// call leaves in register 2.
    /// </summary>
    public static void sub_003E4870(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E4870, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 16);
        ctx->SetS32(4, 1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4081796ul);
        // OR with register 0 loads 65535 without sign extension.
        ctx->SetU64(5, ctx->GetU64(0) | 65535ul);
        sub_003E3998(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same as sub_003E4870 except that register 4 is zero.
    /// </summary>
    public static void sub_003E4890(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E4890, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 16);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4081828ul);
        ctx->SetU64(5, ctx->GetU64(0) | 65535ul);
        sub_003E3998(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Updates the object in register 4 (kept in register 18) using a float argument (kept in float
    /// register 20). It returns early unless the object's word at 12 is nonzero. Otherwise it calls
    /// sub_003E92B8 and walks the list at offset 16, dispatching each entry by flag bits. It then
    /// walks the list at offset 28, counting passes per entry and retiring entries that reach 3.
    /// </summary>
    public static void sub_003E48B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E48B0, ctx, ram)) return;
        ctx->SetS32(2, 4849664);
        ctx->SetS32(29, ctx->GetS32(29) - 112);
        ctx->SetS32(5, 4849664);
        // The word at 0x4A0000 − 584 is compared with the one at 0x4A0000 − 504, and the later
        // store copies the first into the second. If the first word is unchanged on the next call,
        // that call uses 0.0 instead of the float argument.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966712u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        // Float register 20 is saved as raw bits and restored at exit, because it holds the float
        // argument across the calls below.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(20));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294966792u));
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        bool sameFrame = ctx->GetU64(3) == ctx->GetU64(2);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        if (sameFrame)
        {
            // All-zero bits in a float register are 0.0f.
            ctx->SetFpuBits(20, ctx->GetU32(0));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
        bool inactive = ctx->GetU64(2) == ctx->GetU64(0);
        // Recorded even when the object's word at 12 is zero and nothing else runs.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4294966792u, ctx->GetU32(3));
        if (!inactive)
        {
            ctx->SetU64(31, 4081920ul);
            sub_003E92B8(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));
            bool listEmpty = ctx->GetU64(2) == ctx->GetU64(0);
            // The list cursor lives in the frame word at offset 0, and its address is what
            // sub_003E72C8 receives in register 7.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
            if (!listEmpty)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                while (true)
                {
                    // The successor at node offset 8 goes into register 17 before any call and is
                    // later written over the cursor. The walk therefore follows the node that came
                    // next when the pass began, not any change a call makes to the cursor.
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    // The node's first word is an entry, and the entry's word at 8 is a target
                    // whose flags at 320 choose the action. Without bit 1024 nothing is done; with
                    // 1024 and 8192 set the entry goes to sub_003E72C8 and sub_003E71D8; with 1024
                    // alone the target's table at 324 is called.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 320u));
                    ctx->SetU64(2, ctx->GetU64(3) & 1024ul);
                    bool noFlag1024 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(3) & 8192ul);
                    if (!noFlag1024)
                    {
                        bool noFlag8192 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        if (!noFlag8192)
                        {
                            // sub_003E72C8 gets the object, the entry, the address of object
                            // offset 16 and the cursor's address; sub_003E71D8 then gets the
                            // object and the entry.
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetS32(6, ctx->GetS32(18) + 16);
                            ctx->SetU64(31, 4081992ul);
                            ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                            sub_003E72C8(ctx, ram);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 4082004ul);
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            sub_003E71D8(ctx, ram);
                        }
                        else
                        {
                            // The table's halfword at 16 adjusts the target address passed in
                            // register 4, and its word at 20 is the target. The object goes in
                            // register 5 and the possibly zeroed float in register 12.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 324u));
                            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                            var t1_003E4028 = ctx->GetU32(3);
                            ctx->SetU64(31, 4082040ul);
                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(t1_003E4028, ctx, ram);
                        }
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(17));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
            }
            // The second list is headed at object offset 28, and register 19 holds the limit 3 for
            // its counters.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28u));
            bool noPending = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetS32(19, 3);
            if (!noPending)
            {
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                while (true)
                {
                    // The counter in the entry's first word is incremented and written back before
                    // the test. Only an exact 3 retires the entry: 1 becomes 2 and stays, 2
                    // becomes 3 and is retired, and a counter already above 3 never matches.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    bool reachedLimit = ctx->GetU64(2) == ctx->GetU64(19);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                    if (reachedLimit)
                    {
                        // A nonzero owner at entry offset 8 is called through its table at 324
                        // (halfword 8, function 12) with 3 in register 5; a zero owner skips just
                        // this call.
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                        bool noOwner = ctx->GetU64(6) == ctx->GetU64(0);
                        ctx->SetS32(5, 3);
                        if (!noOwner)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 324u));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                            var t1_003E41CC = ctx->GetU32(3);
                            ctx->SetU64(31, 4082120ul);
                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(t1_003E41CC, ctx, ram);
                        }
                        ctx->SetU64(31, 4082128ul);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        // After the entry goes to sub_003C0480, the successor is read before
                        // sub_003DCE68 receives the list head's address and the node. The node is
                        // not read again after that call.
                        sub_003C0480(ctx, ram);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 4082144ul);
                        ctx->SetS32(4, ctx->GetS32(18) + 28);
                        sub_003DCE68(ctx, ram);
                        ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                    }
                    if (ctx->GetU64(17) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                }
            }
        }
        // Every saved register, float register 20 included, comes back from the offset it was
        // stored at before the 112-byte frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
