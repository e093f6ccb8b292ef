/*
 * Runs one guest routine against the register state in ctx and the guest memory in ram, keeping
 * its 208-byte stack frame in ram. It takes an output pointer in r4 and an object in r5, and every
 * path past the entry check returns that output pointer in r2. Bit 4 of the object's first word
 * picks the path. One path stores r17 into the output. The other calls a routine found through the
 * object's table, walks the items that sub_003A2BD0 and sub_003A2C38 yield, runs a chain of calls
 * for items that pass several tests, and stores the word left in stack slot sp+0 into the output.
 * Throughout, 16-bit counts at the start of objects are raised when a pointer is stored, and when
 * a dropped count falls to zero, sub_003AD7F8 is called.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.RuntimeDispatcher;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 29 serves as the stack pointer, register 0 is read as zero for plain moves written
    /// as x + r0, and r31 carries the return point that OnReturn receives.
    /// </summary>
    public static unsafe void sub_003ABA60(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the routine returns at once, before the frame is built or
        // any register is changed.
        if (CheckEntry(0x003ABA60, ctx, ram))
            return;
        // Reserves 208 bytes. r16–r23 and r30 are then saved as full 128-bit values at sp+64..192
        // and r31 as 64 bits at sp+48, and the epilogue restores these same slots before adding
        // 208 back.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -208));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 192), ctx->GetVec(16));
        ctx->SetS32(16, 4849664);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 176), ctx->GetVec(17));
        // The offset 4294964776 is 2^32 − 2520, the same −2520 used to form r17 just below; the
        // halfword read here is incremented and written back a few steps later.
        ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 4294964776)));
        ctx->SetS32(17, unchecked(ctx->GetS32(16) + -2520));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetVec(21));
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + 1));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 160), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetU64(31));
        // Slot sp+0 starts out holding r17; later calls receive sp as their first argument, and
        // whatever word this slot holds at the end is what gets stored into the output.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(17));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(16) + 4294964776), (ushort)ctx->GetU32(3));
        // Tests bit 4 of the first word of the r5 object: the shift brings it to bit 0 and the
        // mask drops the rest, so 0x30 gives 1 and 0x20 gives 0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5))));
        ctx->SetS32(2, ctx->GetS32(2) >> 4);
        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
        bool branchCond0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // r21 keeps the incoming r4 output pointer across every call, since it is the value
        // returned.
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        // Bit clear: store r17 into the output and read the halfword count. If it is nonzero,
        // return straight away; if it is zero, hand r17 to the release call.
        if (!branchCond0)
        {
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21)), ctx->GetU32(17));
            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 4294964776)));
            bool branchCond1 = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(16) + 4294964776), (ushort)ctx->GetU32(2));
            if (branchCond1)
                goto label_BC4;
            ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17) + 4)));
            ctx->SetS32(2, 5439488);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952)));
            // Always true, so this is an unconditional jump to the shared release call.
            bool branchCond2 = 1 != 0;
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            if (branchCond2)
                goto label_B78;
        }
        // Bit set: loads a table pointer from r5+8, then a signed 16-bit offset at +32 and a code
        // address at +36. r4 becomes r5 plus that offset before CallIndirect jumps to the address.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 8)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 32)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 36)));
        uint target3 = ctx->GetU32(2);
        ctx->SetU64(31, 3848944);
        ctx->SetS32(4, unchecked(ctx->GetS32(5) + ctx->GetS32(4)));
        CallIndirect(target3, ctx, ram);
        // r19 holds the call's result. Nonzero leads into the item walk; zero takes the path that
        // stores slot sp+0 into the output.
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        bool branchCond4 = !(ctx->GetU64(19) == ctx->GetU64(0));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 4294964776)));
        if (branchCond4)
            goto label_98C;
        // Stores the pointer and bumps its 16-bit count, then drops the same reference again. The
        // count is masked to 16 bits, so 1 becomes 0 and triggers the release, while 0 becomes
        // 0xFFFF and does not.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21)), ctx->GetU32(3));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3))));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + 1));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(3)), (ushort)ctx->GetU32(2));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5))));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1));
        ctx->SetU64(3, ctx->GetU64(2) & 65535UL);
        bool branchCond5 = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(5)), (ushort)ctx->GetU32(2));
        if (branchCond5)
            goto label_BC4;
        // Release: sub_003AD7F8 receives the word at a fixed address in r4, the object in r5, and
        // the object's halfword at +4 plus 9 in r6.
        ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 4)));
        ctx->SetS32(2, 5439488);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952)));
    label_B78: ;
        ctx->SetU64(31, 3849020);
        ctx->SetS32(6, unchecked(ctx->GetS32(6) + 9));
        sub_003AD7F8(ctx, ram);
        bool branchCond6 = 1 != 0;
        ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
        if (branchCond6)
            goto label_BE4;
    label_98C: ;
        // Keeps r17 in slot sp+16 as a second held pointer, released at the end. It increments the
        // halfword count read just before the branch, then calls sub_003A2BD0 with r19; its result
        // r17 starts the walk, and zero skips it.
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU32(17));
        ctx->SetS32(22, 5177344);
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + 1));
        ctx->SetU64(31, 3849052);
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(16) + 4294964776), (ushort)ctx->GetU32(2));
        sub_003A2BD0(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        bool branchCond7 = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(ctx->GetS32(22) + 4008));
        if (branchCond7)
            goto label_B40;
        // Constant bases are kept in saved registers so they survive the calls inside the loop;
        // r18 is the address of slot sp+16.
        ctx->SetS32(20, 5439488);
        ctx->SetS32(18, unchecked(ctx->GetS32(29) + 16));
        ctx->SetS32(30, 5177344);
        ctx->SetS32(23, 5177344);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
        // Each pass takes the word at r17 as the current item and holds a counted reference to it
        // in slot sp+32 while testing. It ends by dropping that reference and fetching the next
        // r17, until sub_003A2C38 returns zero.
        while (true)
        {
            ctx->SetS32(4, 95);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetU32(3));
            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3))));
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + 1));
            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(3)), (ushort)ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32)));
            // The signed byte at item+8 must equal 95 for the item to be examined further; other
            // items only have their reference dropped.
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(3) + 8)));
            bool branchCond8 = !(ctx->GetU64(2) == ctx->GetU64(4));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32)));
            if (!branchCond8)
            {
                // r16 = item+9 is passed to sub_0047C808 together with each of two fixed
                // addresses. Both calls must return nonzero to reach the inner work; otherwise the
                // reference is dropped and the walk moves on.
                ctx->SetS32(16, unchecked(ctx->GetS32(3) + 9));
                ctx->SetS32(2, 5177344);
                ctx->SetS32(5, unchecked(ctx->GetS32(2) + 4016));
                ctx->SetU64(31, 3849144);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0047C808(ctx, ram);
                bool branchCond9 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (!branchCond9)
                {
                    ctx->SetU64(31, 3849160);
                    ctx->SetS32(5, unchecked(ctx->GetS32(30) + 4032));
                    sub_0047C808(ctx, ram);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        // r4 becomes the word at r17+4, which is examined next and passed on to
                        // sub_003A8AC8.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4)));
                        goto label_AC4;
                    }
                }
                // Same 16-bit drop-and-release as elsewhere, but it resumes at the fetch of the
                // next item rather than at the bottom of the loop body.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32)));
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5))));
                ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1));
                ctx->SetU64(3, ctx->GetU64(2) & 65535UL);
                bool branchCond10 = !(ctx->GetU64(3) == ctx->GetU64(0));
                Ps2Memory.Write16(ctx, ram, (ctx->GetU32(5)), (ushort)ctx->GetU32(2));
                if (branchCond10)
                    goto label_B1C;
                ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 4)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 4294940952)));
                ctx->SetU64(31, 3849208);
                ctx->SetS32(6, unchecked(ctx->GetS32(6) + 9));
                sub_003AD7F8(ctx, ram);
                bool branchCond11 = 1 != 0;
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                if (branchCond11)
                    goto label_B24;
            label_AC4: ;
                // The chain below is skipped only when the top seven bits of the word at r4 equal
                // 9 and bit 4 is set. For example, 0x12000010 gives 9 and 1 and is skipped, while
                // 0x12000000, or any word whose top bits differ, runs it.
                ctx->SetS32(3, 9);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4))));
                ctx->SetS32(2, (int)((uint)ctx->GetU32(5) >> 25));
                bool branchCond12 = !(ctx->GetU64(2) == ctx->GetU64(3));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                if (!branchCond12)
                {
                    ctx->SetS32(2, ctx->GetS32(5) >> 4);
                    ctx->SetU64(6, ctx->GetU64(2) & 1UL);
                }
                bool branchCond13 = !(ctx->GetU64(6) == ctx->GetU64(0));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32)));
                if (!branchCond13)
                {
                    // Runs sub_003A8AC8 on r4 with slot sp+16. It then feeds the frame (sp)
                    // alternately to sub_003B37D8 and sub_003B38C0 with slot sp+32, a fixed
                    // address, slot sp+16 and another fixed address; r5 is reloaded afterwards
                    // since it was used for arguments.
                    ctx->SetU64(31, 3849260);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_003A8AC8(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 3849272);
                    ctx->SetS32(5, unchecked(ctx->GetS32(29) + 32));
                    sub_003B37D8(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 3849284);
                    ctx->SetS32(5, unchecked(ctx->GetS32(23) + 4000));
                    sub_003B38C0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 3849296);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_003B37D8(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 3849308);
                    ctx->SetS32(5, unchecked(ctx->GetS32(22) + 4008));
                    sub_003B38C0(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32)));
                }
            }
            // Drops the reference held in slot sp+32 for the current item, releasing it through
            // sub_003AD7F8 when the count reaches zero.
            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5))));
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1));
            ctx->SetU64(3, ctx->GetU64(2) & 65535UL);
            bool branchCond14 = !(ctx->GetU64(3) == ctx->GetU64(0));
            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(5)), (ushort)ctx->GetU32(2));
            if (!branchCond14)
            {
                ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 4)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 4294940952)));
                ctx->SetU64(31, 3849348);
                ctx->SetS32(6, unchecked(ctx->GetS32(6) + 9));
                sub_003AD7F8(ctx, ram);
            }
        label_B1C: ;
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        label_B24: ;
            ctx->SetU64(31, 3849360);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            // sub_003A2C38 gets r19 and the current r17; a zero result ends the loop.
            sub_003A2C38(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            if (ctx->GetU64(17) == ctx->GetU64(0))
                break;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
        }
        // Both ways into the tail set r5 to r22+4008 before sub_003B4478 runs on the frame.
        ctx->SetS32(5, unchecked(ctx->GetS32(22) + 4008));
    label_B40: ;
        ctx->SetU64(31, 3849384);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003B4478(ctx, ram);
        // Stores the word now in slot sp+0 into the output and increments its count, then drops
        // the references held in sp+16 and sp+0 in that order.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21)), ctx->GetU32(3));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3))));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + 1));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(3)), (ushort)ctx->GetU32(2));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5))));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1));
        ctx->SetU64(3, ctx->GetU64(2) & 65535UL);
        bool branchCond15 = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(5)), (ushort)ctx->GetU32(2));
        if (!branchCond15)
        {
            ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 4)));
            ctx->SetS32(2, 5439488);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952)));
            ctx->SetU64(31, 3849448);
            ctx->SetS32(6, unchecked(ctx->GetS32(6) + 9));
            sub_003AD7F8(ctx, ram);
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5))));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1));
        ctx->SetU64(3, ctx->GetU64(2) & 65535UL);
        bool branchCond16 = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(5)), (ushort)ctx->GetU32(2));
        if (!branchCond16)
        {
            ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 4)));
            ctx->SetS32(2, 5439488);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952)));
            ctx->SetU64(31, 3849492);
            ctx->SetS32(6, unchecked(ctx->GetS32(6) + 9));
            sub_003AD7F8(ctx, ram);
        }
    label_BC4: ;
        // Every path past the entry check returns the output pointer r21 in r2.
        ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
    label_BE4: ;
        // Restores the saved registers from the same slots the prologue used and pops the frame
        // before OnReturn hands control back through r31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 192)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 176)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 48)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 208));
        OnReturn(ctx, ctx->GetU32(31));
    }
}
