/*
 * Walks and tears down objects held in PS2 memory, with arguments and results passed through
 * CpuContext register slots: register 4 carries the object, registers 5 to 7 further arguments,
 * register 2 the result, register 29 the stack pointer and register 31 the return address handed
 * to RuntimeDispatcher.OnReturn. sub_003E7320 and sub_003E7388 search linked lists whose nodes
 * keep the next node at offset 8, and sub_003E7360 feeds the second one a list head at object
 * offset 16. sub_003E7420 and sub_003E7478 install an object's table word at offset 324 and zero
 * its fields between 364 and 424. sub_003E74D0 releases those fields, calling sub_003E75C0 for the
 * array at 416, and may then release the object itself.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Searches the list whose head word is at the address in register 6. Each node's first word
    /// points to an item whose word at offset 8 is compared with register 5. On a match it stores
    /// the node address through register 7 and returns the item in register 2; if the list ends
    /// first it returns 0.
    /// </summary>
    public static unsafe void sub_003E7320(CpuContext* ctx, byte* ram)
    {
        // Each method here first passes its own address (4092704 is 0x3E7320) to
        // RuntimeDispatcher.CheckEntry and skips its whole body when that returns true.
        if (RuntimeDispatcher.CheckEntry(4092704u, ctx, ram)) return;
        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
        // An empty list, a head word of zero, skips the loop and returns 0.
        if ((*ctx).GetU64(6) != (*ctx).GetU64(0))
        {
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
            // Register 6 holds the current node and register 3 its item; a mismatch advances
            // register 6 through the node's word at offset 8, and a zero next pointer ends the
            // search.
            while (true)
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 8));
                if ((*ctx).GetU64(2) != (*ctx).GetU64(5))
                {
                    (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 8));
                }
                else
                {
                    // Register 7 is an optional out-pointer: when it is zero the node address is
                    // not stored.
                    if ((*ctx).GetU64(7) != (*ctx).GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(7), (*ctx).GetU32(6));
                    }
                    (*ctx).SetU64(2, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                    RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
                }
                if ((*ctx).GetU64(6) == (*ctx).GetU64(0)) break;
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
            }
        }
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Searches the list headed at offset 16 of the object in register 4 and returns sub_003E7388's
    /// result, passing register 5 on unchanged. It saves register 31 in a 16-byte frame because the
    /// call overwrites it.
    /// </summary>
    public static unsafe void sub_003E7360(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4092768u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 4092784ul);
        (*ctx).SetS32(6, (*ctx).GetS32(4) + 16);
        // 4092784, set in register 31 just before, is the address right after this call, so the
        // callee's OnReturn resumes here.
        sub_003E7388(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Pops 16 bytes off the stack pointer and goes straight into sub_003E7388 without saving
    /// register 31, so that method returns to whatever address register 31 already holds. The stack
    /// stays balanced only if a 16-byte frame like sub_003E7360's is already pushed.
    /// </summary>
    public static unsafe void sub_003E7380(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4092800u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        sub_003E7388(ctx, ram);
    }
    /// <summary>
    /// Calls a function through each item of the list headed at the address in register 6. Returns
    /// 1 when the list is empty or every call returned nonzero, or 0 at the first call returning 0,
    /// skipping the remaining items.
    /// </summary>
    public static unsafe void sub_003E7388(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4092808u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        // Registers 16 and 17 are saved because they hold the current node and the caller's
        // register 5 across the indirect calls.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(17));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(16));
        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
        bool equal0 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        if (!equal0)
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            // Each pass reloads register 5 from register 17, since the called function may change
            // it. The node's first word is the item, and the item's word at offset 8 is the target
            // object.
            while (true)
            {
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 8));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 324));
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 40));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 44));
                // The target's word at offset 324 points to a table. The signed halfword at table
                // offset 40 is added to the target to form register 4, and the word at offset 44
                // is the function called. For example, a target at 4096 with halfword -8 is called
                // with register 4 = 4088.
                uint funcPtr = (*ctx).GetU32(2);
                (*ctx).SetU64(31, 4092868ul);
                (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(funcPtr, ctx, ram);
                if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                {
                    (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8));
                }
                else
                {
                    // A zero result sets register 2 to 0 and jumps past the assignment of 1,
                    // straight to the register restore.
                    bool delaySlotDone = true;
                    (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    if (delaySlotDone) goto restore;
                }
                if ((*ctx).GetU64(16) == (*ctx).GetU64(0)) break;
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            }
        }
        (*ctx).SetS32(2, 1);
        // Both exits restore registers 16, 17 and 31 from the frame, so register 2 is the only
        // result.
        restore:
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Calls sub_003E7AA8 and then sub_003E9EB0 with the incoming argument registers, as changed by
    /// the first call, and returns what the second leaves in register 2.
    /// </summary>
    public static unsafe void sub_003E73F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4092920u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 4092936ul);
        sub_003E7AA8(ctx, ram);
        (*ctx).SetU64(31, 4092944ul);
        sub_003E9EB0(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Calls sub_003E9128 on the object in register 4, then sets its offset-324 word to 5241000
    /// (5242880 - 1880). It zeroes halfwords 364, 412 and 414 and the words at 400 to 408 and 416
    /// to 424, and returns the object in register 2.
    /// </summary>
    public static unsafe void sub_003E7420(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4092960u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(16));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 4092980ul);
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // Register 16 keeps the object because the call may overwrite register 4.
        sub_003E9128(ctx, ram);
        (*ctx).SetS32(3, 5242880);
        (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetS32(3, (*ctx).GetS32(3) + -1880);
        // sub_003E74D0 and sub_003E75C0 test these fields for zero before releasing them, so zero
        // here marks each one as empty.
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(16) + 364, (ushort)(*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 324, (*ctx).GetU32(3));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 400, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 404, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 408, (*ctx).GetU32(0));
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(16) + 412, (ushort)(*ctx).GetU32(0));
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(16) + 414, (ushort)(*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 416, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 420, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 424, (*ctx).GetU32(0));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Matches sub_003E7420 except that the first call goes to sub_003E9178; the field writes that
    /// follow are the same.
    /// </summary>
    public static unsafe void sub_003E7478(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4093048u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(16));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 4093068ul);
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        sub_003E9178(ctx, ram);
        (*ctx).SetS32(3, 5242880);
        (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetS32(3, (*ctx).GetS32(3) + -1880);
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(16) + 364, (ushort)(*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 324, (*ctx).GetU32(3));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 400, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 404, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 408, (*ctx).GetU32(0));
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(16) + 412, (ushort)(*ctx).GetU32(0));
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(16) + 414, (ushort)(*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 416, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 420, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 424, (*ctx).GetU32(0));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Releases the fields at 400, 404 and 416 of the object in register 4 and hands word 420 to
    /// sub_004525B8. When bit 0 of register 5 is set, it also releases the object itself.
    /// </summary>
    public static unsafe void sub_003E74D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4093136u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        (*ctx).SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(16));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -1880);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // The table word is set to 5241000, the value sub_003E7420 installs, before any release
        // call. It is switched to 5241056 (5242880 - 1824) near the end.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 324, (*ctx).GetU32(2));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 400));
        bool equal0 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        if (!equal0)
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 420));
            // Field 400 is released only while word 420 is zero; otherwise it is left as it is.
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 184));
                bool eq0 = (*ctx).GetU64(5) == (*ctx).GetU64(0);
                (*ctx).SetS32(4, 5832704);
                // If the word at offset 184 of field 400's block is nonzero, sub_0040DD78 is
                // called with register 4 = 5839856 (5832704 + 7152), that word in register 5 and
                // register 6 = 1.
                if (!eq0)
                {
                    (*ctx).SetS32(6, 1);
                    (*ctx).SetU64(31, 4093216ul);
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + 7152);
                    sub_0040DD78(ctx, ram);
                }
                (*ctx).SetU64(31, 4093224ul);
                // The result of sub_003BD250 becomes register 4 for sub_003BFF60, and the field
                // value becomes register 5. The same pair releases field 404, the array at 416 and
                // the object itself.
                sub_003BD250(ctx, ram);
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 400));
                (*ctx).SetU64(31, 4093236ul);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                sub_003BFF60(ctx, ram);
                // Cleared after release so the field reads as empty.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 400, (*ctx).GetU32(0));
            }
        }
        (*ctx).SetU64(31, 4093248ul);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // sub_003E75C0 runs whatever the state of fields 400, 404 and 420.
        sub_003E75C0(ctx, ram);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 404));
        bool eq1 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 420));
        // Field 404 follows the same rule as field 400. Word 420 is re-read after the release
        // because the calls may change register 2.
        if (!eq1)
        {
            if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
            {
                goto releaseHandle;
            }
            (*ctx).SetU64(31, 4093276ul);
            sub_003BD250(ctx, ram);
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 404));
            (*ctx).SetU64(31, 4093288ul);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            sub_003BFF60(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 404, (*ctx).GetU32(0));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 420));
        }
        bool eq2 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, 5242880);
        if (eq2) goto finish;
        // Reached whenever word 420 is nonzero, whose value is passed to sub_004525B8 in register
        // 4.
        releaseHandle:
        (*ctx).SetU64(31, 4093312ul);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 420));
        sub_004525B8(ctx, ram);
        (*ctx).SetS32(2, 5242880);
        // Both paths arrive with register 2 = 5242880, so the table word becomes 5241056. Register
        // 17 kept the caller's register 5 across all calls, and only its bit 0 is tested.
        finish:
        (*ctx).SetU64(3, (*ctx).GetU64(17) & 1);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -1824);
        bool eq3 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 324, (*ctx).GetU32(2));
        if (!eq3)
        {
            (*ctx).SetU64(31, 4093340ul);
            sub_003BD250(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 4093352ul);
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            sub_003BFF60(ctx, ram);
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Empties the array at word 416. A zero word only clears halfword 414. Otherwise it handles
    /// every nonzero element up to the halfword count at 364, then releases the array and zeroes
    /// words 416 and 414. Halfwords 364 and 412 are cleared in either case.
    /// </summary>
    public static unsafe void sub_003E75C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4093376u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(16));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 416));
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
        {
            Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(16) + 414, (ushort)(*ctx).GetU32(0));
        }
        else
        {
            (*ctx).SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(16) + 364));
            // The count is a sign-extended halfword, so a zero or negative count skips the loop
            // but the array is still released.
            bool leq0 = (*ctx).GetS64(2) <= 0;
            (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // Register 5 becomes the word at 4849164, since 4849664 plus 4294966796 wraps in 32
            // bits to 4849664 - 500. Register 6 joins the upper half 1162149888 with the low 21062
            // into the word stamped on each element.
            if (!leq0)
            {
                (*ctx).SetS32(2, 4849664);
                (*ctx).SetS32(6, 1162149888);
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294966796u));
                (*ctx).SetU64(6, (*ctx).GetU64(6) | 21062ul);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 416));
                // Register 4 is the index, and the element is read at array + index * 4, so index
                // 2 reads array + 8. The array pointer and count are re-read from the object each
                // pass, and a count of 3 visits indices 0, 1 and 2.
                while (true)
                {
                    (*ctx).SetS32(2, (int)(*ctx).GetU32(4) << 2);
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                    if ((*ctx).GetU64(3) == (*ctx).GetU64(0))
                    {
                        (*ctx).SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(16) + 364));
                    }
                    else
                    {
                        // Each nonzero element gets the constant in its first word. It is then
                        // pushed in front of the list headed at offset 8 of register 5's block,
                        // with the old head stored at element offset 4.
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3), (*ctx).GetU32(6));
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 4, (*ctx).GetU32(2));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 8, (*ctx).GetU32(3));
                        (*ctx).SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(16) + 364));
                    }
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + 1);
                    (*ctx).SetU64(2, (*ctx).GetS64(4) < (*ctx).GetS64(2) ? 1ul : 0ul);
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) break;
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 416));
                }
            }
            (*ctx).SetU64(31, 4093504ul);
            // The same release pair as in sub_003E74D0, with the array pointer as register 5.
            sub_003BD250(ctx, ram);
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 416));
            (*ctx).SetU64(31, 4093516ul);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            sub_003BFF60(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 416, (*ctx).GetU32(0));
            Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(16) + 414, (ushort)(*ctx).GetU32(0));
        }
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(16) + 364, (ushort)(*ctx).GetU32(0));
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(16) + 412, (ushort)(*ctx).GetU32(0));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
