/*
 * For each of four category codes in a small stack table, this asks sub_00348588 for a list of
 * nodes. It walks that list, and each node can carry an inner list of items. Each item is
 * classified by a kind code. The code then builds two endpoint pairs for the item and passes them
 * to sub_00158AF8 once, or three times when the item is flagged. All working state lives in the
 * register context and in a 576-byte stack frame in guest RAM. Fixed slots in that frame hold the
 * saved incoming pointer, four values returned by sub_00151AE8, the current node, the outer pass
 * counter and a per-item flag. The prologue saves the callee-saved integer, vector and float
 * registers, and the epilogue restores them before giving register 31 to
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Float;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 5 is overwritten before it is first read, so only the incoming registers 4 and 6
    /// act as inputs. The results are the calls made and whatever they write; nothing is returned
    /// in a register by this code itself.
    /// </summary>
    public static unsafe void sub_00158538(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, including the prologue, so no
        // stack frame is built or torn down on that path.
        if (RuntimeDispatcher.CheckEntry(0x00158538, ctx, ram)) return;
        // Register 2 briefly holds the upper half of a global address. The next step reads the
        // word at 0x00510000 + 0x4EA8 = 0x00514EA8 into register 7.
        ctx->SetS32(2, unchecked((int)0x00510000));
        // Adding 0xFFFFFDC0 wraps around to subtracting 576, which opens the frame that the final
        // step closes. Every sp-relative slot used below, up to sp+0x230 plus four bytes, lies
        // inside it.
        ctx->SetS32(29, (int)(uint)(ctx->GetS32(29) + unchecked((int)0xFFFFFDC0)));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + unchecked((int)0x00004EA8))));
        // Registers 5, 3 and 2 get 1, 5 and 6. These are stored, together with a zero at sp+0, at
        // sp+4, sp+8 and sp+0xC, forming the four-entry table {0, 1, 5, 6} that the outer loop
        // reads one entry per pass.
        ctx->SetS32(5, (int)1);
        ctx->SetS32(3, (int)5);
        ctx->SetS32(2, (int)6);
        // Registers 16-23 and 30 are saved as full 128-bit values, and register 31 as 64 bits, at
        // sp+0x170 through sp+0x200. The epilogue reloads them from exactly these offsets, so the
        // two lists must stay in step.
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000200)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x000001F0)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x000001E0)), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x000001D0)), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x000001C0)), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x000001B0)), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x000001A0)), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000190)), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000180)), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000170)), ctx->GetU64(31));
        // Float registers 20-24 are saved here because the item loop loads its own constants into
        // them. They are restored from these slots before returning.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000230)), ctx->GetFpuBits(24));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000228)), ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000220)), ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000218)), ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000210)), ctx->GetFpuBits(20));
        // The incoming register 4 pointer is parked at sp+0x140 and reloaded before every call
        // that takes it, because register 4 carries a different argument for almost every call in
        // between.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000140)), ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000004)), ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000008)), ctx->GetU32(3));
        // sp+0x144 starts as zero and keeps that value when the global at 0x00514EA8 is null. It
        // is the first argument to sub_00348588 on every outer pass.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000144)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x0000000C)), ctx->GetU32(2));
        // Null test on the loaded global. The zero store to sp+0 in between does not touch
        // register 7, so it has no effect on the outcome.
        var b = ctx->GetU64(7) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000000)), ctx->GetU32(0));
        if (b)
        {
            // When the global is non-null, the word at offset 8 of the object it points to
            // replaces the zero at sp+0x144.
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + unchecked((int)0x00000008))));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000144)), ctx->GetU32(7));
        }
        ctx->SetS32(2, unchecked((int)0x00510000));
        // Register 4 gets the saved incoming pointer back as the first argument of sub_0015A078.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000140))));
        // The offset 0xFFFFA6A0 is negative, so this reads the global word at 0x00510000 - 0x5960
        // = 0x0050A6A0. The value is kept at sp+0x148 and becomes the second argument of
        // sub_001C5470 for every item.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + unchecked((int)0xFFFFA6A0))));
        // Adding register 0, which the code reads as zero throughout, is a plain copy. Here the
        // incoming register 6 becomes the second argument of sub_0015A078.
        ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
        // Register 17 starts the outer pass index at 0.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        // Each call is preceded by storing a resume address in register 31. This is the same
        // register that this function's epilogue hands to RuntimeDispatcher.OnReturn, so each
        // constant belongs to the call it sits before.
        ctx->SetU64(31, unchecked((ulong)0x001585CC));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000148)), ctx->GetU32(2));
        sub_0015A078(ctx, ram);
        // The result of sub_0015A078 stays in register 16 as the first argument for the four
        // sub_00151AE8 calls that follow.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // Each 32-bit key is built from an upper half set here and a lower half ORed in two steps
        // later; for example, 0x02600000 | 0xA272 = 0x0260A272.
        ctx->SetS32(5, unchecked((int)0x02600000));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, unchecked((ulong)0x001585E0));
        ctx->SetU64(5, ctx->GetU64(5) | unchecked((ulong)0x0000A272));
        sub_00151AE8(ctx, ram);
        ctx->SetS32(5, unchecked((int)0x9B700000));
        // Each call's result is stored only after the next key's upper half is loaded. The results
        // land at sp+0x14C, 0x150, 0x154 and 0x158, in call order.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x0000014C)), ctx->GetU32(2));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, unchecked((ulong)0x001585F4));
        ctx->SetU64(5, ctx->GetU64(5) | unchecked((ulong)0x000019A9));
        sub_00151AE8(ctx, ram);
        ctx->SetS32(5, unchecked((int)0x728C0000));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000150)), ctx->GetU32(2));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, unchecked((ulong)0x00158608));
        ctx->SetU64(5, ctx->GetU64(5) | unchecked((ulong)0x00008C40));
        sub_00151AE8(ctx, ram);
        ctx->SetS32(5, unchecked((int)0x3CDD0000));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000154)), ctx->GetU32(2));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, unchecked((ulong)0x0015861C));
        ctx->SetU64(5, ctx->GetU64(5) | unchecked((ulong)0x00007E46));
        sub_00151AE8(ctx, ram);
        // The fourth result, at sp+0x158, is used only by the two extra calls for flagged items.
        // The per-item choice below picks among the first three.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000158)), ctx->GetU32(2));
        // Register 2 holds the byte offset of this pass's table entry, which is the pass index
        // times 4, so it is 0 on the first pass.
        ctx->SetS32(2, (int)((uint)ctx->GetU32(17) << 2));
        // The outer loop makes exactly four passes, one per table entry. Each pass asks
        // sub_00348588 for a list and walks it.
        while (true)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000144))));
            // The incremented index is stored at sp+0x164 right away because register 17 is later
            // reused as a pointer to sp+0xB0 inside the item loop. The index is read back from
            // that slot before the loop test.
            ctx->SetS32(17, ctx->GetS32(17) + 1);
            // Register 3 = sp + offset addresses this pass's table entry, so successive passes
            // pass 0, 1, 5 and 6 as the second argument.
            ctx->SetS32(3, (int)(ctx->GetS32(29) + ctx->GetS32(2)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000164)), ctx->GetU32(17));
            ctx->SetU64(31, unchecked((ulong)0x00158640));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
            sub_00348588(ctx, ram);
            // sub_00348588 returns a pointer whose first word is the head node. A null head skips
            // straight to the outer loop test.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
            var c = ctx->GetU64(2) != ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x0000015C)), ctx->GetU32(2));
            if (c)
            {
                // The middle loop walks nodes linked through offset 8. The current node lives only
                // in sp+0x15C because the registers that could hold it are reused by the item
                // loop.
                while (true)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x0000015C))));
                    // Each node's first word points to a record, and the word at +0x14 of that
                    // record heads the item list. A zero there means the node has no items and is
                    // simply advanced.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
                    ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + unchecked((int)0x00000014))));
                    if (ctx->GetU64(22) == ctx->GetU64(0))
                    {
                        // With no items, register 4 takes the node pointer directly so the advance
                        // step below can read its +8 link.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x0000015C))));
                    }
                    else
                    {
                        // Five float constants are built in register 1 from two 16-bit halves and
                        // moved bit-for-bit into float registers 20, 21, 24, 23 and 22. Nothing in
                        // the item loop writes those five registers, so they hold for the whole
                        // list.
                        ctx->SetS32(1, unchecked((int)0x3D0F0000));
                        ctx->SetU64(1, ctx->GetU64(1) | unchecked((ulong)0x00005C29));
                        ctx->SetFpuBits(20, ctx->GetU32(1));
                        // Registers 21, 23 and 20 point at three scratch areas, at sp+16, sp+32
                        // and sp+48. The same areas are reused for every item.
                        ctx->SetS32(21, (int)(ctx->GetS32(29) + 16));
                        ctx->SetS32(1, unchecked((int)0x3C750000));
                        ctx->SetU64(1, ctx->GetU64(1) | unchecked((ulong)0x0000C28F));
                        ctx->SetFpuBits(21, ctx->GetU32(1));
                        ctx->SetS32(23, (int)(ctx->GetS32(29) + 32));
                        ctx->SetS32(1, unchecked((int)0x3D4C0000));
                        ctx->SetU64(1, ctx->GetU64(1) | unchecked((ulong)0x0000CCCD));
                        ctx->SetFpuBits(24, ctx->GetU32(1));
                        ctx->SetS32(20, (int)(ctx->GetS32(29) + 48));
                        ctx->SetS32(1, unchecked((int)0x3F000000));
                        ctx->SetFpuBits(23, ctx->GetU32(1));
                        ctx->SetS32(1, unchecked((int)0x3DCC0000));
                        ctx->SetU64(1, ctx->GetU64(1) | unchecked((ulong)0x0000CCCD));
                        ctx->SetFpuBits(22, ctx->GetU32(1));
                        // Each item-list element holds its data pointer at +0 and its next link at
                        // +8. Register 19 carries the current data pointer.
                        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22))));
                        // The inner loop runs one pass per item. The scratch areas at sp+16 and
                        // sp+32 go to sub_00248AC0 at the start of a pass, and all three go to the
                        // argument-2 calls at the end, on every path through the pass, including
                        // when the checks below fail.
                        while (true)
                        {
                            ctx->SetU64(31, unchecked((ulong)0x001586B8));
                            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                            sub_00248AC0(ctx, ram);
                            ctx->SetU64(31, unchecked((ulong)0x001586C0));
                            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                            sub_00248AC0(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
                            ctx->SetU64(31, unchecked((ulong)0x001586D4));
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            // sub_0031B508 gets the item data, the scratch areas at sp+16 and
                            // sp+32, and a zero fourth argument in register 7.
                            sub_0031B508(ctx, ram);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000148))));
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetU64(31, unchecked((ulong)0x001586E4));
                            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                            // sub_001C5470 gets scratch area sp+48, the global value saved at
                            // sp+0x148, and scratch area sp+16.
                            sub_001C5470(ctx, ram);
                            ctx->SetU64(31, unchecked((ulong)0x001586EC));
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            sub_001E2B90(ctx, ram);
                            // A zero result from sub_001E2B90 skips all kind handling for this
                            // item, but not the end-of-pass calls. Register 5 is set after the
                            // test because only the true path uses it.
                            var d = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                            if (d)
                            {
                                ctx->SetU64(31, unchecked((ulong)0x001586FC));
                                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                                sub_001ED7E0(ctx, ram);
                                ctx->SetU64(31, unchecked((ulong)0x00158704));
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                sub_001E2998(ctx, ram);
                                // The result of sub_001E2998 replaces register 16. Nothing after
                                // this point reads the sub_0015A078 result that register 16 held
                                // before.
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                ctx->SetU64(31, unchecked((ulong)0x00158714));
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                // sub_001E2B78 gets scratch area sp+48 and that result; zero again
                                // skips the kind handling. Register 5 receives the same result for
                                // sub_001E2E40.
                                sub_001E2B78(ctx, ram);
                                var e = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                if (e)
                                {
                                    ctx->SetU64(31, unchecked((ulong)0x00158724));
                                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                    sub_001E2E40(ctx, ram);
                                    // The kind code from sub_001E2E40 moves to register 3 so that
                                    // register 2 can hold the comparison constants. The flag at
                                    // sp+0x160 and registers 5 and 4 are cleared first.
                                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000160)), ctx->GetU32(0));
                                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                    ctx->SetS32(2, (int)3);
                                    var f = ctx->GetU64(3) != ctx->GetU64(2);
                                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                    // match ends true exactly when the kind is 3, 5, 6, 15 or 23.
                                    // Each equality leaves match at true, while any other kind
                                    // fails every comparison; for example, kind 7 makes the
                                    // innermost expression false.
                                    var match = true;
                                    if (f)
                                    {
                                        ctx->SetS32(2, (int)5);
                                        var g = ctx->GetU64(3) != ctx->GetU64(2);
                                        ctx->SetS32(2, (int)6);
                                        if (g)
                                        {
                                            var h = ctx->GetU64(3) != ctx->GetU64(2);
                                            ctx->SetS32(2, (int)15);
                                            if (h)
                                            {
                                                var i = ctx->GetU64(3) != ctx->GetU64(2);
                                                ctx->SetS32(2, (int)23);
                                                match = !(i && ctx->GetU64(3) != ctx->GetU64(2));
                                            }
                                        }
                                    }
                                    if (match)
                                    {
                                        ctx->SetS32(4, (int)1);
                                    }
                                    if (ctx->GetU64(4) != ctx->GetU64(0))
                                    {
                                        ctx->SetS32(5, (int)1);
                                    }
                                    else
                                    {
                                        // This is an unsigned range test. Kind - 17 is
                                        // sign-extended, so kinds 17-21 give 0-4 and pass, while a
                                        // smaller kind becomes a huge unsigned value and fails.
                                        // For example, 19 gives 2 < 5, and 16 gives
                                        // 0xFFFFFFFFFFFFFFFF.
                                        ctx->SetS32(2, (int)(ctx->GetS32(3) + unchecked((int)0xFFFFFFEF)));
                                        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 5 ? 1 : 0));
                                        if (ctx->GetU64(2) != ctx->GetU64(0))
                                        {
                                            ctx->SetS32(5, (int)1);
                                        }
                                    }
                                    // Register 5 is 1 for kinds 3, 5, 6, 15, 17-21 and 23. Those
                                    // items use the value at sp+0x150 and set the flag at sp+0x160
                                    // to the 1 loaded into register 4 just below.
                                    var j = ctx->GetU64(5) != ctx->GetU64(0);
                                    ctx->SetS32(4, (int)1);
                                    if (j)
                                    {
                                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000150))));
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000160)), ctx->GetU32(4));
                                    }
                                    else
                                    {
                                        // Other kinds start with the value at sp+0x154. The XOR
                                        // with 0x16 is non-zero for every kind except 22, so kind
                                        // 22 keeps sp+0x154 and all remaining kinds switch to
                                        // sp+0x14C.
                                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000154))));
                                        ctx->SetU64(2, ctx->GetU64(3) ^ unchecked((ulong)0x00000016));
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x0000014C))));
                                        if (ctx->GetU64(2) != 0)
                                        {
                                            ctx->SetU64(18, ctx->GetU64(5));
                                        }
                                    }
                                    ctx->SetS32(5, (int)(ctx->GetS32(29) + 112));
                                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                    ctx->SetU64(31, unchecked((ulong)0x001587B0));
                                    ctx->SetS32(6, (int)(ctx->GetS32(29) + 128));
                                    // sub_003480B8 gets the item data plus sp+0x70 and sp+0x80.
                                    // The code below reads float pairs from those two slots,
                                    // called A and B in these comments.
                                    sub_003480B8(ctx, ram);
                                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                    ctx->SetU64(31, unchecked((ulong)0x001587BC));
                                    ctx->SetS32(5, (int)(ctx->GetS32(29) + 144));
                                    // sub_00348140 gets the item data and sp+0x90. The pair read
                                    // from that slot afterwards is called C below.
                                    sub_00348140(ctx, ram);
                                    // Bits 4 and 5 (mask 0x30) of the word at +0x380 of the item
                                    // data choose between the widened endpoints and the plain copy
                                    // in the else branch.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + unchecked((int)0x00000380))));
                                    ctx->SetU64(2, ctx->GetU64(2) & unchecked((ulong)0x00000030));
                                    var l = ctx->GetU64(2) != ctx->GetU64(0);
                                    // Register 30 keeps the address sp+0x90 so that it can be
                                    // passed as the register 8 argument of every sub_00158AF8 call
                                    // for this item.
                                    ctx->SetS32(30, (int)(ctx->GetS32(29) + 144));
                                    if (l)
                                    {
                                        // The first endpoint is sp+0xA0 = A + (A - B)·f20 + C·f21,
                                        // per coordinate. With A = (0, 0), B = (10, 0), C = (0, 4)
                                        // and multipliers k = f20 and m = f21, this gives (-10k,
                                        // 4m).
                                        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000070))));
                                        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000074))));
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000080))));
                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000084))));
                                        ctx->F[0] = Sub(ctx->F[6], ctx->F[0]);
                                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000090))));
                                        ctx->F[1] = Sub(ctx->F[7], ctx->F[1]);
                                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000094))));
                                        ctx->F[3] = Mul(ctx->F[3], ctx->F[21]);
                                        ctx->F[4] = Mul(ctx->F[0], ctx->F[20]);
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x000000F0)), ctx->GetFpuBits(0));
                                        ctx->F[5] = Mul(ctx->F[1], ctx->F[20]);
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x000000F4)), ctx->GetFpuBits(1));
                                        ctx->F[2] = Mul(ctx->F[2], ctx->F[21]);
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000100)), ctx->GetFpuBits(3));
                                        ctx->F[6] = Add(ctx->F[6], ctx->F[4]);
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x000000E0)), ctx->GetFpuBits(4));
                                        ctx->F[7] = Add(ctx->F[7], ctx->F[5]);
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x000000E4)), ctx->GetFpuBits(5));
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000104)), ctx->GetFpuBits(2));
                                        ctx->F[3] = Add(ctx->F[6], ctx->F[3]);
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x000000D0)), ctx->GetFpuBits(6));
                                        ctx->F[2] = Add(ctx->F[7], ctx->F[2]);
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x000000D4)), ctx->GetFpuBits(7));
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x000000C0)), ctx->GetFpuBits(3));
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x000000C4)), ctx->GetFpuBits(2));
                                        // The pair at sp+0xC0/0xC4 moves to sp+0xA0 as eight bytes
                                        // through register 9. A left load at +7 and a right load
                                        // at +0 read the bytes, and the matching stores write them
                                        // at sp+0xA7 and sp+0xA0.
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(29) + unchecked((int)0x000000C7)));
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(29) + unchecked((int)0x000000C0)));
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(29) + unchecked((int)0x000000A7)));
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(29) + unchecked((int)0x000000A0)));
                                        // The second endpoint mirrors the first: sp+0xB0 = B + (B
                                        // - A)·f20 + C·f21. With the same example numbers, it
                                        // gives (10 + 10k, 4m).
                                        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000080))));
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000070))));
                                        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000084))));
                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000074))));
                                        ctx->F[0] = Sub(ctx->F[5], ctx->F[0]);
                                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000090))));
                                        ctx->F[1] = Sub(ctx->F[6], ctx->F[1]);
                                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000094))));
                                        ctx->F[3] = Mul(ctx->F[0], ctx->F[20]);
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000120)), ctx->GetFpuBits(0));
                                        ctx->F[4] = Mul(ctx->F[4], ctx->F[21]);
                                        ctx->F[0] = Mul(ctx->F[1], ctx->F[20]);
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000124)), ctx->GetFpuBits(1));
                                        ctx->F[5] = Add(ctx->F[5], ctx->F[3]);
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000110)), ctx->GetFpuBits(3));
                                        ctx->F[2] = Mul(ctx->F[2], ctx->F[21]);
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000130)), ctx->GetFpuBits(4));
                                        ctx->F[6] = Add(ctx->F[6], ctx->F[0]);
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000114)), ctx->GetFpuBits(0));
                                        ctx->F[4] = Add(ctx->F[5], ctx->F[4]);
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x000000D0)), ctx->GetFpuBits(5));
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000134)), ctx->GetFpuBits(2));
                                        ctx->F[2] = Add(ctx->F[6], ctx->F[2]);
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x000000D4)), ctx->GetFpuBits(6));
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x000000C0)), ctx->GetFpuBits(4));
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x000000C4)), ctx->GetFpuBits(2));
                                        // The same eight-byte move, through register 4, copies
                                        // sp+0xC0 to sp+0xB0. Register 4 is reloaded with the
                                        // saved pointer after the branch.
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + unchecked((int)0x000000C7)));
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(29) + unchecked((int)0x000000C0)));
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + unchecked((int)0x000000B7)));
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(29) + unchecked((int)0x000000B0)));
                                        // C is scaled by float register 20 here. After the branch
                                        // it is written back to sp+0x90, so sub_00158AF8 sees the
                                        // scaled value rather than the one read earlier.
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000090))));
                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000094))));
                                        ctx->F[0] = Mul(ctx->F[0], ctx->F[20]);
                                        ctx->F[1] = Mul(ctx->F[1], ctx->F[20]);
                                    }
                                    else
                                    {
                                        // Without those bits, the endpoints are A and B unchanged,
                                        // copied as eight-byte pairs to sp+0xA0 and sp+0xB0, and C
                                        // is scaled by float register 24 instead.
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + unchecked((int)0x00000077)));
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + unchecked((int)0x00000070)));
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + unchecked((int)0x000000A7)));
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + unchecked((int)0x000000A0)));
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(29) + unchecked((int)0x00000087)));
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(29) + unchecked((int)0x00000080)));
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(29) + unchecked((int)0x000000B7)));
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(29) + unchecked((int)0x000000B0)));
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000090))));
                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000094))));
                                        ctx->F[0] = Mul(ctx->F[0], ctx->F[24]);
                                        ctx->F[1] = Mul(ctx->F[1], ctx->F[24]);
                                    }
                                    // Both branches end by storing the scaled C at sp+0x90, the
                                    // slot that register 30, and later register 8, point at.
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000090)), ctx->GetFpuBits(0));
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000094)), ctx->GetFpuBits(1));
                                    // Registers 16 and 17 now point at the endpoint slots sp+0xA0
                                    // and sp+0xB0. Reusing register 17 here is why the outer index
                                    // lives at sp+0x164.
                                    ctx->SetS32(16, (int)(ctx->GetS32(29) + 160));
                                    ctx->SetS32(17, (int)(ctx->GetS32(29) + 176));
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000140))));
                                    // The arguments for sub_00158AF8 are: register 4, the saved
                                    // incoming pointer; register 5, the value chosen by kind;
                                    // registers 6 and 7, the two endpoints; register 8, the C
                                    // slot; and float register 12, a constant built from two
                                    // halves like those above.
                                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                    ctx->SetS32(1, unchecked((int)0x40410000));
                                    ctx->SetU64(1, ctx->GetU64(1) | unchecked((ulong)0x0000999A));
                                    ctx->SetFpuBits(12, ctx->GetU32(1));
                                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                                    ctx->SetU64(31, unchecked((ulong)0x00158934));
                                    ctx->SetU64(8, ctx->GetU64(30) + ctx->GetU64(0));
                                    sub_00158AF8(ctx, ram);
                                    // The flag at sp+0x160 is 1 only for the kinds listed above.
                                    // It is read from memory because the call may have overwritten
                                    // register 4.
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000160))));
                                    var n = ctx->GetU64(4) != ctx->GetU64(0);
                                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                    if (n)
                                    {
                                        ctx->SetU64(31, unchecked((ulong)0x00158948));
                                        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                                        // sub_00348140 is called again with the C slot. The pair
                                        // read from that slot afterwards, called D, is scaled by
                                        // float register 23 and written back to sp+0x90.
                                        sub_00348140(ctx, ram);
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000090))));
                                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000094))));
                                        ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                                        ctx->F[0] = Mul(ctx->F[0], ctx->F[23]);
                                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000070))));
                                        ctx->F[1] = Mul(ctx->F[1], ctx->F[23]);
                                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000074))));
                                        // The fourth sub_00151AE8 result, at sp+0x158, replaces
                                        // the kind-chosen value as the second argument for both
                                        // extra calls.
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000158))));
                                        ctx->SetU64(8, ctx->GetU64(30) + ctx->GetU64(0));
                                        // The first extra call uses the endpoints A + D and B + D,
                                        // built at sp+0xA0 and sp+0xB0 with the same eight-byte
                                        // moves. These use the plain A and B, not the widened
                                        // ones.
                                        ctx->F[3] = Add(ctx->F[3], ctx->F[0]);
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000090)), ctx->GetFpuBits(0));
                                        ctx->F[2] = Add(ctx->F[2], ctx->F[1]);
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000094)), ctx->GetFpuBits(1));
                                        // Register 4 held the item data for the sub_00348140 call,
                                        // so the saved pointer is reloaded for sub_00158AF8.
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000140))));
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x000000C0)), ctx->GetFpuBits(3));
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x000000C4)), ctx->GetFpuBits(2));
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(29) + unchecked((int)0x000000C7)));
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(29) + unchecked((int)0x000000C0)));
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(29) + unchecked((int)0x000000A7)));
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(29) + unchecked((int)0x000000A0)));
                                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000090))));
                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000094))));
                                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000080))));
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000084))));
                                        ctx->F[2] = Add(ctx->F[2], ctx->F[3]);
                                        ctx->F[0] = Add(ctx->F[0], ctx->F[1]);
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x000000C0)), ctx->GetFpuBits(2));
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x000000C4)), ctx->GetFpuBits(0));
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(29) + unchecked((int)0x000000C7)));
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(29) + unchecked((int)0x000000C0)));
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(29) + unchecked((int)0x000000B7)));
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(29) + unchecked((int)0x000000B0)));
                                        ctx->SetU64(31, unchecked((ulong)0x001589D4));
                                        // Both extra calls take float register 12 from register
                                        // 22, instead of the constant used by the first call.
                                        ctx->SetFpuBits(12, ctx->GetFpuBits(22));
                                        sub_00158AF8(ctx, ram);
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000090))));
                                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000094))));
                                        ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                                        // The stored D is negated, so the last call uses A - D and
                                        // B - D. For example, with A = (0, 0), B = (10, 0) and a
                                        // scaled D of (0, 2), the two extra calls get (0, 2) to
                                        // (10, 2) and (0, -2) to (10, -2).
                                        ctx->F[0] = Neg(ctx->F[0]);
                                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000070))));
                                        ctx->F[1] = Neg(ctx->F[1]);
                                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000074))));
                                        // The sp+0x158 value is loaded again into register 5
                                        // because the call just made may have overwritten it.
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000158))));
                                        ctx->SetU64(8, ctx->GetU64(30) + ctx->GetU64(0));
                                        ctx->F[3] = Add(ctx->F[3], ctx->F[0]);
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000090)), ctx->GetFpuBits(0));
                                        ctx->F[2] = Add(ctx->F[2], ctx->F[1]);
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000094)), ctx->GetFpuBits(1));
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000140))));
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x000000C0)), ctx->GetFpuBits(3));
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x000000C4)), ctx->GetFpuBits(2));
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(29) + unchecked((int)0x000000C7)));
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(29) + unchecked((int)0x000000C0)));
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(29) + unchecked((int)0x000000A7)));
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(29) + unchecked((int)0x000000A0)));
                                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000080))));
                                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000090))));
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000084))));
                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000094))));
                                        ctx->F[2] = Add(ctx->F[2], ctx->F[3]);
                                        ctx->F[0] = Add(ctx->F[0], ctx->F[1]);
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x000000C0)), ctx->GetFpuBits(2));
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x000000C4)), ctx->GetFpuBits(0));
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(29) + unchecked((int)0x000000C7)));
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(29) + unchecked((int)0x000000C0)));
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(29) + unchecked((int)0x000000B7)));
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(29) + unchecked((int)0x000000B0)));
                                        // The third call for a flagged item uses the same register
                                        // 12 value as the second.
                                        ctx->SetU64(31, unchecked((ulong)0x00158A60));
                                        ctx->SetFpuBits(12, ctx->GetFpuBits(22));
                                        sub_00158AF8(ctx, ram);
                                    }
                                }
                            }
                            // The next link is read before the end-of-pass calls and kept in
                            // register 22 across them. A zero link ends the item list only after
                            // those calls have run.
                            ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + unchecked((int)0x00000008))));
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetU64(31, unchecked((ulong)0x00158A70));
                            // Each scratch area is handed to its end-of-pass call with argument 2:
                            // sp+48 to sub_001E2B20 first, then sp+32 and sp+16 to sub_00248BE0.
                            ctx->SetS32(5, (int)2);
                            sub_001E2B20(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                            ctx->SetU64(31, unchecked((ulong)0x00158A7C));
                            ctx->SetS32(5, (int)2);
                            sub_00248BE0(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                            ctx->SetU64(31, unchecked((ulong)0x00158A88));
                            ctx->SetS32(5, (int)2);
                            sub_00248BE0(ctx, ram);
                            if (ctx->GetU64(22) == ctx->GetU64(0)) break;
                            // Loads the next item's data pointer for the following pass.
                            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22))));
                        }
                        // After the item list, register 4 gets the current node back from
                        // sp+0x15C, matching the no-items path.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x0000015C))));
                    }
                    // Advances through the node's +8 link. The slot is updated before the test so
                    // the next pass of the middle loop reads the correct node from memory.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + unchecked((int)0x00000008))));
                    var o = ctx->GetU64(4) != ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x0000015C)), ctx->GetU32(4));
                    if (!o) break;
                }
            }
            // The pass index comes back from sp+0x164 because register 17 was reused. The signed
            // test index < 4 ends the loop after the pass that read table entry 6, when the index
            // has reached 4.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000164))));
            ctx->SetU64(2, (ulong)(ctx->GetS64(17) < 4 ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
            ctx->SetS32(2, (int)((uint)ctx->GetU32(17) << 2));
        }
        // The epilogue restores every register saved in the prologue, from the same offsets.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000200))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x000001F0))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x000001E0))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x000001D0))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x000001C0))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x000001B0))));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x000001A0))));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000190))));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000180))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000170))));
        ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000230))));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000228))));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000220))));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000218))));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((int)0x00000210))));
        // Subtracting -576 adds 576, closing the frame opened at entry.
        ctx->SetS32(29, (int)(ctx->GetS32(29) - -576));
        // Control leaves through the dispatcher, using the return address just restored into
        // register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
