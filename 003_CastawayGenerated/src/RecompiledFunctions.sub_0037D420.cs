/*
 * Walks an array of element pointers held in a guest structure whose address arrives in register
 * 4. It works only through the CpuContext registers and the ram buffer, with register 0 read as
 * zero. For each element it checks the codes returned by sub_003ACD28 and sub_003ACE70. Depending
 * on which code matched and on a word reached through offset 0x4C, it calls sub_0038C490 or
 * sub_0038CE30, and then it calls a function pointer found through the element's word at offset 8.
 * Afterwards it zeroes the structure's count at offset 4, so the count is cleared even when it
 * started at zero.
 */
using System.Numerics;
using Castaway.Core;


namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    
    public static unsafe void sub_0037D420(CpuContext* ctx, byte* ram)
{
    // If CheckEntry returns true, the whole body is skipped, including the stack adjustment.
    if (RuntimeDispatcher.CheckEntry(0x0037D420, ctx, ram)) return;
    // Function sub_0037D420 at 0x0037D420
    ctx->SetS32(29, ctx->GetS32(29) - 0xA0);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70, ctx->GetVec(18));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetVec(20));
    // Register 18 keeps the structure pointer for the whole call: word +0 is the array base and
    // word +4 is the element count.
    ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90, ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80, ctx->GetVec(17));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60, ctx->GetVec(19));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(21));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(22));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(23));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(30));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0, ctx->GetU64(31));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x4));
    // A zero or negative count skips the loop but still reaches the store that clears the count.
    bool isEmpty = ctx->GetS64(2) <= 0;
    // Register 20 is the element index and register 19 is the byte offset into the array; they
    // advance together by 1 and 4.
    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
    if (!isEmpty)
    {
        // Register 30 holds -1 for the second branch's comparison; registers 23 and 22 are bases
        // for the arguments built before the indirect call.
        ctx->SetS32(21, 1);
        ctx->SetS32(30, unchecked((int)0xFFFFFFFF));
        ctx->SetS32(23, 5111808);
        ctx->SetS32(22, 5111808);
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0));
        while (true)
        {
            // Register 17 is the match flag, cleared on each pass; it becomes 1 only when
            // sub_003ACD28 returns 14 and sub_003ACE70 then returns 0.
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0));
            // Register 31 gets the guest return address before each call, which is why it was
            // saved at frame offset 0.
            ctx->SetU64(31, 0x37D48C);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003ACD28(ctx, ram);
            ctx->SetS32(3, 14);
            if (!(ctx->GetU64(2) != ctx->GetU64(3)))
            {
                ctx->SetU64(31, 0x37D4A0);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003ACE70(ctx, ram);
                if (!(ctx->GetU64(2) != ctx->GetU64(0)))
                {
                    ctx->SetU64(17, ctx->GetU64(21));
                }
            }
            bool firstMatched = ctx->GetU64(17) != ctx->GetU64(0);
            // The array base is reloaded after every call rather than kept in a register.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0));
            if (firstMatched)
            {
                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x4C));
                // Reads the word at +0x18 of the object the element points to at +0x4C; when it is
                // zero, sub_0038C490 runs with the element in register 4 and 1 in register 5.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x18));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(31, 0x37D4CC);
                    ctx->SetS32(5, 1);
                    sub_0038C490(ctx, ram);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0));
            }
            else
            {
                // Runs the same two checks, but sub_003ACD28 must return 13; here sub_0038CE30
                // fires only when the +0x18 word equals -1.
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0));
                ctx->SetU64(31, 0x37D4E8);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003ACD28(ctx, ram);
                ctx->SetS32(3, 13);
                if (!(ctx->GetU64(2) != ctx->GetU64(3)))
                {
                    ctx->SetU64(31, 0x37D4FC);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003ACE70(ctx, ram);
                    if (!(ctx->GetU64(2) != ctx->GetU64(0)))
                    {
                        ctx->SetU64(17, ctx->GetU64(21));
                    }
                }
                bool secondMatched = ctx->GetU64(17) != ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0));
                if (secondMatched)
                {
                    ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x4C));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x18));
                    if (ctx->GetU64(2) == ctx->GetU64(30))
                    {
                        ctx->SetU64(31, 0x37D528);
                        sub_0038CE30(ctx, ram);
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0));
                }
            }
            // Every element, matched or not, gets the indirect call, with registers 5, 6 and 7
            // holding 5111808+888, 5111808+744 and 945.
            ctx->SetS32(5, ctx->GetS32(23) + 888);
            ctx->SetS32(6, ctx->GetS32(22) + 744);
            ctx->SetS32(7, 945);
            ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
            ctx->SetS32(20, ctx->GetS32(20) + 1);
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0));
            ctx->SetS32(19, ctx->GetS32(19) + 4);
            // The record at the element's +8 supplies a signed 16-bit adjustment at +0x10, which
            // is added to the element pointer, and the call target at +0x14; for example, element
            // 0x100000 with adjustment -8 passes 0x0FFFF8.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x8));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x10));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x14));
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x37D55C);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            // The count is reread after each call; with a count of 3, indexes 0, 1 and 2 run, then
            // 3 < 3 ends the loop.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x4));
            ctx->SetU64(2, (ulong)((ctx->GetS64(20) < ctx->GetS64(2) ? 1 : 0)));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                break;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0));
        }
    }
    // Clears the count at +4 on every path; the array words themselves are left unchanged.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x4, ctx->GetU32(0));
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60));
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50));
    ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));
    ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
    ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
    ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0));
    ctx->SetS32(29, ctx->GetS32(29) + 0xA0);
    // Control passes back through OnReturn using the return address just restored into register
    // 31.
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    return;
}
}
