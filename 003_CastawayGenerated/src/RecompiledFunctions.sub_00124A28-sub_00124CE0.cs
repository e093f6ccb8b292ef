/*
 * These routines run on a CpuContext register file and a RAM image through Ps2Memory, following
 * MIPS calling conventions: arguments arrive in registers 4-6, results leave in register 2,
 * register 29 is the stack pointer, register 31 holds the return address and register 0 supplies
 * zero. Each routine first asks RuntimeDispatcher.CheckEntry whether to run at all, then allocates
 * a stack frame, saves the callee-saved registers it uses and restores them before OnReturn. The
 * routines cover resetting an object's fields with an optional follow-up call, removing every node
 * with a given key from a circular doubly linked list, two fixed-argument wrappers, a table-driven
 * indirect call and an object initializer. They share no state besides the registers and RAM, so
 * callers must load registers 4 and 5 before each call.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Resets the object at register 4: calls two helpers with its buffer word, clears the words at
    /// +0, +4 and +8, and calls sub_003C0480 on the object only when bit 0 of register 5 is set.
    /// </summary>
    public static unsafe void sub_00124A28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00124A28, ctx, ram)) return;
        // 64-byte frame: registers 16, 17 and 18 go to sp+48, sp+32 and sp+16 as 128-bit values,
        // and the return address goes to sp+0; the restore at the end reads back the same slots.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        // Registers 17 (object pointer) and 18 (flags) are callee-saved, so they still hold the
        // arguments after the two helper calls.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Word at object+4 minus one is the starting count for the loop below.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        bool again;
        do
        {
            // The body only decrements register 3; the loop stops after the pass where it equalled
            // -1 (register 2). Example: a stored count of 0 gives -1 on entry, one pass, and
            // register 3 ends at -2.
            again = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
        } while (again);
        // Register 31 is set before every call so the callee's OnReturn receives the address of
        // the step that follows.
        ctx->SetU64(31, 0x00124A70);
        // The word at object+0 is kept in register 16 and becomes the second argument of the
        // second call. sub_003BD250 sees registers 4 and 5 unchanged from entry.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        sub_003BD250(ctx, ram);
        // The first call's result in register 2 is passed as the first argument to sub_003BFF60.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00124A7C);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        // Bit 0 of the original register 5 decides whether sub_003C0480 runs; the word at +4 is
        // cleared on both paths.
        ctx->SetU64(2, ctx->GetU64(18) & 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(0));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 0x00124A98);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        } else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
        }
        // Restores saved registers and the return address from the frame slots, then releases the
        // 64 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Walks the circular list whose head is register 4 and unlinks every node whose word at +8
    /// equals the word at the address in register 5. Each unlinked node that is non-null goes to
    /// sub_003C0540. Node layout used: +0 next, +4 prev, +8 key.
    /// </summary>
    public static unsafe void sub_00124AB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00124AB0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // The list is empty when the head's next pointer points back at the head itself.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool isEmpty = ctx->GetU64(2) == ctx->GetU64(16);
        // The cursor lives in the stack slot at sp+0 rather than in a register, so it is re-read
        // after the callee runs.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        if (!isEmpty)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            bool again;
            do
            {
                // The key is re-read from memory on every pass, so a change made by sub_003C0540
                // affects later comparisons.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
                bool matches = ctx->GetU64(2) == ctx->GetU64(3);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                // The cursor moves to the next node before any unlink, so removing the current
                // node does not break the walk.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                if (matches)
                {
                    // Recovers the current node as next->prev, which relies on the list keeping
                    // next->prev equal to the node before it.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    // prev->next = node->next.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                    // next->prev = node->prev, completing the unlink; the node's own links are
                    // left as they were.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
                    // The node pointer is tested against zero before it is passed to sub_003C0540.
                    bool isNull = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    if (!isNull)
                    {
                        ctx->SetU64(31, 0x00124B20);
                        sub_003C0540(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    }
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                }
                // The walk ends when the cursor returns to the head, so every node is visited
                // once.
                again = !(ctx->GetU64(2) == ctx->GetU64(16));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            } while (again);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Same key-based unlink walk as sub_00124AB0, on the list head in register 4 and the key
    /// address in register 5; only the return address recorded for the sub_003C0540 call differs.
    /// </summary>
    public static unsafe void sub_00124B40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00124B40, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool isEmpty = ctx->GetU64(2) == ctx->GetU64(16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        if (!isEmpty)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            bool again;
            do
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
                bool matches = ctx->GetU64(2) == ctx->GetU64(3);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                if (matches)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
                    bool isNull = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    if (!isNull)
                    {
                        // Return address for this routine's sub_003C0540 call.
                        ctx->SetU64(31, 0x00124BB0);
                        sub_003C0540(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    }
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                }
                again = !(ctx->GetU64(2) == ctx->GetU64(16));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            } while (again);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Calls sub_0011CFF0 with register 4 = 1 and register 5 = 0xFFFF.
    /// </summary>
    public static unsafe void sub_00124BD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00124BD0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(4, 1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00124BE4);
        ctx->SetU64(5, ctx->GetU64(0) | 65535);
        sub_0011CFF0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Calls sub_0011CFF0 with register 4 = 0 and register 5 = 0xFFFF.
    /// </summary>
    public static unsafe void sub_00124BF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00124BF0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00124C04);
        ctx->SetU64(5, ctx->GetU64(0) | 65535);
        sub_0011CFF0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Reads an index from the word at register 5 and, for indices 0-7, looks up an entry in an
    /// eight-slot table. It then calls through a function pointer taken from the structure pointed
    /// to by object+4, where register 4 is the object.
    /// </summary>
    public static unsafe void sub_00124C10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00124C10, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The comparison is unsigned, so negative indices count as large and, like indices of 8 or
        // more, skip the call, leaving register 2 at 0.
        ctx->SetU64(2, (ctx->GetU64(3) < 8) ? 1UL : 0UL);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            // Table base is 4915200 - 29008 = 0x4A8EB0, and each entry is 4 bytes; index 3 reads
            // the entry at 0x4A8EBC.
            ctx->SetS32(2, 4915200);
            ctx->SetS32(3, unchecked((int)((uint)ctx->GetU32(3) << 2)));
            ctx->SetS32(2, ctx->GetS32(2) + -29008);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            uint _t0 = ctx->GetU32(4);
            uint fieldOffset;
            ulong returnAddress = 0x00124CB8;
            // Each known table entry selects a field offset in steps of 8 from 32 (entry 0x124C44)
            // to 88 (entry 0x124CC0). An entry outside these eight values is handed to
            // JumpIndirect and the routine returns at once.
            switch (_t0)
            {
                case 0x124C44:
                    fieldOffset = 32;
                    break;
                case 0x124C54:
                    fieldOffset = 40;
                    break;
                case 0x124C64:
                    fieldOffset = 48;
                    break;
                case 0x124C74:
                    fieldOffset = 56;
                    break;
                case 0x124C84:
                    fieldOffset = 64;
                    break;
                case 0x124C94:
                    fieldOffset = 72;
                    break;
                case 0x124CA4:
                    fieldOffset = 80;
                    break;
                case 0x124CC0:
                    fieldOffset = 88;
                    // The entry for offset 88 records a different return address from the other
                    // seven.
                    returnAddress = 0x00124CD4;
                    break;
                default:
                    RuntimeDispatcher.JumpIndirect(_t0, ctx, ram);
                    return;
            }
            // Loads the structure pointer from object+4; the selected field holds a signed 16-bit
            // value at +offset and a function pointer at +offset+4.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
            // Example: offset 48 reads the halfword at +48, sign-extended, and the pointer at +52.
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + fieldOffset)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + fieldOffset + 4));
            uint _t1 = ctx->GetU32(3);
            ctx->SetU64(31, returnAddress);
            // The callee's first argument is the original object pointer plus the signed 16-bit
            // value, and register 5 is passed through unchanged.
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_t1, ctx, ram);
        }
        // Also reached directly when the index was out of range.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Initializes the object at register 4. It clears the words at +0 through +8, +16 through +32
    /// and +44, stores 0x4ACBD8 at +48, and calls sub_00463750 with three zero arguments. After the
    /// call it clears +36 and +40 and returns the object pointer in register 2.
    /// </summary>
    public static unsafe void sub_00124CE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00124CE0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + -13352);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // These fields are cleared before the call, so sub_00463750 sees them zeroed.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44, ctx->GetU32(0));
        ctx->SetU64(31, 0x00124D30);
        // 4915200 - 13352 = 0x4ACBD8, stored at +48 before the call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU32(2));
        sub_00463750(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        // The call's result is compared, unsigned, with the word at +4, which is re-read after the
        // call.
        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL);
        bool below = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        if (below)
        {
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            // Raises register 3 in steps of 4 until it is no longer below that word; for example,
            // 0x100 against 0x10C steps through 0x104 and 0x108 and stops at 0x10C.
            while (true)
            {
                ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL);
                if (ctx->GetU64(2) == 0) break;
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            }
            // Register 2 is reset to the object pointer on both paths, so the loop's comparison
            // result never reaches the caller.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        }
        // +36 and +40 are cleared only after the call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
