/*
 * Seven routines work on a structure whose first word points to an array of fixed-size elements,
 * passing arguments in registers 4 to 6, returning a result in 2, and using 29 as the stack
 * pointer and 31 as the return address. sub_00457AF8 makes one indirect call per element, with the
 * count taken from the word at offset 4. It then passes the array pointer to sub_00412CE0, clears
 * the three header words, and calls sub_003C0480 only when bit 0 of its second argument is set.
 * The next four routines share one pattern: an indirect call gets the address of a stack slot, a
 * helper is called twice, and then as many elements as the slot word holds are visited.
 * sub_00457EA0 zeroes the three header words, and sub_00457EB8 reads one array word by index.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled: sub_00457AF8
    /// </summary>
    public static void sub_00457AF8(CpuContext* ctx, byte* ram)
    {
        // Each routine starts with CheckEntry, and when it returns true the whole body is skipped,
        // including the frame setup, so nothing may be moved above this test.
        if (RuntimeDispatcher.CheckEntry(0x00457AF8u, ctx, ram)) return;
        // Opens a 96-byte frame. Registers 16 to 20 are saved as 128-bit values and register 31 as
        // 64 bits, so the caller gets them back after the calls below; the reloads at the end use
        // the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // -1 in register 2 serves only as the value the decremented count is compared with, to
        // tell an empty array.
        ctx->SetS32(2, -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        // Adding register 0 is a plain copy, so register 18 keeps the structure pointer and
        // register 20 the second argument across the calls.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        // The word at offset 4 is the element count, and subtracting 1 makes it a down-counter. A
        // count of 0 becomes -1 and matches register 2, so no element is visited.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        ctx->SetS32(17, ctx->GetS32(17) + -1);
        bool skipLoop = ctx->GetU64(17) == ctx->GetU64(2);
        // Register 16 starts at the array pointer from offset 0 and advances 88 bytes per element.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        if (!skipLoop)
        {
            // Register 19 holds -1 as the end marker tested at the bottom of the loop.
            ctx->SetS32(19, -1);
            // The word at offset 84 of the current element points to a table. That table's word at
            // +8 is a signed 16-bit adjustment, and its word at +12 is the call target.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84u));
            while (true)
            {
                // Register 6 keeps the current element's address before register 16 moves on. With
                // a count of 3, the counter runs 2, 1, 0, -1, so elements at offsets 0, 88 and 176
                // are called before the loop exits.
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                // Every per-element call gets 2 as its second argument.
                ctx->SetS32(5, 2);
                ctx->SetS32(16, ctx->GetS32(16) + 88);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
                ctx->SetS32(17, ctx->GetS32(17) + -1);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                {
                    uint eh_target = ctx->GetU32(2);
                    // Register 31 is set to the address that follows this call, so the return
                    // reported through OnReturn matches this site. Every call in the file does the
                    // same.
                    ctx->SetU64(31, 0x00457B58ul);
                    // The first argument is the element address plus the sign-extended adjustment
                    // from the table.
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(eh_target, ctx, ram);
                }
                if (ctx->GetU64(17) == ctx->GetU64(19)) break;
                // The next table pointer is loaded only after the end test, so nothing is read
                // from past the last element.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84u));
            }
        }
        // The array pointer is read before the header words are cleared below. It becomes the
        // second argument of sub_00412CE0, whose first argument is 5832704 - 16576 = 5816128.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(4, 5832704);
        ctx->SetU64(31, 0x00457B70ul);
        ctx->SetS32(4, ctx->GetS32(4) + -16576);
        sub_00412CE0(ctx, ram);
        // Only bit 0 of the saved second argument matters here. For example, a value of 3 leads to
        // the sub_003C0480 call and a value of 2 does not.
        ctx->SetU64(2, ctx->GetU64(20) & 1ul);
        // Zeroes the words at offsets 0, 8 and 4, the same three words sub_00457EA0 clears. This
        // leaves no array pointer and a count of 0 for later readers.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(0));
        bool cond_00457BE8 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(0));
        if (!cond_00457BE8)
        {
            ctx->SetU64(31, 0x00457B8Cul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // sub_003C0480 gets the structure address only after its header words are already
            // zero.
            sub_003C0480(ctx, ram);
        }
        // The saved registers come back from the slots they were stored in. Register 31 must be
        // read before register 29 moves back by 96.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled: sub_00457BB0
    /// </summary>
    public static void sub_00457BB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00457BB0u, ctx, ram)) return;
        // Uses the same 96-byte frame, but the return address goes at offset 16 because offset 0
        // is a one-word slot whose contents are read back after the calls.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // 4 is the third argument of the first indirect call.
        ctx->SetS32(6, 4);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        // Register 17 starts at 0 and counts the elements visited.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // The first indirect call gets the stack pointer, the address of the slot at offset 0, as
        // its second argument. That slot is later read as the helper's argument and the loop
        // count.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // The word at offset 40 of the second argument points to a table whose +24 entry is a
        // signed 16-bit adjustment and whose +28 entry is the target. The adjustment is added to
        // the second argument to form the first argument.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 40u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        {
            uint eh_target = ctx->GetU32(2);
            ctx->SetU64(31, 0x00457BF0ul);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(eh_target, ctx, ram);
        }
        // sub_0044CB70 is called twice on the structure: first with 0 and 0 as the other
        // arguments, then with the slot word and 0.
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00457C00ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0044CB70(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00457C10ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0044CB70(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // The test is signed, so the loop runs only when the slot word is positive, and zero or a
        // negative value skips it.
        bool skipLoop = ctx->GetS64(2) <= 0L;
        // Register 16 is a byte offset into the array that grows by 224 per element.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        if (!skipLoop)
        {
            // The array pointer is reloaded from the structure before each pass rather than kept
            // in a register, so a change to the first word made during a call is seen on the next
            // pass.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            while (true)
            {
                // Each element is passed as the third argument and this routine's second argument
                // as the second. The first argument is the element plus the adjustment from the
                // table at the element's offset 220, entries +24 and +28.
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(16));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 220u));
                ctx->SetS32(16, ctx->GetS32(16) + 224);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
                {
                    uint eh_target = ctx->GetU32(3);
                    ctx->SetU64(31, 0x00457C44ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(eh_target, ctx, ram);
                }
                // The count is read again from the slot on every pass and compared signed with the
                // already incremented index. With a count of 2, elements at offsets 0 and 224 are
                // called, and 2 < 2 then ends the loop.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(2) ? 1ul : 0ul);
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled: sub_00457C70
    /// </summary>
    public static void sub_00457C70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00457C70u, ctx, ram)) return;
        // Follows the same steps as sub_00457BB0, except that sub_0044CF20 is the helper called
        // twice and the elements are 88 bytes long.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(6, 4);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 40u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        {
            uint eh_target = ctx->GetU32(2);
            ctx->SetU64(31, 0x00457CB0ul);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(eh_target, ctx, ram);
        }
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00457CC0ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // Both helper calls take the structure as their first argument and 0 as the third. The
        // second argument is 0 the first time and the slot word the second time.
        sub_0044CF20(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00457CD0ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0044CF20(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        bool skipLoop = ctx->GetS64(2) <= 0L;
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        if (!skipLoop)
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            while (true)
            {
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(16));
                // Each element's table pointer is at offset 84. The adjustment comes from table
                // entry +24 and the target from +28, so the element at index 2 sits at offset 176.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 84u));
                ctx->SetS32(16, ctx->GetS32(16) + 88);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
                {
                    uint eh_target = ctx->GetU32(3);
                    ctx->SetU64(31, 0x00457D04ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(eh_target, ctx, ram);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                // The slot word is read again after each call, and the loop runs while the
                // incremented index is still below it, compared signed.
                ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(2) ? 1ul : 0ul);
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled: sub_00457D30
    /// </summary>
    public static void sub_00457D30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00457D30u, ctx, ram)) return;
        // The same pattern again, with sub_0044D278 as the helper called twice and 88-byte
        // elements.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(6, 4);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 40u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        {
            uint eh_target = ctx->GetU32(2);
            ctx->SetU64(31, 0x00457D70ul);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(eh_target, ctx, ram);
        }
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00457D80ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // The first call passes 0 and 0, and the second passes the slot word and 0.
        sub_0044D278(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00457D90ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0044D278(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        bool skipLoop = ctx->GetS64(2) <= 0L;
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        if (!skipLoop)
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            while (true)
            {
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(16));
                // The table pointer is at offset 84. For a count of 3, elements at offsets 0, 88
                // and 176 are visited.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 84u));
                ctx->SetS32(16, ctx->GetS32(16) + 88);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
                {
                    uint eh_target = ctx->GetU32(3);
                    ctx->SetU64(31, 0x00457DC4ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(eh_target, ctx, ram);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                // The index was incremented before the call, so the comparison with the slot word
                // stops after exactly that many calls.
                ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(2) ? 1ul : 0ul);
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled: sub_00457DF0
    /// </summary>
    public static void sub_00457DF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00457DF0u, ctx, ram)) return;
        // The setup matches the previous three with sub_0044D5D8 as the helper. Here, though, the
        // loop calls sub_003DF9F8 directly on 28-byte elements instead of going through a table.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(6, 4);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 40u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        {
            uint eh_target = ctx->GetU32(2);
            ctx->SetU64(31, 0x00457E30ul);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(eh_target, ctx, ram);
        }
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00457E40ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0044D5D8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00457E50ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0044D5D8(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        bool skipLoop = ctx->GetS64(2) <= 0L;
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        if (!skipLoop)
        {
            bool again;
            do
            {
                // Every pass reloads the array pointer and adds the byte offset. The element goes
                // in as the first argument, and this routine's second argument goes in as the
                // second.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                ctx->SetU64(31, 0x00457E74ul);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(16));
                sub_003DF9F8(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                // For a count of 2, sub_003DF9F8 is called on offsets 0 and 28, and the loop ends
                // when 2 < 2 fails.
                ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(2) ? 1ul : 0ul);
                again = !(ctx->GetU64(2) == ctx->GetU64(0));
                // The offset advances by 28 after the test, ready for the next pass. The do-while
                // runs at least once because the count is already known to be positive.
                ctx->SetS32(16, ctx->GetS32(16) + 28);
            } while (again);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled: sub_00457EA0
    /// </summary>
    public static void sub_00457EA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00457EA0u, ctx, ram)) return;
        // Returns its argument in register 2 and zeroes the words at offsets 0, 8 and 4. It opens
        // no frame because it makes no calls.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled: sub_00457EB8
    /// </summary>
    public static void sub_00457EB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00457EB8u, ctx, ram)) return;
        // Loads the array pointer from the structure's first word and returns the word at array +
        // 4 × index + 4, with the index taken from register 5. For example, an index of 3 reads
        // the word at array + 16.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
