/*
 * Three routines, identical apart from the value stored in the node they take (10, 11 or 12) and
 * their return addresses, each work on the register file in ctx and on guest memory in ram. Each
 * saves registers 16 to 19 and the return address in a 96-byte stack frame. It then calls a
 * handler through a function pointer found via the pointer stored at base+76, and pops a 24-byte
 * node off the list whose head word sits at base+108; when that list is empty, a fresh 772-byte
 * block is chained into nodes first. After a second function-pointer call it stores the value and
 * the caller's second argument into the node, and calls sub_003DC888 on the first argument plus
 * 112, repeating sub_003E20E0 while the result matches that object's word at offset 48. It
 * finishes with sub_003DC718 and sub_003E20B8, restores the frame and hands the return address to
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object pointer in register 4 and a value in register 5. Register 0 reads as zero,
    /// so every "x + GetU64(0)" below is a plain copy. Register 29 is the stack pointer and 31 the
    /// return address, which is set before each call so the callee resumes at the matching point.
    /// </summary>
    public static void sub_004183A8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, including the frame setup, so no
        // stack adjustment happens.
        if (RuntimeDispatcher.CheckEntry(0x4183a8, ctx, ram)) return;
        // The base address is built in two steps: 5832704 + 19960 = 5852664. Register 6 then holds
        // 5852740 (base+76) and register 18 holds 5852764 (base+100), the header whose words at +4
        // and +8 are used below.
        ctx->SetS32(2, 5832704);
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(2, ctx->GetS32(2) + 19960);
        // Registers 16 to 19 carry values across the calls below, so their full 128-bit contents
        // go to sp+80, 64, 48 and 32 and are read back at the end.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        ctx->SetS32(6, ctx->GetS32(2) + 76);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        // Register 16 keeps the first argument and register 19 the second, because registers 4 and
        // 5 are overwritten by the calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        ctx->SetS32(18, ctx->GetS32(2) + 100);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        // base+76 is parked at sp+0 because register 6 is not kept across the first indirect call;
        // it is read back into register 5 after the list handling.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
        // Loads -65536 as a sign-extended 64-bit value (0xFFFFFFFFFFFF0000), then ORs in 65535,
        // which gives all ones, i.e. -1, as the second argument of the first indirect call.
        ctx->SetS32(5, -65536);
        ctx->SetU64(5, ctx->GetU64(5) | 65535);
        // Reads the pointer stored at base+76, then through it a signed 16-bit adjustment at
        // offset 16 and a target address at offset 20. The adjustment is added to base+76 to form
        // the first argument.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        uint b = ctx->GetU32(2);
        ctx->SetU64(31, 0x4183f8);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
        RuntimeDispatcher.CallIndirect(b, ctx, ram);
        // Register 17 gets the list head at base+108. A nonzero head means a node is ready, and
        // the refill branch is skipped.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
        if (!(ctx->GetU64(17) == ctx->GetU64(0)))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
        }
        else
        {
            // Empty list: sub_003BD250's result is passed in register 4 to sub_003BFB58, together
            // with 772 in register 5 and 0 in register 6. The address returned in register 2 is
            // used as the new block.
            ctx->SetU64(31, 0x41840c);
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, 772);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x41841c);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 30);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
            ctx->SetS32(3, ctx->GetS32(6) + 4);
            // The block's first word links to the block chain at base+104, and base+104 then
            // points at this block, so blocks form a list of their own, separate from the node
            // list.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(6));
            bool pcSltS;
            // Chains 24-byte nodes starting at block+4. Register 5 starts at 30 and is tested
            // after it is decremented, so the loop runs 31 times (29 down to -1), and each pass
            // writes into node k the address of node k+1. Afterwards register 4 is block+748, the
            // 32nd node, which ends at 748+24 = 772 bytes.
            do
            {
                ctx->SetS32(4, ctx->GetS32(3) + 24);
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
                pcSltS = ctx->GetS64(5) >= 0; ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
            } while (pcSltS);
            // The last node is linked to the head re-read after the calls, and the head becomes
            // block+4. Register 17 also takes block+4, so both branches leave registers 17 and 3
            // equal to the head.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
            ctx->SetS32(2, ctx->GetS32(6) + 4);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
        }
        // Register 16 becomes the first argument plus 112. It is the object passed to sub_003DC888
        // and sub_003DC718, and its word at offset 48 controls the loop.
        ctx->SetS32(16, ctx->GetS32(16) + 112);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // Pops the head node: its first word, the next link, becomes the new head, while register
        // 17 keeps the popped node.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(2));
        // The second function-pointer call goes through offsets 24 and 28 of the same pointed-to
        // data. Register 5 holds base+76 from sp+0 and also serves as the base of the adjusted
        // first argument.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
        uint d = ctx->GetU32(2);
        ctx->SetU64(31, 0x41848c);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(d, ctx, ram);
        // Fills the popped node: word 0 gets 10 and word 1 gets the caller's second argument,
        // saved in register 19.
        ctx->SetS32(2, 10);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(19));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x4184a0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
        // Called once on the object in register 16 before sub_003E20B0 receives the stack pointer;
        // the loop then calls it again on every pass.
        sub_003DC888(ctx, ram);
        ctx->SetU64(31, 0x4184a8);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003E20B0(ctx, ram);
        // Repeats while sub_003DC888's result in register 2 equals the word at offset 48 of the
        // object, and each repeat calls sub_003E20E0 with the stack pointer and 1. Register 5 is
        // set to the node before the test, so on exit it is already the second argument of
        // sub_003DC718.
        while (true)
        {
            ctx->SetU64(31, 0x4184c4);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DC888(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48));
            bool e = ctx->GetU64(2) == ctx->GetU64(3);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            if (!e)
            {
                break;
            }
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x4184bc);
            ctx->SetS32(5, 1);
            sub_003E20E0(ctx, ram);
        }
        // Passes the object, the node (in register 5 from the loop) and 1 to sub_003DC718, then
        // the stack pointer and 2 to sub_003E20B8.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x4184dc);
        ctx->SetS32(6, 1);
        sub_003DC718(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x4184e8);
        ctx->SetS32(5, 2);
        sub_003E20B8(ctx, ram);
        // The saved registers and the return address are read through sp, so these reads must come
        // before sp is raised by 96.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        // Control leaves by handing the restored return address to OnReturn.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same sequence as sub_004183A8, but it stores 11 in the node and uses its own return
    /// addresses.
    /// </summary>
    public static void sub_00418508(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x418508, ctx, ram)) return;
        ctx->SetS32(2, 5832704);
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(2, ctx->GetS32(2) + 19960);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        ctx->SetS32(6, ctx->GetS32(2) + 76);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        ctx->SetS32(18, ctx->GetS32(2) + 100);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
        ctx->SetS32(5, -65536);
        ctx->SetU64(5, ctx->GetU64(5) | 65535);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        uint b = ctx->GetU32(2);
        ctx->SetU64(31, 0x418558);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
        RuntimeDispatcher.CallIndirect(b, ctx, ram);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
        // Same refill rule: a zero head at base+108 brings in a new 772-byte block of 32 nodes.
        if (!(ctx->GetU64(17) == ctx->GetU64(0)))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
        }
        else
        {
            ctx->SetU64(31, 0x41856c);
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, 772);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x41857c);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 30);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
            ctx->SetS32(3, ctx->GetS32(6) + 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(6));
            bool pcSltS;
            do
            {
                ctx->SetS32(4, ctx->GetS32(3) + 24);
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
                // The counter starts at 30 and is tested after decrementing, so this loop also
                // runs 31 times.
                pcSltS = ctx->GetS64(5) >= 0; ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
            } while (pcSltS);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
            ctx->SetS32(2, ctx->GetS32(6) + 4);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
        }
        ctx->SetS32(16, ctx->GetS32(16) + 112);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
        uint d = ctx->GetU32(2);
        ctx->SetU64(31, 0x4185ec);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(d, ctx, ram);
        // The value 11 is what sets this routine apart; word 1 still takes the second argument
        // from register 19.
        ctx->SetS32(2, 11);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(19));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x418600);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
        sub_003DC888(ctx, ram);
        ctx->SetU64(31, 0x418608);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003E20B0(ctx, ram);
        while (true)
        {
            ctx->SetU64(31, 0x418624);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DC888(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48));
            // The loop ends as soon as sub_003DC888's result differs from the word at offset 48.
            bool e = ctx->GetU64(2) == ctx->GetU64(3);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            if (!e)
            {
                break;
            }
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x41861c);
            ctx->SetS32(5, 1);
            sub_003E20E0(ctx, ram);
        }
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x41863c);
        ctx->SetS32(6, 1);
        sub_003DC718(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x418648);
        ctx->SetS32(5, 2);
        sub_003E20B8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same sequence as the two routines above, but it stores 12 in the node.
    /// </summary>
    public static void sub_00418668(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x418668, ctx, ram)) return;
        ctx->SetS32(2, 5832704);
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(2, ctx->GetS32(2) + 19960);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        ctx->SetS32(6, ctx->GetS32(2) + 76);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        ctx->SetS32(18, ctx->GetS32(2) + 100);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
        ctx->SetS32(5, -65536);
        ctx->SetU64(5, ctx->GetU64(5) | 65535);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        uint b = ctx->GetU32(2);
        ctx->SetU64(31, 0x4186b8);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
        RuntimeDispatcher.CallIndirect(b, ctx, ram);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
        // A nonzero head skips the refill; otherwise block+4 becomes the head before the pop.
        if (!(ctx->GetU64(17) == ctx->GetU64(0)))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
        }
        else
        {
            ctx->SetU64(31, 0x4186cc);
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, 772);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x4186dc);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 30);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
            ctx->SetS32(3, ctx->GetS32(6) + 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(6));
            bool pcSltS;
            do
            {
                ctx->SetS32(4, ctx->GetS32(3) + 24);
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
                pcSltS = ctx->GetS64(5) >= 0; ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
            } while (pcSltS);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
            ctx->SetS32(2, ctx->GetS32(6) + 4);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
        }
        ctx->SetS32(16, ctx->GetS32(16) + 112);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
        uint d = ctx->GetU32(2);
        ctx->SetU64(31, 0x41874c);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(d, ctx, ram);
        // The value 12 is what sets this routine apart; it goes into word 0 of the popped node.
        ctx->SetS32(2, 12);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(19));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x418760);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
        sub_003DC888(ctx, ram);
        ctx->SetU64(31, 0x418768);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003E20B0(ctx, ram);
        while (true)
        {
            ctx->SetU64(31, 0x418784);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DC888(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48));
            bool e = ctx->GetU64(2) == ctx->GetU64(3);
            // On exit register 5 already holds the node for sub_003DC718.
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            if (!e)
            {
                break;
            }
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x41877c);
            ctx->SetS32(5, 1);
            sub_003E20E0(ctx, ram);
        }
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x41879c);
        ctx->SetS32(6, 1);
        sub_003DC718(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x4187a8);
        ctx->SetS32(5, 2);
        sub_003E20B8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        // The 96-byte frame is released only after every saved value has been read back.
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
