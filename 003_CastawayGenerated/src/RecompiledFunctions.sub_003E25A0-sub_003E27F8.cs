/*
 * Six routines work on PS2 memory through Ps2Memory and a shared CpuContext: arguments arrive in
 * registers 4 to 6, results leave in register 2, register 29 is the stack pointer, and register 31
 * holds the address given to RuntimeDispatcher.OnReturn at the end. Two of them keep an intrusive
 * doubly linked list whose header holds first node, last node and count at +0, +4 and +8, and
 * whose nodes hold previous and next links at +0 and +4. The others clear a fixed three-word block
 * behind two small wrappers, drain records from a fetch call and dispatch them on a type word, and
 * run a fixed series of setup calls followed by calls through function tables. Any routine that
 * makes calls first saves register 31 and any of registers 16 to 23 it overwrites in its own stack
 * frame, and restores them before returning.
 */
#pragma warning disable

using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>sub_003E25A0 @ 0x003E25A0</summary>
    public static unsafe void sub_003E25A0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely, including the OnReturn call;
        // the same guard opens every routine here.
        if (RuntimeDispatcher.CheckEntry(0x003E25A0, ctx, ram)) return;
        // Register 2 becomes register 0 with its low 16 bits set, so the block is touched only
        // when the second argument in register 5 equals that value, which is 65535 when register 0
        // is zero.
        ctx->SetU64(2, ctx->GetU64(0) | 65535UL);
        if (ctx->GetU64(5) == ctx->GetU64(2))
        {
            // The comparison is taken before register 2 is reloaded; the first argument must
            // differ from register 0 for the clear to happen.
            bool cond_106 = ctx->GetU64(4) == ctx->GetU64(0); ctx->SetS32(2, 5767168);
            if (!(cond_106))
            {
                // Worked numbers: 5767168 - 20432 = 5746736 lands in register 3.
                ctx->SetS32(3, ctx->GetS32(2) + -20432);
                // Adding 4294946864 wraps in 32 bits to subtracting 20432, so this store hits the
                // same address as register 3; with the next two stores it zeroes the words at
                // offsets 0, 8 and 4.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294946864U, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8U, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4U, ctx->GetU32(0));
            }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_003E25E0 @ 0x003E25E0</summary>
    public static unsafe void sub_003E25E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E25E0, ctx, ram)) return;
        // Appends the node in register 5 at the tail of the list headed by register 4; the old
        // last node becomes the new node's previous link.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4U));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4U));
        // An empty list, whose last pointer equals register 0, takes the node as its first entry;
        // otherwise the old last node's next link points to it.
        if (ctx->GetU64(2) == ctx->GetU64(0))
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(5));
        else
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4U, ctx->GetU32(5));
        // The new node ends the chain and then becomes the header's last entry.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4U, ctx->GetU32(5));
        // The count at +8 goes up by one, for example from 2 to 3.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8U));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8U, ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_003E2610 @ 0x003E2610</summary>
    public static unsafe void sub_003E2610(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E2610, ctx, ram)) return;
        // Unlinks the node in register 5 from the list headed by register 4, using the same layout
        // as the append routine; a count of zero makes the whole body a no-op. The node must
        // already be in this list, and its own previous and next words are left as they were.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8U));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            // When the node is the first entry, the header's first pointer moves to the node's
            // next link and the predecessor update is skipped.
            if (!(ctx->GetU64(2) == ctx->GetU64(5)))
        {
        // Otherwise the predecessor is loaded from the node's previous link, so the two stores
        // after this branch can point its next link past the node.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        }
            else
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4U));
        bool cond_44 = 1 != 0;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        if (cond_44) goto L_null_0;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4U));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4U, ctx->GetU32(2));
L_null_0:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4U));
            // The tail side mirrors the head side: a node that is last hands its previous link to
            // the header's last pointer, otherwise its successor's previous link is set to the
            // node's predecessor.
            if (!(ctx->GetU64(2) == ctx->GetU64(5)))
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        }
            else
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        bool cond_78 = 1 != 0;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4U, ctx->GetU32(2));
        if (cond_78) goto L_null_1;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4U));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
L_null_1:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8U));
        // Worked case: removing the only node of a list built by the append routine copies its
        // next and previous links, both register-0 values, into first and last, and the count goes
        // from 1 to 0.
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8U, ctx->GetU32(2));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_003E2670 @ 0x003E2670</summary>
    public static unsafe void sub_003E2670(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E2670, ctx, ram)) return;
        // Reserves 16 bytes of stack to keep register 31 across the call, then calls the
        // block-clearing routine with first argument 1 and second argument register 0 with its low
        // 16 bits set, which meets both of its conditions when register 0 is zero.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(4, 1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 31 is loaded before the call so the callee's OnReturn has a target, and it is
        // reloaded from the stack afterwards so this routine returns to its own caller.
        ctx->SetU64(31, 4073092UL);
        ctx->SetU64(5, ctx->GetU64(0) | 65535UL);
        sub_003E25A0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_003E2690 @ 0x003E2690</summary>
    public static unsafe void sub_003E2690(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E2690, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // The first argument is register 0 plus itself, which equals register 0 only when register
        // 0 is zero; in that case the callee skips the clear and only returns.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4073124UL);
        ctx->SetU64(5, ctx->GetU64(0) | 65535UL);
        sub_003E25A0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_003E26B0 @ 0x003E26B0</summary>
    public static unsafe void sub_003E26B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E26B0, ctx, ram)) return;
        // The 160-byte frame holds the return address at +16, registers 16 to 23 as 128-bit values
        // from +32 to +144, and a word at +0 used as the output slot of the fetch call.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(20));
        // Register 19 keeps the argument for the whole loop: the fetch call gets it plus 68, and
        // the call after each dispatch gets it plus 4.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(21));
        // Registers 20 to 23 hold the type codes 4, 3, 1 and 2 that are compared against the first
        // word of each fetched record.
        ctx->SetS32(20, 4);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(22));
        ctx->SetS32(21, 3);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(23));
        ctx->SetS32(22, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144U, ctx->GetVec(16));
        ctx->SetS32(23, 2);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU64(31));
        ctx->SetS32(4, ctx->GetS32(19) + 68);
        // The loop fetches again whenever the fetch returns zero in register 2, and after every
        // record except type 2; only a type-2 record leaves it.
        while (true)
        {
        // Register 5 points at the slot at +0 and register 6 is 1; on a nonzero result the slot is
        // read back as the record pointer.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 4073212UL);
        ctx->SetS32(6, 1);
        sub_003DC7E0(ctx, ram);
        bool cond_168 = ctx->GetU64(2) == ctx->GetU64(0); ctx->SetS32(4, ctx->GetS32(19) + 68);
            if (!(cond_168))
            {
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        // Register 2 records whether the type is below 3 in a signed comparison. Type 2 exits,
        // type 1 takes the word at +4 into the comparison path, types 3 and 4 load a function
        // address from +4, and any other value, including 0 and negatives, goes straight to the
        // closing call without passing the record to sub_003C0480.
        bool cond_212 = ctx->GetU64(3) == ctx->GetU64(23); ctx->SetU64(2, (ulong)(ctx->GetS64(3) < (long)3 ? 1 : 0));
            if (!(cond_212))
            {
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
            if (ctx->GetU64(3) == ctx->GetU64(22))
            {
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4U));
        goto L_null_2;
            }
            else
            goto L_null_6;
            }
            if (ctx->GetU64(3) == ctx->GetU64(21))
            {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4U));
        goto L_null_3;
            }
            else if (ctx->GetU64(3) == ctx->GetU64(20))
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4U));
        goto L_null_4;
        }
        goto L_null_6;
            }
        // Type 2: the record goes to sub_003C0480, register 16 is restored early, and the loop
        // ends without calling sub_003DF2E8.
        ctx->SetU64(31, 4073296UL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003C0480(ctx, ram);
        bool cond_258 = 1 != 0; ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144U));
            if (cond_258) break;
        // Type 1: sub_003E2080 and sub_003E2090 are each called on the word at +4, and
        // sub_003E1F98 runs only when the first result is below the second in a signed 64-bit
        // comparison, so results 2 and 5 call it while 5 and 5 do not.
        L_null_2:
        ctx->SetU64(31, 4073312UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003E2080(ctx, ram);
        // The first result moves to register 16 because the second call returns its own result in
        // register 2.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 4073324UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003E2090(ctx, ram);
        ctx->SetU64(16, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
            if (ctx->GetU64(16) == ctx->GetU64(0))
        goto L_null_5;
        ctx->SetU64(31, 4073344UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003E1F98(ctx, ram);
        goto L_null_5;
        // Type 3: a nonzero function address is called through the dispatcher with register 4
        // still holding the argument plus 68, a zero address skips the call, and either way the
        // record then goes to sub_003C0480.
        L_null_3:
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
        uint reg = ctx->GetU32(2);
        ctx->SetU64(31, 4073368UL);
        RuntimeDispatcher.CallIndirect(reg, ctx, ram);
        }
        L_null_5:
        ctx->SetU64(31, 4073376UL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003C0480(ctx, ram);
        goto L_null_6;
        // Type 4 works like type 3, but register 4 for the indirect call is the record's word at
        // +12.
        L_null_4:
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
        uint reg = ctx->GetU32(2);
        ctx->SetU64(31, 4073400UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12U));
        RuntimeDispatcher.CallIndirect(reg, ctx, ram);
        }
        ctx->SetU64(31, 4073408UL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003C0480(ctx, ram);
        // Records of type 1, 3, 4 or an unknown type all end here: sub_003DF2E8 gets the argument
        // plus 4, and register 4 is reset to the argument plus 68 for the next fetch.
        L_null_6:
        ctx->SetU64(31, 4073416UL);
        ctx->SetS32(4, ctx->GetS32(19) + 4);
        sub_003DF2E8(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(19) + 68);
            }
        }
        // Register 16 was already restored before the break, so only registers 17 to 23 and the
        // return address are reloaded before the frame is released.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_003E27F8 @ 0x003E27F8</summary>
    public static unsafe void sub_003E27F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E27F8, ctx, ram)) return;
        // The 64-byte frame holds the return address at +0 and registers 18, 17 and 16 at +16, +32
        // and +48.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(17));
        // Register 17 keeps the argument, an object whose word at +32 points to a table of
        // entries, each a signed 16-bit offset followed four bytes later by a function address.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(16));
        // Eight calls to sub_003D7090 follow, with register 4 at 5242880 minus 3720, 3696, 3664,
        // 3632, 3600, 3568, 3536 and 3504 (the first is 5239160), and register 5 at 1, 2, 8, 16,
        // 4, 4 and 4 for the second through eighth; the first call passes on whatever register 5
        // held at entry.
        ctx->SetS32(4, 5242880);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4073500UL);
        ctx->SetS32(4, ctx->GetS32(4) + -3720);
        sub_003D7090(ctx, ram);
        // Register 16 gets 4849664 and is copied to register 18; the copy matters because register
        // 16 is reloaded from the frame before the last table call, which reads its base through
        // register 18 instead.
        ctx->SetS32(16, 4849664);
        ctx->SetS32(4, 5242880);
        ctx->SetS32(5, 1);
        ctx->SetS32(4, ctx->GetS32(4) + -3696);
        ctx->SetU64(31, 4073524UL);
        ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003D7090(ctx, ram);
        ctx->SetS32(4, 5242880);
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 4073540UL);
        ctx->SetS32(4, ctx->GetS32(4) + -3664);
        sub_003D7090(ctx, ram);
        ctx->SetS32(4, 5242880);
        ctx->SetS32(5, 8);
        ctx->SetU64(31, 4073556UL);
        ctx->SetS32(4, ctx->GetS32(4) + -3632);
        sub_003D7090(ctx, ram);
        ctx->SetS32(4, 5242880);
        ctx->SetS32(5, 16);
        ctx->SetU64(31, 4073572UL);
        ctx->SetS32(4, ctx->GetS32(4) + -3600);
        sub_003D7090(ctx, ram);
        ctx->SetS32(4, 5242880);
        ctx->SetS32(5, 4);
        ctx->SetU64(31, 4073588UL);
        ctx->SetS32(4, ctx->GetS32(4) + -3568);
        sub_003D7090(ctx, ram);
        ctx->SetS32(4, 5242880);
        ctx->SetS32(5, 4);
        ctx->SetU64(31, 4073604UL);
        ctx->SetS32(4, ctx->GetS32(4) + -3536);
        sub_003D7090(ctx, ram);
        ctx->SetS32(4, 5242880);
        ctx->SetS32(5, 4);
        ctx->SetU64(31, 4073620UL);
        ctx->SetS32(4, ctx->GetS32(4) + -3504);
        sub_003D7090(ctx, ram);
        ctx->SetS32(2, 4849664);
        // Adding 4294966704 wraps to subtracting 592, so the object pointer comes from address
        // 4849072; its table pointer sits at +32 and the entry used is at +24.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966704U));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 32U));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24U));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28U));
        uint reg = ctx->GetU32(2);
        ctx->SetU64(31, 4073648UL);
        // The call receives the object pointer plus the entry's signed offset in register 4; an
        // offset of -8 on an object at 1000 would pass 992.
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(reg, ctx, ram);
        // A second object comes from the word at 4849664 + 1800; its table pointer is its first
        // word, the entry is at +32, and the result left in register 2 decides whether the rest
        // runs.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1800U));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32U));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36U));
        uint reg_826 = ctx->GetU32(2);
        ctx->SetU64(31, 4073672UL);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(reg_826, ctx, ram);
        bool cond_842 = ctx->GetU64(2) == ctx->GetU64(0); ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
            if (!(cond_842))
            {
        // On a nonzero result, the argument's entry at +200 is called once, then the entry at +208
        // is called repeatedly while the word at +36 of the argument reads zero.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32U));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 200U));
        bool cond_884 = 1 != 0;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 204U));
        if (cond_884) goto L_null_8;
        L_null_7:
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 208U));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 212U));
        L_null_8:
        uint reg_916 = ctx->GetU32(3);
        ctx->SetU64(31, 4073712UL);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(reg_916, ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36U));
        bool cond_956 = ctx->GetU64(2) == ctx->GetU64(0); ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32U));
            if (cond_956)
        goto L_null_7;
        // Once that word is nonzero, the entry at +224 runs once.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 224U));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 228U));
        uint reg_1006 = ctx->GetU32(3);
        ctx->SetU64(31, 4073740UL);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(reg_1006, ctx, ram);
        // Finally the object at 4849664 + 1800, reached through register 18, has its entry at +80
        // called with register 5 set to 1.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1800U));
        ctx->SetS32(5, 1);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 80U));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 84U));
        uint reg_1078 = ctx->GetU32(3);
        ctx->SetU64(31, 4073768UL);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(reg_1078, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        }
        // Register 16 was restored on both paths already, so only registers 17 and 18 and the
        // return address are reloaded here.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
