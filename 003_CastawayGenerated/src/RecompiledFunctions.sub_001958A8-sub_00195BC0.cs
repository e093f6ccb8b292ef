/*
 * Each method mirrors one MIPS routine over a shared CpuContext and RAM buffer. Registers 4–7
 * carry arguments, register 2 the result, register 29 the stack pointer and register 31 the return
 * address, and register 0 serves as zero, as in MIPS. Each method first lets
 * RuntimeDispatcher.CheckEntry take over and calls RuntimeDispatcher.OnReturn on every exit. Most
 * build a stack frame that saves register 31 and any callee-saved registers 16–18 or FPU register
 * 20 they use. Calls go direct by name or through RuntimeDispatcher.CallIndirect, using tables at
 * offset 96 or 76 of an object whose entries pair a signed 16-bit offset, added to the object
 * pointer, with a function address. sub_001958A8 may forward to sub_00195918, and offsets 576 and
 * 904 of the register 4 object recur across methods.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Dispatches on the signed word at offset 4 of the record in register 5. Codes 10 and 16
    /// through 18 go to sub_00182710. Code 5 goes to sub_00195918 with register 5 replaced by the
    /// word at offset 8. Every other code, negatives included, returns at once. Example: 17 is not
    /// 10, not below 11, below 19 and not below 16, so it reaches sub_00182710.
    /// </summary>
    public static void sub_001958A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001958A8u, ctx, ram))
            return;
        // Opens a 16-byte frame; register 31 is saved at its base so the calls below can overwrite
        // it.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 10);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Sign-extends the code so the signed 64-bit comparisons below put negative codes below
        // 11.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
        {
            // Both tests are taken before register 2 is reused: equality with 10, and whether the
            // code is below 11.
            var __c0 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(2, ctx->GetS64(3) < 11L ? 1UL : 0UL);
            if (!__c0)
            {
                var __c1 = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 2 now holds 5 for the next equality test, and stays 5 as the result
                // when a code below 11 matches neither 10 nor 5.
                ctx->SetS32(2, 5);
                if (!__c1)
                {
                    var __c2 = ctx->GetU64(3) == ctx->GetU64(2);
                    // Register 31 is restored before the branch; the call path overwrites it and
                    // reloads it afterwards.
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                    if (__c2)
                    {
                        ctx->SetU64(31, 0x001958FCu);
                        // The callee receives the word at offset 8 of the record in place of the
                        // record pointer.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                        sub_00195918(ctx, ram);
                        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                    }
                    ctx->SetS32(29, ctx->GetS32(29) + 16);
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                // Codes of 11 and above: 19 or more return, 11 through 15 return, and 16 through
                // 18 fall through to the shared call.
                ctx->SetU64(2, ctx->GetS64(3) < 19L ? 1UL : 0UL);
                var __c3 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetS64(3) < 16L ? 1UL : 0UL);
                if (__c3)
                {
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                    ctx->SetS32(29, ctx->GetS32(29) + 16);
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                var __c4 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                if (__c4)
                {
                    ctx->SetS32(29, ctx->GetS32(29) + 16);
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
            }
        }
        // Reached for code 10 directly or for codes 16 through 18; register 5 still points at the
        // record.
        ctx->SetU64(31, 0x0019590Cu);
        sub_00182710(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reads a word from a fixed address built from a constant base and an offset. When that word
    /// is nonzero, it calls sub_0024A200 with the word in register 4 and register 5 unchanged. The
    /// old register 6 is moved into register 7, and registers 6 and 8 are cleared. With a zero word
    /// nothing is called.
    /// </summary>
    public static void sub_00195918(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00195918u, ctx, ram))
            return;
        ctx->SetS32(2, 5308416);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // The large unsigned offset wraps in 32-bit unchecked addition, so the address lies below
        // the base held in register 2.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944404u));
        {
            var __c0 = ctx->GetU64(4) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!__c0)
            {
                // Register 6 must be copied into register 7 before it is cleared two lines later.
                ctx->SetU64(7, ctx->GetU64(6) + ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0019593Cu);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0024A200(ctx, ram);
            }
        }
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Scans a singly linked list through a cursor word whose address is in register 6, looking for
    /// an item whose word at offset 12 equals register 5. Each node's first word points to its
    /// item, and its word at offset 8 points to the next node. No frame is built since nothing is
    /// called.
    /// </summary>
    public static void sub_00195948(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00195948u, ctx, ram))
            return;
        // An empty cursor returns zero without entering the loop.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            while (true)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                // Register 5 is compared as a full 64-bit value against the sign-extended key.
                if (ctx->GetU64(2) != ctx->GetU64(5))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                }
                else
                {
                    // The match is returned in register 2 with the cursor still on its node, so
                    // calling again with the same cursor and key finds the same item.
                    ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                {
                    var __c0 = ctx->GetU64(2) != ctx->GetU64(0);
                    // The cursor is written back before the end test, so a failed search leaves it
                    // at zero and a later call with that cursor returns zero at once.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                    if (!__c0)
                        break;
                }
            }
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Makes table calls on the object in register 5, using the object in register 4 and the
    /// pointer in register 6, kept across calls in registers 16, 17 and 18. If the word at offset
    /// 36 of the structure at offset 880 is zero, the entry at 240/244 is called with offset 576
    /// and the value 1 as arguments. Otherwise entry 224/228 or 240/244 is called with registers 5
    /// and 6 taken via offsets 728 and 748. Entries 368/372 and 616/620 follow in both cases.
    /// </summary>
    public static void sub_00195988(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00195988u, ctx, ram))
            return;
        // The 64-byte frame holds the full 128-bit registers 16–18 at offsets 48, 32 and 16 and
        // register 31 at 0.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 880u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
        {
            var __c0 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
            if (!__c0)
            {
                // Register 6 becomes the word at offset 24 of the structure that offset 748 points
                // to, or zero when that pointer is zero.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 748u));
                var __c1 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 728u));
                if (!__c1)
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 24u));
                else
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                // A nonzero word at offset 896 selects the entry at 224/228 instead of 240/244.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 896u));
                var __c2 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u));
                if (!__c2)
                {
                    // Each table entry is a signed 16-bit adjustment at the lower offset and a
                    // function address 4 bytes above it; the adjustment is added to the object
                    // pointer to form register 4.
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 224u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 228u));
                }
                else
                {
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 240u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 244u));
                }
                ctx->SetU64(31, 0x001959F4u);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                // The table pointer is reread after each call because the callee may change
                // register 2.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u));
                ctx->SetS32(5, ctx->GetS32(17) + 576);
                ctx->SetS32(6, 1);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 240u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 244u));
                ctx->SetU64(31, 0x00195A18u);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u));
            }
        }
        // Register 5 for this call is the pointer originally passed in register 6, plus 52.
        ctx->SetS32(5, ctx->GetS32(18) + 52);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 368u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 372u));
        ctx->SetU64(31, 0x00195A30u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u));
        // The first word of the register 4 object is passed as a float in FPU register 12 to the
        // entry at 616/620.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 616u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 620u));
        ctx->SetU64(31, 0x00195A48u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        // Restores the saved registers from the same slots the prologue used.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls one table entry on an object reached through the structure at offset 4 of register 6,
    /// then calls entry 192/196 of the object in register 5. The chosen object is the word at
    /// offset 20 of that structure. If that word is zero, it is the word at offset 20 of the
    /// structure at its offset 24, or zero when offset 24 is also zero.
    /// </summary>
    public static void sub_00195A60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00195A60u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        // Register 6 for the first call is the word at offset 60 of the register 4 object and is
        // not changed before that call.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 60u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
        {
            var __c0 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            if (!__c0)
            {
                ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
                var __c1 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                if (!__c1)
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
            }
        }
        // The chosen object's table pointer sits at offset 76, not 96, and its entry at 16/20 gets
        // the register 5 object in register 5.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 76u));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
        ctx->SetU64(31, 0x00195AB8u);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u));
        // The second call receives the word at offset 12 of the register 6 structure in register
        // 5.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 196u));
        ctx->SetU64(31, 0x00195AD0u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Compares the float at offset 0 of the register 4 object with the constant loaded into FPU
    /// register 12. Only when they differ is entry 616/620 of the register 5 object called, with
    /// that constant in FPU register 12; sub_00195988 calls the same entry with the stored float
    /// instead. It then walks the list at offset 936, calling sub_00115E60 once per node.
    /// </summary>
    public static void sub_00195AE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00195AE8u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // The constant reaches FPU register 12 through register 1 as raw bits, not as a converted
        // number.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        // FPU register 12 still holds the constant when the table call in the else branch runs.
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[12]);
        if (ctx->Cop1Condition)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 936u));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 96u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 616u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 620u));
            ctx->SetU64(31, 0x00195B2Cu);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 936u));
        }
        {
            var __c0 = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 16 holds the current node across calls; each node's first word goes to
            // register 4, and its word at offset 8 links to the next node, ending at zero.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            if (!__c0)
            {
                if (ctx->GetU64(16) != ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    while (true)
                    {
                        // Arguments are rebuilt on every pass because the callee may change them:
                        // offsets 704, 640 and 28 of the register 4 object, zero in FPU register
                        // 12 and the constant in FPU register 13.
                        ctx->SetS32(5, ctx->GetS32(17) + 704);
                        ctx->SetFpuBits(12, ctx->GetU32(0));
                        ctx->SetS32(6, ctx->GetS32(17) + 640);
                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(13, ctx->GetU32(1));
                        ctx->SetU64(31, 0x00195B64u);
                        ctx->SetS32(7, ctx->GetS32(17) + 28);
                        sub_00115E60(ctx, ram);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                        if (ctx->GetU64(16) == ctx->GetU64(0))
                            break;
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    }
                }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_003EBC80 with the original register 5 in register 4 and offset 904 of the register
    /// 4 object in register 5, unless the word at offset 900 equals 1. In that case it returns with
    /// 1 in register 2.
    /// </summary>
    public static void sub_00195B88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00195B88u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, 1);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 900u));
        {
            var __c0 = ctx->GetU64(3) == ctx->GetU64(2);
            // Register 4 is replaced before the branch, which is why the object pointer was first
            // copied into register 6.
            ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
            if (!__c0)
            {
                ctx->SetU64(31, 0x00195BACu);
                ctx->SetS32(5, ctx->GetS32(6) + 904);
                sub_003EBC80(ctx, ram);
            }
        }
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Runs only when the word at offset 72 of the register 4 object is nonzero. It builds results
    /// in a stack scratch area through four calls, then copies two 12-byte triples into offsets 904
    /// through 927 of that object. Otherwise it only restores and returns.
    /// </summary>
    public static void sub_00195BC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00195BC0u, ctx, ram))
            return;
        // The 160-byte frame holds scratch from offset 0, triples at 64, 76 and 96, register 31 at
        // 112, register 16 at 128 and FPU register 20 at 144; FPU register 20 is saved because it
        // carries a float across calls.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetFpuBits(20));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72u));
        {
            var __c0 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            if (!__c0)
            {
                // FPU register 20 keeps the float at offset 152 of the offset-72 structure through
                // sub_0011D0B8, then passes it to sub_003DB1D8 in FPU register 12.
                ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 152u));
                ctx->SetU64(31, 0x00195BECu);
                ctx->SetS32(5, ctx->GetS32(16) + 576);
                sub_0011D0B8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00195BFCu);
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                // sub_003DB1D8 receives the scratch area as both registers 4 and 5.
                sub_003DB1D8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72u));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00195C0Cu);
                ctx->SetS32(6, ctx->GetS32(16) + 28);
                // sub_00453C50 gets the offset-72 pointer, the scratch area and offset 28 of the
                // object.
                sub_00453C50(ctx, ram);
                // Zeroes the 12 bytes at offset 96, then copies them to offset 76 and from there
                // to 64. Each copy moves 8 bytes through the unaligned left/right doubleword pair
                // and the last 4 bytes as a word.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetU32(0));
                ctx->SetS32(4, ctx->GetS32(29) + 64);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(0));
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(0));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72u));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 103u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 96u);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 83u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 76u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetU32(3));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 83u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 76u);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(3));
                ctx->SetU64(31, 0x00195C5Cu);
                ctx->SetS32(5, ctx->GetS32(5) + 104);
                // sub_003C5930 gets the triple at offset 64 in register 4, offset 104 of the
                // offset-72 structure in register 5, and the scratch area in register 6.
                sub_003C5930(ctx, ram);
                // After the call, the triple at 64 is copied to offsets 904–915 of the object
                // through registers 2 and 3. The triple at 76, zeroed before the call, goes to
                // 916–927 through registers 7 and 8.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64u);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 911u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 904u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 912u, ctx->GetU32(3));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 83u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 76u);
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 923u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 916u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 924u, ctx->GetU32(8));
            }
        }
        // Restores register 16, register 31 and FPU register 20 from the frame on both paths.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
