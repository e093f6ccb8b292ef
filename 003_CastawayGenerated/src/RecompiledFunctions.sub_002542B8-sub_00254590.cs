/*
 * Routines written as operations on a CpuContext register file and a flat ram array, following the
 * MIPS register convention: arguments in registers 4–7, the result in register 2, the stack
 * pointer in register 29, the return address in register 31, and control handed back through
 * RuntimeDispatcher.OnReturn. Several of them make table calls: they read a signed 16-bit offset
 * and a function pointer from adjacent slots of a table, add the offset to the object pointer in
 * register 4, and jump through RuntimeDispatcher.CallIndirect. sub_00254538 and sub_00254590 share
 * one layout: 256 singly linked list heads starting 84 bytes into an object, with each node's next
 * pointer at offset 212. The first counts every node in that layout, and the second finds a node
 * by key and moves it to the front of its list. sub_00254450 sets bit 0x100 of the word at offset
 * 228, and sub_00254488 clears that bit and does follow-up calls only when it was set.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Gets a count, an item for each index below the count, and a score for each item, all through
    /// table calls on the object stored at offset 188 of register 4's object, and keeps the item
    /// with the highest score. The result in register 2 is 1 when a best item exists and equals the
    /// sign-extended halfword at offset 4 of register 5's object, and 0 otherwise.
    /// </summary>
    public static unsafe void sub_002542B8(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry reports true for this entry address, the body is
        // skipped and no frame is opened.
        if (RuntimeDispatcher.CheckEntry(0x2542B8u, ctx, ram)) return;
        // Opens a 112-byte frame. Registers 16–21 and the return address are saved in it, so the
        // loop can keep its state in those registers across the indirect calls.
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + unchecked((uint)(-112))));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 64u, ctx->GetVec(18));
        // Register 17 is the loop index i and starts at 0. Adding register 0 acts as a plain move
        // or clear, because register 0 reads as zero.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 48u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 32u, ctx->GetVec(20));
        // Register 19 holds the best score so far and starts at 0x80000000, the lowest signed
        // 32-bit value. Register 20 holds the best item and starts at -1.
        ctx->SetS32(19, unchecked((int)(0x80000000u)));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 16u, ctx->GetVec(21));
        ctx->SetS32(20, unchecked((int)(0xFFFFFFFFu)));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 96u, ctx->GetVec(16));
        // Keeps the caller's register 5 in register 21 for the comparison at offset 4 after the
        // loop.
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29), ctx->GetU64(31));
        while (true)
        {
            // The object pointer is re-read from offset 188 before every call rather than cached,
            // so a callee that changes that field affects the next call.
            ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(18) + 188u))));
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5) + 0u))));
            ctx->SetS32(4, unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(3) + 88u))));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 92u))));
            // The call target is taken before register 4 is adjusted. The callee gets the object
            // pointer plus the signed offset from table offset 88 in register 4, and the
            // unadjusted pointer in register 5.
            uint _tgt = (uint)ctx->GetS32(2);
            // The address in register 31 is 164 bytes past this routine's entry, and OnReturn in
            // the callee resumes from it.
            ctx->SetU64(31, 2442076ul);
            ctx->SetS32(4, (int)((uint)ctx->GetS32(5) + (uint)ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
            // The first call's result is the count, and the loop ends as soon as i is no longer
            // below it. A count of 0 or less therefore leaves register 19 at its start value.
            ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(2) ? 1UL : 0UL);
            bool _pcond46 = ctx->GetU64(2) == ctx->GetU64(0);
            if (_pcond46) break;
            ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(18) + 188u))));

            // The second call goes through table offsets 96 and 100, gets index i in register 5,
            // and returns the item for that index, which is kept in register 16.
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(6) + 0u))));
            ctx->SetS32(4, unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(3) + 96u))));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 100u))));
            _tgt = (uint)ctx->GetS32(2);
            ctx->SetU64(31, 2441992ul);
            ctx->SetS32(4, (int)((uint)ctx->GetS32(6) + (uint)ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
            ctx->SetS32(7, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(18) + 188u))));
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // The third call goes through table offsets 64 and 68, gets the item in register 5 and
            // 0 in register 6, and returns that item's score.
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(7) + 0u))));
            ctx->SetS32(4, unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(3) + 64u))));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 68u))));
            _tgt = (uint)ctx->GetS32(2);
            ctx->SetU64(31, 2442028ul);
            ctx->SetS32(4, (int)((uint)ctx->GetS32(7) + (uint)ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            // The comparison is strict: an item replaces the best only when its score is greater,
            // so on a tie the earlier item wins. For example, scores 3, 9, 9 keep the item fetched
            // for index 1.
            ctx->SetU64(2, ctx->GetS64(19) < ctx->GetS64(3) ? 1UL : 0UL);
            bool _pcond77 = ctx->GetU64(2) == ctx->GetU64(0);
            // i is incremented before the branch, so it advances whether or not the best item
            // changes.
            ctx->SetS32(17, (int)((uint)ctx->GetS32(17) + 1u));
            if (!_pcond77)
            {
                ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
            }
        }
        // Tests whether any score beat 0x80000000. If none did, as with an empty count, the result
        // stays 0 and offset 4 is never read.
        ctx->SetS32(2, unchecked((int)(0x80000000u)));
        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(19) ? 1UL : 0UL);
        bool _pcond57 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!_pcond57)
        {
            // The halfword is sign-extended before the comparison, so a stored 0xFFFF compares
            // equal to an item of -1.
            ctx->SetS32(3, unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(21) + 4u))));
            bool _pcond69 = ctx->GetU64(20) == ctx->GetU64(3);
            // Register 2 is set to 1 first and cleared back to 0 when the item differs, so 1 comes
            // out only on an exact match.
            ctx->SetS32(2, 1);
            if (!_pcond69)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
        }
        // Restores registers 16–21 and 31 from the slots they were saved to, releases the 112
        // bytes, and returns to the restored address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 32u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29)));
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 112u));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetS32(31));
    }
    /// <summary>
    /// Calls sub_0021A8D8, treats the pointer returned in register 2 as an object, and makes a
    /// table call through offsets 40 and 44 of the table at that object's first word. Nothing
    /// afterwards writes register 2, so the table call's result becomes this routine's result.
    /// </summary>
    public static unsafe void sub_002543B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2543B0u, ctx, ram)) return;
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + unchecked((uint)(-16))));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2442176ul);
        sub_0021A8D8(ctx, ram);
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + 0u))));
        ctx->SetS32(4, unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(3) + 40u))));
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 44u))));
        uint _tgt = (uint)ctx->GetS32(5);
        ctx->SetU64(31, 2442196ul);
        ctx->SetS32(4, (int)((uint)ctx->GetS32(2) + (uint)ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29)));
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 16u));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetS32(31));
    }
    /// <summary>
    /// Sets or clears the bits given in register 5 in a 16-bit value that sub_00215868 locates from
    /// register 4's object plus 132 and the key 56. It then passes the new value to sub_00215D90
    /// with the same base and key. A nonzero register 6 sets the bits, and zero clears them.
    /// </summary>
    public static unsafe void sub_002543E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2543E0u, ctx, ram)) return;
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + unchecked((uint)(-64))));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 16u, ctx->GetVec(18));
        // The mask, the object and the mode are moved into the saved registers 17, 18 and 16 so
        // they survive the helper call. Registers 4 and 5 are set again before the second call.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 48u, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29), ctx->GetU64(31));
        ctx->SetS32(4, (int)((uint)ctx->GetS32(18) + 132u));
        ctx->SetU64(31, 2442252ul);
        ctx->SetS32(5, 56);
        sub_00215868(ctx, ram);
        // The mode test is taken before register 6 is reused for the halfword read at the pointer
        // that sub_00215868 returns.
        bool _pcond43 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(6, unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(2) + 0u))));
        if (!_pcond43)
        {
            ctx->SetU64(2, ctx->GetU64(6) | ctx->GetU64(17));
        }
        else
        {
            // A NOR with register 0 gives the complement of the mask, so the AND clears exactly
            // the mask bits. For example, 0x00F3 with mask 0x0003 becomes 0x00F0.
            ctx->SetU64(2, unchecked(~(ctx->GetU64(0) | ctx->GetU64(17))));
            ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
        }
        // Shifting left and then arithmetically right by 16 keeps the low 16 bits and sign-extends
        // them. For example, 0x0001 with mask 0x8000 set becomes 0x8001 and then 0xFFFF8001.
        ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(2) << (int)(16 & 31))));
        ctx->SetS32(6, unchecked((int)((int)ctx->GetS32(2) >> (int)(16 & 31))));
        ctx->SetS32(4, (int)((uint)ctx->GetS32(18) + 132u));
        ctx->SetU64(31, 2442296ul);
        ctx->SetS32(5, 56);
        sub_00215D90(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29)));
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 64u));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetS32(31));
    }
    /// <summary>
    /// Sets bit 0x100 of the word at offset 228 of register 4's object. It then calls sub_00255688
    /// with the word at offset 180, the sign-extended halfword at offset 192, 4 and 1 in registers
    /// 4–7, and leaves that call's result in register 2.
    /// </summary>
    public static unsafe void sub_00254450(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x254450u, ctx, ram)) return;
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + unchecked((uint)(-16))));
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29), ctx->GetU64(31));
        ctx->SetS32(6, 4);
        ctx->SetS32(7, 1);
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 228u))));
        ctx->SetS32(5, unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(3) + 192u))));
        ctx->SetU64(2, ctx->GetU64(2) | 256ul);
        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 180u))));
        ctx->SetU64(31, 2442364ul);
        // The flag is stored before the call, so sub_00255688 already sees bit 0x100 set.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(3) + 228u, unchecked((uint)(ctx->GetU64(2))));
        sub_00255688(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29)));
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 16u));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetS32(31));
    }
    /// <summary>
    /// Returns at once with 0 in register 2 when bit 0x100 of the word at offset 228 is clear.
    /// Otherwise it clears the bit and, only when the halfword at offset 72 is nonzero, also calls
    /// sub_00255290 and a table method.
    /// </summary>
    public static unsafe void sub_00254488(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x254488u, ctx, ram)) return;
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + unchecked((uint)(-32))));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 228u))));
        ctx->SetU64(2, ctx->GetU64(3) & 256ul);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 16u));
        }
        else
        {
            ctx->SetS32(2, unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(16) + 72u))));
            // The halfword test is captured before register 2 is reused for -257, which is ~0x100
            // and clears only that bit. For example, 0x301 becomes 0x201.
            bool _pcond85 = !((ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(2, -257);
            if (!_pcond85)
            {
                // When the halfword at offset 72 is zero, only the flag is cleared, and the new
                // flags word is left in register 2.
                ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 228u, unchecked((uint)(ctx->GetU64(2))));
            }
            else
            {
                // The cleared flag is stored before sub_00255290 runs, and that call gets the word
                // at offset 180 and the object itself.
                ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 180u))));
                ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2442452ul);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 228u, unchecked((uint)(ctx->GetU64(2))));
                sub_00255290(ctx, ram);
                // Unlike the other table calls here, the table pointer comes from offset 80 of the
                // object rather than its first word. The method at table offsets 224 and 228 gets
                // the adjusted object and 0 in register 5.
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 80u))));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(2) + 224u))));
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + 228u))));
                uint _tgt = (uint)ctx->GetS32(3);
                ctx->SetU64(31, 2442476ul);
                ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + (uint)ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 16u));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29)));
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 32u));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetS32(31));
    }
    /// <summary>
    /// Stores the low 16 bits of register 5 at offset 4, and the fixed address 0x4C0000 - 19960 =
    /// 0x4BB208 at offset 0, of register 4's object. It returns that object pointer in register 2,
    /// uses no frame and calls nothing.
    /// </summary>
    public static unsafe void sub_00254508(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x254508u, ctx, ram)) return;
        ctx->SetS32(3, unchecked((int)(0x4C0000u)));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + unchecked((uint)(-19960))));
        // Only the low half is kept: 0x12345 is stored as 0x2345, and sub_00254530 reads a stored
        // 0xFFFF back as -1.
        Ps2Memory.Write16(ctx, ram, (uint)ctx->GetS32(2) + 4u, unchecked((ushort)(ctx->GetU64(5))));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(2) + 0u, unchecked((uint)(ctx->GetU64(3))));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetS32(31));
    }
    /// <summary>
    /// Returns in register 2 the word at the fixed address 0x490000 + 10392.
    /// </summary>
    public static unsafe void sub_00254520(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x254520u, ctx, ram)) return;
        ctx->SetS32(3, unchecked((int)(0x490000u)));
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 10392u))));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetS32(31));
    }
    /// <summary>
    /// Returns the halfword at offset 4 of register 4's object, sign-extended to 32 bits, which is
    /// the field sub_00254508 writes.
    /// </summary>
    public static unsafe void sub_00254530(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x254530u, ctx, ram)) return;
        ctx->SetS32(2, unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(4) + 4u))));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetS32(31));
    }
    /// <summary>
    /// Counts every node in the 256 lists whose heads are consecutive words starting 84 bytes into
    /// register 4's object, following next pointers at offset 212, and returns the total in
    /// register 2.
    /// </summary>
    public static unsafe void sub_00254538(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x254538u, ctx, ram)) return;
        ctx->SetS32(4, (int)((uint)ctx->GetS32(4) + 84u));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        bool _pcond46;
        do
        {
            // The slot address is the base plus i*4. i is incremented before the inner loop, so
            // the test below compares the next index against 256.
            ctx->SetS32(2, unchecked((int)(((uint)ctx->GetU32(3)) << (int)(2 & 31))));
            // Register 5 counts the current list and is reset for each slot, so an empty slot adds
            // 0.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)((uint)ctx->GetS32(4) + (uint)ctx->GetS32(2)));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + 0u))));
            bool _pcond24 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + 1u));
            if (!_pcond24)
            {
                bool _pcond35;
                do
                {
                    // Each pass reads one next pointer and counts one node. A 3-node list takes 3
                    // passes: head to second, second to third, and third to null.
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + 212u))));
                    _pcond35 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                    ctx->SetS32(5, (int)((uint)ctx->GetS32(5) + 1u));
                } while (_pcond35);
            }
            // Slots 0 to 255 are each visited exactly once; the loop stops when i reaches 256.
            ctx->SetU64(2, ctx->GetS64(3) < 256L ? 1UL : 0UL);
            _pcond46 = !((ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(6, (int)((uint)ctx->GetS32(6) + (uint)ctx->GetS32(5)));
        } while (_pcond46);
        ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetS32(31));
    }
    /// <summary>
    /// Looks up a node in the same 256-list layout. The low 8 bits of register 5 pick the list, and
    /// sub_001D9E90 is called on each node to get its key. The first node whose key equals register
    /// 5 is returned in register 2, or 0 if none matches.
    /// </summary>
    public static unsafe void sub_00254590(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x254590u, ctx, ram)) return;
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + unchecked((uint)(-112))));
        // Picks the list slot. For example, key 0x1234 gives 0x34 = 52, so the slot is at the
        // object plus 84 plus 208.
        ctx->SetU64(2, ctx->GetU64(5) & 255ul);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 64u, ctx->GetVec(18));
        ctx->SetS32(4, (int)((uint)ctx->GetS32(4) + 84u));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 48u, ctx->GetVec(19));
        ctx->SetS32(2, unchecked((int)(((uint)ctx->GetU32(2)) << (int)(2 & 31))));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 32u, ctx->GetVec(20));
        ctx->SetS32(4, (int)((uint)ctx->GetS32(4) + (uint)ctx->GetS32(2)));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 96u, ctx->GetVec(16));
        // Register 20 holds the stack pointer so the full key, stored at frame offset 0, can be
        // reloaded after each call. The return address therefore goes at offset 16.
        ctx->SetU64(20, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 0u, unchecked((uint)(ctx->GetU64(5))));
        // Register 19 is the previous node, and it stays 0 while the walk is at the head.
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 80u, ctx->GetVec(17));
        ctx->SetS32(17, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(4) + 0u))));
        while (true)
        {
            bool _pcond53 = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            if (_pcond53) break;
            // The key is reloaded into register 16 before each call so it can be compared with
            // that call's result in register 2.
            ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(20) + 0u))));
            ctx->SetU64(31, 2442736ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001D9E90(ctx, ram);
            if (!((ctx->GetU64(16) == ctx->GetU64(2))))
            {
                // On a mismatch the walk advances and remembers the current node as the previous
                // one.
                ctx->SetU64(19, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(17, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17) + 212u))));
                continue;
            }
            // A match at the head, with the previous node still 0, returns the node without
            // changing any links.
            bool _pcond84 = ctx->GetU64(19) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            if (!_pcond84)
            {
                // Moves the match to the front. The previous node's next is pointed past the
                // match, the match's next is pointed at the current head, and the match is stored
                // as the new head, so a later lookup of the same key finds it first.
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17) + 212u))));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(19) + 212u, unchecked((uint)(ctx->GetU64(2))));
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(18) + 0u))));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(17) + 212u, unchecked((uint)(ctx->GetU64(3))));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(18) + 0u, unchecked((uint)(ctx->GetU64(17))));
                ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            }
            break;
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29) + 16u));
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 112u));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetS32(31));
    }
}
