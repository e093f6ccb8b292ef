/*
 * Looks for a node whose referenced halfword equals a 16-bit key in a circular list belonging to
 * the object in register 4. If it finds one, it moves the node between lists and returns 1 in
 * register 2; otherwise it returns 0. First it runs a step built from sub_001E5860, sub_001E5700
 * and sub_001E5780, which may also call sub_001E58A0. It then reads the word at offset 4 of the
 * record that sub_001E5780 returns, and only walks the list when that word is not 1. After a match
 * the same step runs again and the new record's word at offset 4 is set to 1. Registers follow
 * MIPS conventions: 29 is the stack pointer, 31 the return address, 0 reads as zero, 4–7 carry
 * arguments and 2 the result.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001B4520(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry, the function returns before touching the stack or
        // any register.
        if (RuntimeDispatcher.CheckEntry(0x001B4520, ctx, ram)) return;
        // Reserves a 272-byte frame. Bytes 0–175 hold locals: the key at 0 and scratch buffers
        // from 16 to 167. The return address is saved at 176, and registers 16–20 are saved at
        // 192–271 because this function reuses them.
        ctx->SetS32(29, ctx->GetS32(29) + -272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(18));
        // Register 6 becomes the frame base, so the first helper receives the key's address as its
        // third argument.
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(17));
        // The object base is kept in register 18 for the whole function, and every object offset
        // below is relative to it.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(20));
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        // Only the low 16 bits of the second argument are stored as the key; for example 0x12345
        // is kept as 0x2345. Every later compare rereads it as a signed halfword.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(5));
        // The fourth argument is kept in register 20 and decides, after a match, whether the block
        // using the fixed address at 10540 runs.
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(19));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        // The return address must be saved because each nested call overwrites register 31.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetU64(31));
        ctx->SetU64(31, 1787232ul);
        // Register 16 serves as a flag: it is cleared here and set to 1 by either test below.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        // Called with a0 = frame+16, a1 = object and a2 = the key's address; its output word is
        // read back from frame+16.
        sub_001E5860(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 32);
        ctx->SetU64(31, 1787244ul);
        ctx->SetS32(5, ctx->GetS32(18) + 4);
        // Called with a0 = frame+32 and a1 = object+4. The word left at frame+32 is compared with
        // the one at frame+16.
        sub_001E5700(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        // Equal words set the flag directly and skip the second test.
        if ((ctx->GetU64(3) == ctx->GetU64(2)))
        {
            ctx->SetS32(16, 1);
        }
        else
        {
            ctx->SetU64(31, 1787268ul);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            sub_001E5780(ctx, ram);
            // sub_001E5780 returns a pointer in register 2, and its first halfword is compared
            // signed with the key. The flag is set when the key is smaller: key -3 against 5 sets
            // it, key 7 against 5 does not.
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
            if ((ctx->GetU64(2) != ctx->GetU64(0)))
            {
                ctx->SetS32(16, 1);
            }
        }
        // The flag is captured before register 16 is overwritten with frame+48, which is the
        // output slot handed to sub_001E58A0.
        var __shouldState4341144 = (ctx->GetU64(16) == ctx->GetU64(0));
        ctx->SetS32(16, ctx->GetS32(29) + 48);
        if (!__shouldState4341144)
        {
            // When the flag is set, sub_001E5710 fills frame+64 from frame+16. Then sub_001E58A0
            // receives frame+48, the object, frame+64, and a record at frame+80 holding the key
            // halfword plus a zero word at +84. The word it leaves at frame+48 replaces frame+16.
            ctx->SetS32(4, ctx->GetS32(29) + 64);
            ctx->SetU64(31, 1787308ul);
            ctx->SetS32(5, ctx->GetS32(29) + 16);
            sub_001E5710(ctx, ram);
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17)));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetU32(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 80u, (ushort)ctx->GetU32(3));
            ctx->SetS32(6, ctx->GetS32(29) + 64);
            ctx->SetU64(31, 1787340ul);
            ctx->SetS32(7, ctx->GetS32(29) + 80);
            sub_001E58A0(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
        }
        // Whichever path ran, frame+16 now goes to sub_001E5780, and the word at offset 4 of the
        // record it returns decides whether the list is walked.
        ctx->SetU64(31, 1787356ul);
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        sub_001E5780(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        ctx->SetS32(2, 1);
        // A value of 1 skips the walk, and the function returns 0.
        var __shouldState4341541 = (ctx->GetU64(3) == ctx->GetU64(2));
        // Register 3 holds the address of the list head at object+14476. The list is circular, so
        // reaching this address again marks the end.
        ctx->SetS32(3, ctx->GetS32(18) + 14476);
        var __foundInLoop = false;
        if (!__shouldState4341541)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 14476u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(3));
            // A head whose first word points back to itself is an empty list, and the function
            // then returns 0.
            var __shouldState4341601 = (ctx->GetU64(2) == ctx->GetU64(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
            if (!__shouldState4341601)
            {
                // Register 5 keeps the head address as the stop value for the walk. Register 17
                // points at the second list at object+9652, and register 19 points at frame+128.
                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(17, ctx->GetS32(18) + 9652);
                ctx->SetS32(19, ctx->GetS32(29) + 128);
                var __doWhileCond4341821 = false;
                do
                {
                    // Frame+16 holds the current node. The word at +8 points to a halfword that is
                    // compared with the key.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                    if ((ctx->GetU64(4) != ctx->GetU64(2)))
                    {
                        // On a mismatch the node is recorded at frame+48 before the walk advances.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(16));
                    }
                    else
                    {
                        ctx->SetS32(4, ctx->GetS32(18) + 9660);
                        ctx->SetS32(5, 12);
                        ctx->SetS32(6, 4);
                        ctx->SetU64(31, 1787444ul);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        // sub_001E58D8 receives object+9660 and the values 12, 4 and 0. Its result
                        // in register 2 becomes a new node whose words at 0, 4 and 8 are filled
                        // below.
                        sub_001E58D8(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                        // The new node copies the matched node's pointer at +8. It is then linked
                        // in before the head at object+9652: its next is the head, its prev is the
                        // old head.prev, and both the old tail's next and head.prev now point to
                        // it.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(17));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(3));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(3));
                        // The entry is reached through the successor's back link at +4 and then
                        // unlinked, so its predecessor's next and its successor's prev skip over
                        // it.
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 14484u));
                        ctx->SetS32(4, ctx->GetS32(29) + 96);
                        // Register 17 points at the key again, because the repeated step reads the
                        // key through it.
                        ctx->SetU64(17, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        // The unlinked entry is pushed onto the front of the singly linked list at
                        // object+14484, with its first word reused as the link.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
                        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 14484u, ctx->GetU32(7));
                        // The flag is cleared and the successor is stored at frame+32. The opening
                        // call sequence then repeats on frame buffers 96 to 164.
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                        ctx->SetU64(31, 1787564ul);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
                        sub_001E5860(ctx, ram);
                        ctx->SetS32(4, ctx->GetS32(29) + 112);
                        ctx->SetU64(31, 1787576ul);
                        ctx->SetS32(5, ctx->GetS32(18) + 4);
                        sub_001E5700(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
                        if ((ctx->GetU64(3) == ctx->GetU64(2)))
                        {
                            ctx->SetS32(16, 1);
                        }
                        else
                        {
                            ctx->SetU64(31, 1787600ul);
                            ctx->SetS32(4, ctx->GetS32(29) + 96);
                            sub_001E5780(ctx, ram);
                            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                            if ((ctx->GetU64(2) != ctx->GetU64(0)))
                            {
                                ctx->SetS32(16, 1);
                            }
                        }
                        var __shouldState4342681 = (ctx->GetU64(16) == ctx->GetU64(0));
                        ctx->SetS32(4, ctx->GetS32(29) + 144);
                        if (!__shouldState4342681)
                        {
                            ctx->SetU64(31, 1787636ul);
                            ctx->SetS32(5, ctx->GetS32(29) + 96);
                            sub_001E5710(ctx, ram);
                            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17)));
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164u, ctx->GetU32(0));
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 160u, (ushort)ctx->GetU32(3));
                            ctx->SetS32(6, ctx->GetS32(29) + 144);
                            ctx->SetU64(31, 1787668ul);
                            ctx->SetS32(7, ctx->GetS32(29) + 160);
                            sub_001E58A0(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(2));
                        }
                        ctx->SetU64(31, 1787684ul);
                        ctx->SetS32(4, ctx->GetS32(29) + 96);
                        // The record located for frame+96 gets 1 at offset 4, the same word that
                        // was tested before the walk.
                        sub_001E5780(ctx, ram);
                        ctx->SetS32(3, 1);
                        // The following block runs only when the fourth argument was zero.
                        var __shouldState4343121 = !(ctx->GetU64(20) == ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(3));
                        if (!__shouldState4343121)
                        {
                            ctx->SetS32(16, 4784128);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
                            // The word 10540 bytes past the fixed address in register 16 is filled
                            // only while it is zero. sub_003C03B0 is called with 140, its result
                            // goes through sub_00273678, and that result is stored there.
                            if ((ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetU64(31, 1787720ul);
                                ctx->SetS32(4, 140);
                                sub_003C03B0(ctx, ram);
                                ctx->SetU64(31, 1787728ul);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                sub_00273678(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540u, ctx->GetU32(2));
                            }
                            // Register 5 is built from the two halves written here, and the stored
                            // word is passed as the first argument.
                            ctx->SetS32(5, -2093678592);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
                            ctx->SetU64(31, 1787748ul);
                            ctx->SetU64(5, ctx->GetU64(5) | 64699ul);
                            sub_002737C8(ctx, ram);
                        }
                        // The function returns 1 after the first match, and no further nodes are
                        // examined.
                        ctx->SetS32(2, 1);
                        __foundInLoop = true;
                        break;
                    }
                    // The walk advances through the node's first word and stops once it is back at
                    // the head address.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(5));
                    __doWhileCond4341821 = (!(ctx->GetU64(2) == ctx->GetU64(5)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
                }
                while (__doWhileCond4341821);
            }
        }
        // Every path without a match, including the skip on 1 and the empty list, returns 0.
        if (!__foundInLoop)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Registers 16–20 and the return address are restored from the slots they were saved in.
        // The frame is then released, and control returns through the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetS32(29, ctx->GetS32(29) + 272);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
