/*
 * Runs a set of guest MIPS routines on an emulated CPU context and guest RAM, with registers read
 * and written through ctx and memory through Ps2Memory. Every method first asks
 * RuntimeDispatcher.CheckEntry about its own guest address, then moves register 29 down to make a
 * stack frame where it saves register 31 and the callee-saved registers it uses. Before each
 * outgoing call, register 31 is loaded with the guest address that follows the call; arguments go
 * in registers 4 to 6 and results come back in register 2. Several methods call through a pair
 * read from a table that an object points to: a signed 16-bit offset added to a base pointer to
 * form the first argument, and a target address. Methods that finish restore the saved registers,
 * pop the frame and pass register 31 to RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Generated PS2 recompiled functions.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled function at 432BB0.
    /// Stack: 80 bytes
    /// </summary>
    public static unsafe void sub_00432BB0(CpuContext* ctx, byte* ram)
    {
        // 4402096 is 0x432BB0, this routine's own address; when CheckEntry returns true the body
        // is skipped. The routine keeps its object pointer in r16 and then repeats one pass of
        // calls; the loop below has no exit, and no register restore follows it.
        if (RuntimeDispatcher.CheckEntry(4402096u, ctx, ram))
        {
            return;
        }

        // Reserves 80 bytes: r16 to r19 go as 128-bit values at sp+64, +48, +32 and +16, and the
        // return address goes as 64 bits at sp+0.
        ctx->SetS32(29, ctx->GetS32(29) - 80);                    // addiu
        ctx->SetS32(2, unchecked((int)0x00590000));               // lui
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16)); // sq
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17)); // sq
        // Adding r0, which is always zero, copies the object pointer from argument register r4
        // into callee-saved r16 so it survives the calls in the loop.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));         // or
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18)); // sq
        // r17 and r18 both hold 0x4A0000; they are the bases for the two global words tested on
        // each pass (r18+1824 and r17-528).
        ctx->SetS32(17, unchecked((int)0x004A0000));              // lui
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19)); // sq
        ctx->SetS32(18, unchecked((int)0x004A0000));              // lui
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd
        // r19 = 0x590000 + 27984 = 0x596D50; each pass hands r19+60 = 0x596D8C to sub_003E1ED0 as
        // its first argument.
        ctx->SetS32(19, ctx->GetS32(2) + 27984);                  // addiu

        while (true)
        {
            // lui 0xFFFF followed by ori 0xFFFF makes the low 32 bits of r5 all ones, which is -1,
            // the second argument to sub_003E1ED0.
            ctx->SetS32(5, unchecked((int)0xFFFF0000));           // lui
            ctx->SetS32(4, ctx->GetS32(19) + 60);                 // addiu
            // 4402160 is 0x432BF0, the guest address after this call, loaded as the return address
            // the callee receives.
            ctx->SetU64(31, 4402160ul);
            ctx->SetU64(5, ctx->GetU64(5) | 0xFFFFul);            // ori
            sub_003E1ED0(ctx, ram);
            // Reads the word at 0x4A0000 + 1824. When it is zero the code goes straight to the
            // table read. Otherwise it also checks the word at r17-528 and calls sub_00433470
            // first only when that word is zero.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1824u)); // lw
            if (ctx->GetU64(3) == ctx->GetU64(0))                 // beq
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)); // lw
            }
            else
            {
                // 4294966768 is 2^32 - 528, so the unsigned add wraps and this reads the word at
                // 0x4A0000 - 528 = 0x49FDF0.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294966768u)); // lw
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))          // bne
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)); // lw
                }
                else
                {
                    ctx->SetU64(31, 4402192ul);
                    sub_00433470(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)); // lw
                }
            }

            // r2 holds the word at object+8, a pointer to a table. The table's halfword at +48 is
            // sign-extended and added to the object pointer to make the first argument, and its
            // word at +52 is the call target.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 48u)); // lh
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52u)); // lw
            uint firstTarget = ctx->GetU32(3);
            ctx->SetU64(31, 4402212ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));     // addu
            RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);

            // The table pointer is reloaded from object+8 because the first indirect call may have
            // changed r2; the second call uses the offset at +56 and the target at +60.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)); // lw
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56u)); // lh
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60u)); // lw
            uint secondTarget = ctx->GetU32(3);
            ctx->SetU64(31, 4402232ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));     // addu
            RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);

            // Each pass ends by calling sub_00417BD0 with the object pointer, then starts again
            // with sub_003E1ED0.
            ctx->SetU64(31, 4402240ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));     // or
            sub_00417BD0(ctx, ram);
        }
    }

    /// <summary>
    /// Recompiled function at 432C48.
    /// Stack: 80 bytes
    /// </summary>
    public static unsafe void sub_00432C48(CpuContext* ctx, byte* ram)
    {
        // Entry 0x432C48. Takes an object pointer in r4 and, over exactly two passes, makes three
        // indirect calls per pass: two through the object's own table at object+52 and one through
        // a table belonging to an element of a global pointer array.
        if (RuntimeDispatcher.CheckEntry(4402248u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) - 80);                    // addiu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17)); // sq
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16)); // sq
        // r17 keeps the object pointer across all calls.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));         // or
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18)); // sq
        // r16 starts at 0; it counts passes and also indexes the global array.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));         // or
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19)); // sq
        // r18 = object+52, the address of the table pointer; offsets from that table are added to
        // this address, not to the object itself.
        ctx->SetS32(18, ctx->GetS32(17) + 52);                    // addiu
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd
        ctx->SetS32(19, unchecked((int)0x004A0000));              // lui
        // r3 holds the table pointer for the first pass. Later passes reload it at the loop bottom
        // because calls may change r3.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52u)); // lw

        while (true)
        {
            // r5 is set to -1 on every pass as the second argument of the first call.
            ctx->SetS32(5, unchecked((int)0xFFFF0000));           // lui
            ctx->SetU64(5, ctx->GetU64(5) | 0xFFFFul);            // ori
            // Reads the offset halfword at table+16 and the target word at table+20; the first
            // argument becomes object+52 plus the sign-extended offset.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)); // lh
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)); // lw
            uint firstTarget = ctx->GetU32(2);
            ctx->SetU64(31, 4402320ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));     // addu
            RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);

            // The word at 0x4A0000 + 1660 is the base of an array of 32-bit pointers. r2 = r16*4 +
            // base selects element r16, and r16 is incremented before the element is loaded.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1660u)); // lw
            ctx->SetS32(2, (int)ctx->GetU32(16) << 2);            // sll
            ctx->SetS32(16, ctx->GetS32(16) + 1);                 // addiu
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));      // addu
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw
            // The element's word at +520 points to its own table. The halfword at +192 adjusts the
            // element pointer to form the first argument, and the word at +196 is the target. r5
            // still holds the element pointer when this call is made.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 520u)); // lw
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192u)); // lh
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 196u)); // lw
            uint secondTarget = ctx->GetU32(2);
            ctx->SetU64(31, 4402360ul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));      // addu
            RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);

            // Reloads the object's table pointer because the previous calls may have changed r3,
            // then calls through the pair at +24/+28 with object+52 as the base.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52u)); // lw
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u)); // lh
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)); // lw
            uint thirdTarget = ctx->GetU32(2);
            ctx->SetU64(31, 4402380ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));     // addu
            RuntimeDispatcher.CallIndirect(thirdTarget, ctx, ram);

            // slti sets r3 to 1 while r16 < 2. Pass one uses element 0 and leaves r16 = 1, so it
            // loops; pass two uses element 1 and leaves r16 = 2, so it breaks. That gives exactly
            // two passes.
            ctx->SetU64(3, ctx->GetS64(16) < 2L ? 1ul : 0ul);     // slti
            if (ctx->GetU64(3) == ctx->GetU64(0))                 // beq
            {
                break;
            }

            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52u)); // lw
        }

        // Restores r16 to r19 and the return address from the slots written at entry, pops 80
        // bytes and hands the return address to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled function at 432CF8.
    /// Stack: 64 bytes
    /// </summary>
    public static unsafe void sub_00432CF8(CpuContext* ctx, byte* ram)
    {
        // Entry 0x432CF8. Makes one call through the object's pair at +16/+20, then loops over
        // elements 0 and 1 of the global array, calling through each element's table at +168/+172.
        // It ends with a call through the object's pair at +24/+28.
        if (RuntimeDispatcher.CheckEntry(4402424u, ctx, ram))
        {
            return;
        }

        // The 64-byte frame saves r16 to r18 at +48, +32 and +16 and the return address at +0.
        ctx->SetS32(29, ctx->GetS32(29) - 64);                    // addiu
        ctx->SetS32(5, unchecked((int)0xFFFF0000));               // lui
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16)); // sq
        ctx->SetU64(5, ctx->GetU64(5) | 0xFFFFul);                // ori
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17)); // sq
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));         // or
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18)); // sq
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));         // or
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd
        // r6 = object+52 is the base for the first call's offset, and r5 is -1 for that call.
        ctx->SetS32(6, ctx->GetS32(17) + 52);                     // addiu
        ctx->SetS32(18, unchecked((int)0x004A0000));              // lui
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52u)); // lw
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)); // lh
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)); // lw
        uint firstTarget = ctx->GetU32(2);
        ctx->SetU64(31, 4402488ul);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));          // addu
        RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
        // Loads the array base from 0x4A0000 + 1660 for the first iteration; the loop reloads it
        // at the bottom because the call may change r3.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1660u)); // lw

        bool again;
        do
        {
            // Uses the same indexing as above: r2 = r16*4 + base, with r16 incremented before the
            // load. The element stays in r6, and the first argument is the element plus the
            // sign-extended halfword at its table+168.
            ctx->SetS32(2, (int)ctx->GetU32(16) << 2);            // sll
            ctx->SetS32(16, ctx->GetS32(16) + 1);                 // addiu
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));      // addu
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 520u)); // lw
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 168u)); // lh
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172u)); // lw
            uint loopTarget = ctx->GetU32(5);
            ctx->SetU64(31, 4402532ul);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));      // addu
            RuntimeDispatcher.CallIndirect(loopTarget, ctx, ram);
            // The loop condition is taken after the call and held in a local, so the reload below
            // runs on the last pass too. With r16 starting at 0, the body runs twice.
            ctx->SetU64(2, ctx->GetS64(16) < 2L ? 1ul : 0ul);     // slti
            again = !(ctx->GetU64(2) == ctx->GetU64(0));          // bne
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1660u)); // lw
        }
        while (again);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52u)); // lw
        // For the last call r5 = object+52 rather than -1, and r5 is also the base for the offset.
        ctx->SetS32(5, ctx->GetS32(17) + 52);                     // addiu
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u)); // lh
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)); // lw
        uint lastTarget = ctx->GetU32(2);
        ctx->SetU64(31, 4402568ul);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));          // addu
        RuntimeDispatcher.CallIndirect(lastTarget, ctx, ram);
        // Restores r16 to r18 and the return address, then pops the 64-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled function at 432DA0.
    /// Stack: 80 bytes
    /// </summary>
    public static unsafe void sub_00432DA0(CpuContext* ctx, byte* ram)
    {
        // Entry 0x432DA0. Works on object+112 and on the second argument kept in r18. The lowest
        // 16 bytes of the frame serve as a local buffer, and its address goes to sub_003E20B0,
        // sub_003E20E0 and sub_003E20B8.
        if (RuntimeDispatcher.CheckEntry(4402592u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) - 80);                    // addiu
        // r4 is advanced to object+112 before it is copied, so r17 and r16 both hold that inner
        // address, not the object.
        ctx->SetS32(4, ctx->GetS32(4) + 112);                     // addiu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17)); // sq
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18)); // sq
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));         // or
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16)); // sq
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));         // or
        // The return address is saved at sp+16, not sp+0, which leaves sp+0 to sp+15 free for the
        // local buffer.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31)); // sd
        ctx->SetU64(31, 4402632ul);
        ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));        // or
        sub_003DC888(ctx, ram);
        ctx->SetU64(31, 4402640ul);
        // r4 = sp passes the address of the buffer.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));         // or
        sub_003E20B0(ctx, ram);

        while (true)
        {
            ctx->SetU64(31, 4402668ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));     // or
            sub_003DC888(ctx, ram);
            // Compares the value that sub_003DC888 returned in r2 with the word at r16+48. The
            // loop continues while they are equal and calls sub_003E20E0(buffer, 1) each time.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u)); // lw
            bool same = ctx->GetU64(2) == ctx->GetU64(3);         // beq
            // r5 is set to the saved second argument before the test, so on exit it is already in
            // place for sub_003DC718. Inside the loop it is overwritten with 1.
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));     // or
            if (!same)
            {
                break;
            }

            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));     // or
            ctx->SetU64(31, 4402660ul);
            ctx->SetS32(5, 1);                                    // addiu
            sub_003E20E0(ctx, ram);
        }

        // sub_003DC718 receives (object+112, second argument, 1), and then sub_003E20B8 receives
        // (buffer, 2).
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));         // or
        ctx->SetU64(31, 4402692ul);
        ctx->SetS32(6, 1);                                        // addiu
        sub_003DC718(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));         // or
        ctx->SetU64(31, 4402704ul);
        ctx->SetS32(5, 2);                                        // addiu
        sub_003E20B8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled function at 432E40.
    /// Stack: 48 bytes
    /// </summary>
    public static unsafe void sub_00432E40(CpuContext* ctx, byte* ram)
    {
        // Entry 0x432E40. Writes 0x500000 + 17784 = 0x504578 into the first word of the object in
        // r4 and makes calls on the fields at +76, +60 and +56. It finishes by calling
        // sub_003E41F8 with the object and the original second argument, which was kept in r17.
        if (RuntimeDispatcher.CheckEntry(4402752u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) - 48);                    // addiu
        ctx->SetS32(2, unchecked((int)0x00500000));               // lui
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16)); // sq
        ctx->SetS32(2, ctx->GetS32(2) + 17784);                   // addiu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17)); // sq
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));         // or
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));         // or
        // The store happens before any call, so every later callee sees the new first word.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2)); // sw
        ctx->SetS32(4, ctx->GetS32(16) + 76);                     // addiu
        ctx->SetU64(31, 4402800ul);
        // sub_003DC908 receives object+76 and 2.
        ctx->SetS32(5, 2);                                        // addiu
        sub_003DC908(ctx, ram);
        // Each sub_003DE4A8 call receives a field's address in r4 and the word currently stored
        // there in r5; the field at +60 is handled before the one at +56.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 60u)); // lw
        ctx->SetU64(31, 4402812ul);
        ctx->SetS32(4, ctx->GetS32(16) + 60);                     // addiu
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56u)); // lw
        ctx->SetU64(31, 4402824ul);
        ctx->SetS32(4, ctx->GetS32(16) + 56);                     // addiu
        sub_003DE4A8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));         // or
        ctx->SetU64(31, 4402836ul);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));         // or
        sub_003E41F8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled function at 432EA8.
    /// Stack: 32 bytes
    /// </summary>
    public static unsafe void sub_00432EA8(CpuContext* ctx, byte* ram)
    {
        // Entry 0x432EA8. Returns 1 in r2 only when sub_00418C00(object) and then
        // sub_003E2C50(object) both return nonzero, and in that case sub_00432FE8(object) has also
        // run; otherwise it returns 0. Once the first check passes, sub_0035D060(0) runs between
        // the two checks.
        if (RuntimeDispatcher.CheckEntry(4402856u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) - 32);                    // addiu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16)); // sq
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd
        ctx->SetU64(31, 4402876ul);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));         // or
        sub_00418C00(ctx, ram);
        // r2 is tested before it is cleared. The clear supplies the 0 result when this check
        // fails, and later calls overwrite it otherwise.
        bool firstZero = ctx->GetU64(2) == ctx->GetU64(0);        // beq
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));          // or
        if (!firstZero)
        {
            ctx->SetU64(31, 4402892ul);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));      // or
            sub_0035D060(ctx, ram);

            ctx->SetU64(31, 4402900ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));     // or
            sub_003E2C50(ctx, ram);
            // Same pattern: the test reads sub_003E2C50's result before r2 is cleared to 0, the
            // value returned on failure.
            bool secondZero = ctx->GetU64(2) == ctx->GetU64(0);   // beq
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));      // or
            if (!secondZero)
            {
                ctx->SetU64(31, 4402916ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // or
                sub_00432FE8(ctx, ram);
                // r2 = 1 is set after sub_00432FE8 returns, so that call's own result is
                // discarded.
                ctx->SetS32(2, 1);                                // addiu
            }
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled function at 432EF8.
    /// Stack: 32 bytes
    /// </summary>
    public static unsafe void sub_00432EF8(CpuContext* ctx, byte* ram)
    {
        // Entry 0x432EF8. Calls sub_0035CB60(0); on a result of 0 or less it only calls
        // sub_003D7090 with 0x500000 + 9520. On a positive result it takes a value from
        // sub_0047A608 and acts on it as traced below. Both paths return 1 in r2.
        if (RuntimeDispatcher.CheckEntry(4402936u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) - 32);                    // addiu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16)); // sq
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd
        ctx->SetU64(31, 4402956ul);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));          // or
        sub_0035CB60(ctx, ram);
        bool notPositive = ctx->GetS64(2) <= 0L;                  // blez
        // The high half 0x500000 is loaded before the branch, so the non-positive path needs only
        // the addiu in its branch.
        ctx->SetS32(4, unchecked((int)0x00500000));               // lui
        if (!notPositive)
        {
            ctx->SetU64(31, 4402972ul);
            sub_0047A608(ctx, ram);
            // r3 keeps the result of sub_0047A608, and r2 = 20 is the value it is compared with.
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));      // or
            ctx->SetS32(2, 20);                                   // addiu
            bool differs = !(ctx->GetU64(3) == ctx->GetU64(2));   // bne
            // r2 = result - 18 is used when the result is not 20. The unsigned test below is true
            // only for 0 or 1, meaning results 18 and 19, which select 0x500000 + 9440. Any other
            // value except 20 selects 0x500000 + 9464.
            ctx->SetS32(2, ctx->GetS32(3) - 18);                  // addiu
            if (!differs)
            {
                ctx->SetS32(4, unchecked((int)0x00500000));       // lui
                ctx->SetU64(31, 4403000ul);
                ctx->SetS32(4, ctx->GetS32(4) + 9416);            // addiu
                sub_003D7090(ctx, ram);
                // r3 = 1 marks the result-20 case; the other path clears r3 after its call.
                ctx->SetS32(3, 1);                                // addiu
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(2) < 2ul ? 1ul : 0ul); // sltiu
                if (ctx->GetU64(2) == ctx->GetU64(0))             // beq
                {
                    ctx->SetS32(4, unchecked((int)0x00500000));   // lui
                    ctx->SetS32(4, ctx->GetS32(4) + 9464);        // addiu
                }
                else
                {
                    ctx->SetS32(4, unchecked((int)0x00500000));   // lui
                    ctx->SetS32(4, ctx->GetS32(4) + 9440);        // addiu
                }

                ctx->SetU64(31, 4403044ul);
                sub_003D7090(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));  // or
            }

            // movn makes r16 equal to 2 when r3 is nonzero (result 20) and 1 otherwise. For
            // example, a result of 20 gives r16 = 2, and a result of 18 gives r16 = 1.
            ctx->SetS32(2, 2);                                    // addiu
            ctx->SetS32(16, 1);                                   // addiu
            if (ctx->GetU64(3) != 0ul)                            // movn
            {
                ctx->SetU64(16, ctx->GetU64(2));
            }

            ctx->SetS32(4, unchecked((int)0x00500000));           // lui
            ctx->SetS32(4, ctx->GetS32(4) + 9496);                // addiu
            ctx->SetU64(31, 4403076ul);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));     // or
            // r16 is passed as the second argument alongside 0x500000 + 9496, and then alone to
            // sub_0047A6E8.
            sub_003D7090(ctx, ram);
            ctx->SetU64(31, 4403084ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));     // or
            sub_0047A6E8(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        }
        else
        {
            ctx->SetU64(31, 4403100ul);
            ctx->SetS32(4, ctx->GetS32(4) + 9520);                // addiu
            sub_003D7090(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        }

        // Both paths reach this line, so the routine always returns 1; each branch restored r16
        // before the paths join.
        ctx->SetS32(2, 1);                                        // addiu
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled function at 432FB0.
    /// Stack: 32 bytes
    /// </summary>
    public static unsafe void sub_00432FB0(CpuContext* ctx, byte* ram)
    {
        // Entry 0x432FB0. Calls sub_003DE5E0 with object+56 and 0x500000 + 9568, then sub_003D1E70
        // with object+56. r16 holds object+56 so the value survives the first call.
        if (RuntimeDispatcher.CheckEntry(4403120u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) - 32);                    // addiu
        ctx->SetS32(5, unchecked((int)0x00500000));               // lui
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16)); // sq
        ctx->SetS32(5, ctx->GetS32(5) + 9568);                    // addiu
        ctx->SetS32(16, ctx->GetS32(4) + 56);                     // addiu
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd
        ctx->SetU64(31, 4403152ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));         // or
        sub_003DE5E0(ctx, ram);
        ctx->SetU64(31, 4403160ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));         // or
        sub_003D1E70(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
