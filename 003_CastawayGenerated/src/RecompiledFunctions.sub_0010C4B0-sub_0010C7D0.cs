/*
 * Four routines work on an object passed in $4. They read and write its fields at fixed byte
 * offsets through the Ps2Memory helpers on the emulated RAM, and every register access goes
 * through the CpuContext. They follow MIPS conventions: $29 is the stack pointer, $4–$7 carry
 * arguments, $2 carries results, and saved registers plus $31 are spilled to a frame and restored
 * before RuntimeDispatcher.OnReturn. Before each call, $31 is loaded with the address just after
 * the call site so the callee returns into the right place. Two routines walk a word array whose
 * begin and end pointers sit at object+532 and object+536, and one of them then rewrites that
 * array's end pointer; the last routine is a leaf that sets flags from a bit mask.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>Recompiled from PS2 function at 0x0010C4B0</summary>
    public static void sub_0010C4B0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped entirely, so no
        // frame is built and no register changes here.
        if (RuntimeDispatcher.CheckEntry(0x0010C4B0, ctx, ram)) return;
        // Reserves a 48-byte frame: $16 at +32, $17 at +16 and $31 at 0. Every exit path below
        // reloads $16 and falls into the shared epilogue that restores $17, $31 and $29.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32), ctx->GetVec(16));
        Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16), ctx->GetVec(17));
        // Adding $0, which is always zero, is a register move. $16 keeps the object pointer for
        // the whole routine because $4 is reused for arguments.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Follows a pointer chain: object+144 gives $3, $3+236 gives $4, and the word at $4+192 is
        // the first gate. A nonzero word there ends the routine with no changes.
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 144)));
        ctx->SetS32(4, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 236)));
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(4) + 192)));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetVec(16, Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32)));
        }
        else
        {
            // Second gate: the word at $4+188 must be nonzero to continue.
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(4) + 188)));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32)));
            }
            else
            {
                // Loads a sign-extended 16-bit value from $3+1356 into $17. It is compared with
                // the value last stored at object+476, so the work below runs only when the two
                // differ.
                ctx->SetS32(17, (int)(short)Read16(ctx, ram, (uint)((int)ctx->GetU32(3) + 1356)));
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 476)));
                if (ctx->GetU64(2) == ctx->GetU64(17))
                {
                    ctx->SetVec(16, Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32)));
                }
                else
                {
                    // A null pointer at object+148 skips both the -1 check and the call, and goes
                    // straight to the dispatch below.
                    ctx->SetS32(4, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 148)));
                    bool compare_113 = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(2, unchecked((int)((0xFFFFFFFF))));
                    bool skipDispatch = false;
                    if (!compare_113)
                    {
                        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(4) + 1896)));
                        if (!(ctx->GetU64(3) == ctx->GetU64(2)))
                        {
                            skipDispatch = true;
                        }
                        else
                        {
                            // Sets $31 to the address after the call so the callee returns here.
                            // sub_00348D30 receives the object+148 pointer still in $4, and a
                            // nonzero result in $2 skips the dispatch.
                            ctx->SetU64(31, unchecked((uint)((int)0x0010c514)));
                            sub_00348D30(ctx, ram);
                            skipDispatch = !(ctx->GetU64(2) == ctx->GetU64(0));
                        }
                    }
                    if (skipDispatch)
                    {
                        ctx->SetVec(16, Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32)));
                    }
                    else
                    {
                        // This is an unsigned comparison. $17 was sign-extended, so a negative
                        // value becomes a huge unsigned number and takes the else path; only 0
                        // through 10 index the table.
                        ctx->SetU64(2, ((ulong)(ctx->GetU64(17) < 11 ? 1 : 0)));
                        bool compare_135 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, 4849664);
                        if (!compare_135)
                        {
                            // Table address = the fixed base built from the two constants + $17*4.
                            // For example, $17 = 3 reads the word 12 bytes past the base. That
                            // word is a code address used as the jump target.
                            ctx->SetS32(3, (int)((uint)((int)ctx->GetU32(17) << 2)));
                            ctx->SetS32(2, (int)((int)ctx->GetS32(2) + 30304));
                            ctx->SetS32(3, (int)((int)ctx->GetS32(3) + (int)ctx->GetS32(2)));
                            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3)));
                            uint jr_target_164 = ctx->GetU32(4);
                            // Three table targets are handled inline, each call taking the object
                            // in $4. Any other target goes to the dispatcher, and this method
                            // returns at once without running the epilogue below.
                            switch (jr_target_164)
                            {
                                case 0x0010c540:
                                    ctx->SetU64(31, unchecked((uint)((int)0x0010c548)));
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_0011FEC0(ctx, ram);
                                    break;
                                case 0x0010c550:
                                    ctx->SetU64(31, unchecked((uint)((int)0x0010c558)));
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_0011FEA0(ctx, ram);
                                    break;
                                case 0x0010c560:
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetU64(31, unchecked((uint)((int)0x0010c56c)));
                                    // Passes $17 as the second argument. The result of
                                    // sub_00120058 in $2 then becomes the second argument of
                                    // sub_0011FF60, with 0 and 1 as the third and fourth.
                                    ctx->SetU64(5, unchecked(ctx->GetU64(17)));
                                    sub_00120058(ctx, ram);
                                    ctx->SetU64(5, unchecked(ctx->GetU64(2)));
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetU64(6, 0UL);
                                    ctx->SetU64(31, unchecked((uint)((int)0x0010c580)));
                                    ctx->SetS32(7, (int)unchecked(((int)1)));
                                    sub_0011FF60(ctx, ram);
                                    break;
                                default:
                                    RuntimeDispatcher.JumpIndirect(jr_target_164, ctx, ram);
                                    return; // indirect jump dispatched
                            }
                        }
                        else
                        {
                            // Values outside 0..10 fall back to sub_0011FEC0, the same call made
                            // by the first table target.
                            ctx->SetU64(31, unchecked((uint)((int)0x0010c590)));
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_0011FEC0(ctx, ram);
                        }
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 476), (uint)(long)(int)(ulong)ctx->GetU32(17));  // sw $17, 476($16)
                        }
                        ctx->SetVec(16, Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32)));
                    }
                }
            }
        }
        // Shared epilogue: restores $17 and $31, releases the 48-byte frame and returns through
        // the dispatcher to the address in $31.
        ctx->SetVec(17, Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Recompiled from PS2 function at 0x0010C5B0</summary>
    public static void sub_0010C5B0(CpuContext* ctx, byte* ram)
    {
        // Same entry check as above. This routine takes an object in $4 and a second argument in
        // $5.
        if (RuntimeDispatcher.CheckEntry(0x0010C5B0, ctx, ram)) return;
        // 128-byte frame holding $16–$22 in 16-byte slots and $31 at offset 0. $19 keeps the
        // object and $21 keeps the second argument across calls.
        ctx->SetS32(29, (int)ctx->GetS32(29) + -128);
        Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64), ctx->GetVec(19));
        Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32), ctx->GetVec(21));
        ctx->SetU64(19, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 112), ctx->GetVec(16));
        ctx->SetU64(21, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 96), ctx->GetVec(17));
        Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 80), ctx->GetVec(18));
        Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48), ctx->GetVec(20));
        Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16), ctx->GetVec(22));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, unchecked((uint)((int)0x0010c5e4)));
        // Calls sub_00348D30 with the word at object+148. A nonzero result skips all the array
        // work.
        ctx->SetS32(4, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(19) + 148)));
        sub_00348D30(ctx, ram);
        bool ne_337 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // $16 is restored here on every path because the loop reuses it. The loop path restores it
        // a second time after finishing.
        ctx->SetVec(16, Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 112)));
        if (!ne_337)
        {
            // $20 = object+532, a header whose first word is the array begin and second word the
            // end. Element count = (end - begin) >> 2; for example, begin 0x1000 and end 0x100C
            // give 3 words.
            ctx->SetS32(2, (int)ctx->GetS32(19) + 532);
            ctx->SetS32(4, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(19) + 532)));
            ctx->SetS32(3, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 4)));
            ctx->SetU64(20, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(3, (int)((int)ctx->GetS32(3) - (int)ctx->GetS32(4)));
            ctx->SetS32(3, (int)((int)ctx->GetS32(3) >> 2));
            // An empty or inverted range (count <= 0) skips the loop. $18 is the index and starts
            // at 0.
            bool le_366 = ctx->GetS64(3) <= 0;
            ctx->SetU64(18, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            if (!le_366)
            {
                ctx->SetS32(22, (int)5832704U);
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(19) + 532)));
                while (true)
                {
                    // $17 = index*4 and $16 = address of the element slot. The slot holds a
                    // pointer to an element record.
                    ctx->SetS32(17, (int)((uint)((int)ctx->GetU32(18) << 2)));
                    ctx->SetS32(16, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(17)));
                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 8)));
                    // If the element's word at +8 is zero, it is filled by a call to sub_0040D9C0.
                    // That call gets a fixed address built from $22 in $4 and the element's first
                    // word in $5, and its result is stored at +8.
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(19) + 532)));
                    }
                    else
                    {
                        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(5)));
                        ctx->SetU64(31, unchecked((uint)((int)0x0010c63c)));
                        ctx->SetS32(4, (int)((int)ctx->GetS32(22) + -16576));
                        sub_0040D9C0(ctx, ram);
                        // The slot is read again after the call instead of reusing $5, because the
                        // callee may change argument registers.
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16)));
                        Write32(ctx, ram, (uint)((int)ctx->GetU32(3) + 8), ctx->GetU32(2));  // sw $2, 8($3)
                        // Begin is reloaded from object+532 on each path rather than kept in a
                        // register, so a call that changes the array is seen.
                        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(19) + 532)));
                    }
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(17)));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2)));
                    // The second call runs only when the element's words at +4 and +8 are both
                    // nonzero. It receives the +8 word in $4 and the saved second argument in $5.
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 4)));
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(20) + 4)));
                    }
                    else
                    {
                        ctx->SetS32(4, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 8)));
                        if (ctx->GetU64(4) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(20) + 4)));
                        }
                        else
                        {
                            ctx->SetU64(31, unchecked((uint)((int)0x0010c670)));
                            ctx->SetU64(5, unchecked(ctx->GetU64(21)));
                            sub_00453DC0(ctx, ram);
                            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(20) + 4)));
                        }
                    }
                    // The count is recomputed from the current end and begin before each test, so
                    // the loop follows any resizing done by the calls. The comparison is signed.
                    ctx->SetS32(18, (int)((int)ctx->GetS32(18) + 1));
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(19) + 532U));  // lw $3, 532($19)
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) - (int)ctx->GetS32(3)));
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) >> 2));
                    ctx->SetU64(2, ((ulong)(ctx->GetS64(18) < ctx->GetS64(2) ? 1 : 0)));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(19) + 532)));
                }
                ctx->SetVec(16, Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 112)));
            }
        }
        ctx->SetVec(17, Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 96)));
        ctx->SetVec(18, Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 80)));
        ctx->SetVec(19, Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64)));
        ctx->SetVec(20, Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48)));
        ctx->SetVec(21, Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32)));
        ctx->SetVec(22, Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Recompiled from PS2 function at 0x0010C6B8</summary>
    public static void sub_0010C6B8(CpuContext* ctx, byte* ram)
    {
        // Entry check. This routine takes an object in $4 only.
        if (RuntimeDispatcher.CheckEntry(0x0010C6B8, ctx, ram)) return;
        // 96-byte frame holding $16–$20 and $31. $17 holds the object until the final phase, where
        // it is reused.
        ctx->SetS32(29, (int)ctx->GetS32(29) + -96);
        Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64), ctx->GetVec(17));
        Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48), ctx->GetVec(18));
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 80), ctx->GetVec(16));
        ctx->SetS32(4, (int)((int)ctx->GetS32(17) + 532));
        Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32), ctx->GetVec(19));
        Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16), ctx->GetVec(20));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Uses the same count formula as above, with begin at object+532 and end at object+536.
        // The loop is skipped when the count is zero or negative.
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 532)));
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(4) + 4)));
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) - (int)ctx->GetS32(3)));
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) >> 2));
        bool le_816 = ctx->GetS64(2) <= 0;
        ctx->SetU64(18, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (!le_816)
        {
            // $19 keeps the header address so the end can be reread on each pass. $16 holds
            // index*4 for the current slot.
            ctx->SetU64(19, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            ctx->SetS32(20, (int)5832704U);
            ctx->SetS32(3, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 532)));
            ctx->SetS32(16, (int)((uint)((int)ctx->GetU32(18) << 2)));
            while (true)
            {
                // For each element, calls sub_0040DE70 with a fixed address built from $20, the
                // element's first word, and 1. It then calls sub_003C0480 with the element pointer
                // read again from the slot.
                ctx->SetS32(4, (int)((int)ctx->GetS32(20) + -16576));
                ctx->SetS32(6, (int)unchecked(((int)1)));
                ctx->SetS32(3, (int)((int)ctx->GetS32(3) + (int)ctx->GetS32(16)));
                // The index is advanced before the calls, so the later test compares the number of
                // elements already processed with the current count.
                ctx->SetS32(18, (int)((int)ctx->GetS32(18) + 1));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetU64(31, unchecked((uint)((int)0x0010c724)));
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2)));
                sub_0040DE70(ctx, ram);
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 532)));
                ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(16)));
                ctx->SetU64(31, unchecked((uint)((int)0x0010c734)));
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2)));
                sub_003C0480(ctx, ram);
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(19) + 4)));
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 532)));
                ctx->SetS32(2, (int)((int)ctx->GetS32(2) - (int)ctx->GetS32(3)));
                ctx->SetS32(2, (int)((int)ctx->GetS32(2) >> 2));
                ctx->SetU64(2, ((ulong)(ctx->GetS64(18) < ctx->GetS64(2) ? 1 : 0)));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(16, (int)((uint)((int)ctx->GetU32(18) << 2)));
            }
        }
        // Final phase: $18 = begin, $16 = header address and $17 = end. sub_00463750 is then
        // called with (begin, end, 0).
        ctx->SetS32(18, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 532)));
        ctx->SetS32(16, (int)((int)ctx->GetS32(17) + 532));
        ctx->SetS32(17, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 4)));
        ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetU64(31, unchecked((uint)((int)0x0010c76c)));
        ctx->SetU64(5, unchecked(ctx->GetU64(17)));
        sub_00463750(ctx, ram);
        // The end is reread after the call. $3 gets the returned value and steps in 4-byte units
        // until it is no longer below the end (unsigned); this loop touches no memory.
        ctx->SetS32(4, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 4)));
        ctx->SetU64(3, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(2, ((ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0)));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 4)));
        }
        else
        {
            ctx->SetS32(3, (int)((int)ctx->GetS32(3) + 4));
            while (true)
            {
                ctx->SetU64(2, ((ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0)));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(3, (int)((int)ctx->GetS32(3) + 4));
            }
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 4)));
        }
        // New end = current end - (old end - old begin). If the call left the end word unchanged,
        // the array becomes empty; for example, begin 0x1000 and end 0x1010 give 16 bytes and a
        // new end of 0x1000.
        ctx->SetS32(3, (int)((int)ctx->GetS32(17) - (int)ctx->GetS32(18)));
        // Saved registers are reloaded around the store. The store addresses through $16, so $16
        // is restored only after it.
        ctx->SetVec(17, Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64)));
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) - (int)ctx->GetS32(3)));
        ctx->SetVec(18, Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48)));
        Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 4), (uint)(long)(int)(ulong)ctx->GetU32(2));  // sw $2, 4($16)
        ctx->SetVec(16, Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 80)));
        ctx->SetVec(19, Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32)));
        ctx->SetVec(20, Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Recompiled from PS2 function at 0x0010C7D0</summary>
    public static void sub_0010C7D0(CpuContext* ctx, byte* ram)
    {
        // Leaf routine: no frame is built and $31 is used unchanged for the return. The object is
        // in $4.
        if (RuntimeDispatcher.CheckEntry(0x0010C7D0, ctx, ram)) return;
        // Reads the pointer at object+148, which is used again for two stores, and the pointer at
        // object+144. It then reads the pointer at +968 of the first one.
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(4) + 148)));
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(4) + 144)));
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 968)));
        bool compare_1201 = ctx->GetU64(2) == ctx->GetU64(0);
        // $5 is a sign-extended 16-bit bit mask read at +1374 of the object+144 record.
        ctx->SetS32(5, (int)(short)Read16(ctx, ram, (uint)((int)ctx->GetU32(3) + 1374)));
        // A null +968 pointer counts as the value 0; otherwise the word at +24 of it is used.
        if (!compare_1201)
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 24)));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // This is a signed test. Values below 51, including the null case, return without writing
        // anything; values of 51 or more reach the flag updates.
        ctx->SetU64(2, ((ulong)(ctx->GetS64(2) < 51 ? 1 : 0)));
        bool compare_1219 = ctx->GetU64(2) == ctx->GetU64(0);
        // Bit 128 of the mask is taken before the branch, so the first flag test has it ready in
        // $3.
        ctx->SetU64(3, unchecked(ctx->GetU64(5) & (ulong)((long)((int)(ushort)128))));
        if (compare_1219)
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(4) + 148)));
            // Both flags are cleared first. object+552 then becomes 1 if any of bits 128, 1, 2, 4,
            // 8 or 16 is set in the mask, and stays 0 otherwise.
            Write32(ctx, ram, (uint)((int)ctx->GetU32(4) + 552), ctx->GetU32(0));  // sw $0, 552($4)
            bool compare_1233 = ctx->GetU64(3) == ctx->GetU64(0);
            Write32(ctx, ram, (uint)((int)ctx->GetU32(2) + 1940), ctx->GetU32(0));  // sw $0, 1940($2)
            if (!compare_1233)
            {
                ctx->SetS32(2, (int)unchecked(((int)1)));
                Write32(ctx, ram, (uint)((int)ctx->GetU32(4) + 552), (uint)(long)(int)(ulong)ctx->GetU32(2));  // sw $2, 552($4)
            }
            ctx->SetU64(2, unchecked(ctx->GetU64(5) & (ulong)((long)((int)(ushort)1))));
            bool compare_1253 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)unchecked(((int)1)));
            if (!compare_1253)
            {
                Write32(ctx, ram, (uint)((int)ctx->GetU32(4) + 552), (uint)(long)(int)(ulong)ctx->GetU32(2));  // sw $2, 552($4)
            }
            ctx->SetU64(2, unchecked(ctx->GetU64(5) & (ulong)((long)((int)(ushort)2))));
            bool compare_1268 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)unchecked(((int)1)));
            if (!compare_1268)
            {
                Write32(ctx, ram, (uint)((int)ctx->GetU32(4) + 552), (uint)(long)(int)(ulong)ctx->GetU32(2));  // sw $2, 552($4)
            }
            ctx->SetU64(2, unchecked(ctx->GetU64(5) & (ulong)((long)((int)(ushort)4))));
            bool compare_1283 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)unchecked(((int)1)));
            if (!compare_1283)
            {
                Write32(ctx, ram, (uint)((int)ctx->GetU32(4) + 552), (uint)(long)(int)(ulong)ctx->GetU32(2));  // sw $2, 552($4)
            }
            ctx->SetU64(2, unchecked(ctx->GetU64(5) & (ulong)((long)((int)(ushort)8))));
            bool compare_1298 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)unchecked(((int)1)));
            if (!compare_1298)
            {
                Write32(ctx, ram, (uint)((int)ctx->GetU32(4) + 552), (uint)(long)(int)(ulong)ctx->GetU32(2));  // sw $2, 552($4)
            }
            ctx->SetU64(2, unchecked(ctx->GetU64(5) & (ulong)((long)((int)(ushort)16))));
            bool compare_1313 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)unchecked(((int)1)));
            if (!compare_1313)
            {
                Write32(ctx, ram, (uint)((int)ctx->GetU32(4) + 552), (uint)(long)(int)(ulong)ctx->GetU32(2));  // sw $2, 552($4)
            }
            // The word at +12 of the object+148 record gets 2 for any nonzero mask and 1 for a
            // zero mask. For example, mask 0x20 leaves +552 at 0 but still writes 2.
            bool compare_1327 = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(3, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(4) + 148)));
            if (!compare_1327)
            {
                ctx->SetS32(2, (int)unchecked(((int)2)));
                Write32(ctx, ram, (uint)((int)ctx->GetU32(3) + 12), ctx->GetU32(2));  // sw $2, 12($3)
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return; // jr $31
            }
            ctx->SetS32(2, (int)unchecked(((int)1)));
            Write32(ctx, ram, (uint)((int)ctx->GetU32(3) + 12), ctx->GetU32(2));  // sw $2, 12($3)
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
