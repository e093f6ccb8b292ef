/*
 * Two routines walk the same 27-slot table of entry pointers stored as words from offset 140 of
 * the object passed in register 4, indexing it by the entry number times four. sub_002F4AF0 runs
 * each entry through sub_002E8688, sub_0027DA00 and sub_00276758 between calls to sub_0027D850 and
 * sub_0027D910 on object+248. It may also call sub_0027A1D0, depending on the entry's words at +0
 * and +16. sub_002F4C60 chooses a value from 2 to 6 per entry, stores it at entry+20 only when it
 * changes, and then calls sub_002E8688 and sub_0027A1D0. Both keep the object pointer and the loop
 * index in saved registers, which they restore from the stack before returning through register
 * 31.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // =============== sub_002F4AF0 ===============
    // Loops over 27 entries of the object passed in a0. For each entry it calls sub_002E8688, sub_0027DA00 and sub_00276758. When the entry's flags are set it also issues a follow-up call to sub_0027A1D0.
    public static unsafe void sub_002F4AF0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this address, the routine returns at once, before
        // touching the stack or any register.
        if (RuntimeDispatcher.CheckEntry(0x002F4AF0, ctx, ram)) return;
        // Reserves 112 bytes of stack in register 29. The saved registers go at offsets 16 through
        // 96 and the return address at 0, and the epilogue reads them back from the same slots.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -112));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(17));
        // Register 17 keeps the object pointer for the whole routine, because register 4 is reused
        // as the first argument of every call.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(19));
        ctx->SetS32(4, (int)(ctx->GetS32(17) + 248));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(20));
        // Registers 19 and 21 both hold object+248. Register 19 is passed to sub_0027DA00 and
        // sub_00276758 inside the loop, and register 21 to the trailing sub_00276758 call and to
        // sub_0027D910 at the end.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(21));
        // Register 18 is the entry index, starting at 0.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetVec(16));
        // Register 20 holds object+280, the first argument of the second sub_002E8688 call for
        // each entry.
        ctx->SetS32(20, (int)(ctx->GetS32(17) + 280));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0u), ctx->GetU64(31));
        // Before each call, register 31 is set to the address that follows it; OnReturn later
        // receives whatever register 31 holds once it is restored.
        ctx->SetU64(31, 0x002F4B2Cu);
        ctx->SetU64(21, ctx->GetU64(19) + ctx->GetU64(0));
        // sub_0027D850 runs once with object+248 before any entry is processed, and sub_0027D910
        // gets the same pointer after the loop.
        sub_0027D850(ctx, ram);
        // Byte offset of the entry's slot, index times four. It is recomputed at the loop bottom,
        // so each pass starts with it ready.
        ctx->SetS32(2, (int)ctx->GetU32(18) << 2);
        bool cond0;
        do
        {
            ctx->SetS32(4, (int)(ctx->GetS32(17) + 272));
            // Example: entry 5 gives object+20, so its pointer is read from object+160 into
            // register 16, which stays the entry pointer for the pass.
            ctx->SetS32(2, (int)(ctx->GetS32(17) + ctx->GetS32(2)));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002F4B44u);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 140u)));
            // Called with object+272 and the index. Its result in register 2 becomes the second
            // argument of sub_0027DA00 on object+248.
            sub_002E8688(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002F4B50u);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_0027DA00(ctx, ram);
            // The entry's first word is passed as the second argument to sub_00276758.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0u)));
            ctx->SetU64(31, 0x002F4B5Cu);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_00276758(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002F4B68u);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            // Same pairing repeated, with object+280 in place of object+272.
            sub_002E8688(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002F4B74u);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_0027DA00(ctx, ram);
            // The entry's first word is read again after the calls. A zero sends the pass straight
            // to sub_00276758 on object+248 with 0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0u)));
            bool brcond1 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            if (!brcond1)
            {
                // With a nonzero first word, the word at entry+16 decides the rest. Zero also ends
                // with sub_00276758 passed 0; nonzero passes 1 and continues, so this branch never
                // reaches the trailing call with 0.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16u)));
                bool brcond2 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                if (!brcond2)
                {
                    ctx->SetU64(31, 0x002F4B94u);
                    ctx->SetS32(5, (int)1);
                    sub_00276758(ctx, ram);
                    // entry+16 is reloaded after the call rather than reused. A value of exactly 2
                    // selects one constant for register 6, and any other nonzero value selects
                    // another.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16u)));
                    ctx->SetS32(2, (int)2);
                    bool brcond3 = (ctx->GetU64(3) != ctx->GetU64(2));
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    if (!brcond3)
                    {
                        ctx->SetU64(31, 0x002F4BACu);
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        sub_002E8688(ctx, ram);
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        // If the word at object+0 is zero, or the word at object+28 is zero, the
                        // entry ends without calling sub_0027A1D0.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0u)));
                        bool brcond4 = (ctx->GetU64(2) == ctx->GetU64(0));
                        if (brcond4)
                        {
                            ctx->SetS32(18, (int)(ctx->GetS32(18) + 1));
                            goto label9;
                        }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 28u)));
                        bool brcond5 = (ctx->GetU64(4) == ctx->GetU64(0));
                        // Register 6 gets a constant made from this upper half with the lower half
                        // OR-ed in below; the other branch builds a different one the same way.
                        ctx->SetS32(6, unchecked((int)0x76c90000u));
                        if (brcond5) goto label7;
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 124u)));
                        bool brcond6 = true;
                        ctx->SetU64(6, ctx->GetU64(6) | 0xd28cu);
                        // Always taken, so control continues at label5 with registers 4, 5, 6 and
                        // 7 loaded.
                        if (brcond6) goto label5;
                    }
                    // Any nonzero entry+16 value other than 2 takes this path, which performs the
                    // same object+0 and object+28 checks with a different constant.
                    ctx->SetU64(31, 0x002F4BDCu);
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    sub_002E8688(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0u)));
                    bool brcond7 = (ctx->GetU64(2) == ctx->GetU64(0));
                    if (brcond7)
                    {
                        ctx->SetS32(18, (int)(ctx->GetS32(18) + 1));
                        goto label9;
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 28u)));
                    bool brcond8 = (ctx->GetU64(4) == ctx->GetU64(0));
                    if (brcond8)
                    {
                        ctx->SetS32(18, (int)(ctx->GetS32(18) + 1));
                        goto label9;
                    }
                    ctx->SetS32(6, unchecked((int)0xefc00000u));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 124u)));
                    ctx->SetU64(6, ctx->GetU64(6) | 0x8336u);
// sub_0027A1D0 receives the word at object+28, the latest sub_002E8688 result, the chosen
// constant, the word at object+124 and a zero in register 8.
label5:
                    ctx->SetU64(31, 0x002F4C0Cu);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0027A1D0(ctx, ram);
                    // The index is increased here and control jumps past the shared increment, so
                    // each path through the body advances the index exactly once.
                    int brflag10 = 1;
                    ctx->SetS32(18, (int)(ctx->GetS32(18) + 1));
                    if (brflag10 != 0) goto label9;
                }
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            }
            ctx->SetU64(31, 0x002F4C20u);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00276758(ctx, ram);
// Reached after the trailing sub_00276758 call, or directly from the value-2 path when object+28
// is zero.
label7:
            ctx->SetS32(18, (int)(ctx->GetS32(18) + 1));
label9:
            ctx->SetU64(2, (ulong)(ctx->GetS64(18) < 27L ? 1UL : 0UL));
            cond0 = (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetS32(2, (int)ctx->GetU32(18) << 2);
        } while (cond0);
        ctx->SetU64(31, 0x002F4C38u);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        // Closing call on object+248. After it, the saved registers and return address are
        // reloaded and the stack frame is released.
        sub_0027D910(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0u)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));
        // Hands the restored return address to the dispatcher so execution continues there.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // =============== sub_002F4C60 ===============
    // For each of 27 entries, picks a state value from 2 to 6 based on the mode at +320 and the entry's flags. When that value differs from the one stored at +20, it is written back and the update routines are called.
    public static unsafe void sub_002F4C60(CpuContext* ctx, byte* ram)
    {
        // Returns at once when CheckEntry returns true, as in sub_002F4AF0.
        if (RuntimeDispatcher.CheckEntry(0x002F4C60, ctx, ram)) return;
        // A 144-byte frame holds registers 16 through 23 at offsets 16 to 128 and the return
        // address at 0.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -144));
        // Five base addresses are formed from 0x004a0000 plus negative offsets, 112 bytes apart:
        // register 19 at -23920, 23 at -23808, 22 at -23696, 21 at -23584 and 20 at -23472. Each
        // is read as a word and stepped by 4 per entry, so entry i reads the i-th word of each.
        ctx->SetS32(7, unchecked((int)0x004a0000u));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128u), ctx->GetVec(16));
        ctx->SetS32(6, unchecked((int)0x004a0000u));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112u), ctx->GetVec(17));
        ctx->SetS32(5, unchecked((int)0x004a0000u));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetVec(18));
        ctx->SetS32(3, unchecked((int)0x004a0000u));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(19));
        ctx->SetS32(2, unchecked((int)0x004a0000u));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(20));
        // Register 16 keeps the object pointer for the whole loop.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(21));
        ctx->SetS32(20, (int)(ctx->GetS32(6) + -23472));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(22));
        ctx->SetS32(21, (int)(ctx->GetS32(5) + -23584));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(23));
        ctx->SetS32(22, (int)(ctx->GetS32(3) + -23696));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0u), ctx->GetU64(31));
        ctx->SetS32(23, (int)(ctx->GetS32(2) + -23808));
        ctx->SetS32(19, (int)(ctx->GetS32(7) + -23920));
        // Register 17 is the entry index and register 18 its byte offset, kept in step as index
        // times four.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        bool cond0;
        do
        {
            ctx->SetS32(2, (int)(ctx->GetS32(16) + ctx->GetS32(18)));
            // The mode word at object+320 is reloaded on every pass rather than held in a
            // register.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 320u)));
            bool brcond1 = (ctx->GetU64(4) != ctx->GetU64(0));
            // Register 3 holds the entry pointer, read from the table at object+140.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 140u)));
            if (!brcond1)
            {
                // Mode 0: entries 6 and up are forced to value 6, while entries below 6 fall
                // through and end on the flag-based choice.
                ctx->SetU64(2, (ulong)(ctx->GetS64(17) < 6L ? 1UL : 0UL));
                bool brcond4 = (ctx->GetU64(2) == ctx->GetU64(0));
                if (brcond4)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20u)));
                    goto label1;
                }
            }
            ctx->SetS32(2, (int)1);
            bool brcond5 = (ctx->GetU64(4) != ctx->GetU64(2));
            ctx->SetS32(2, (int)2);
            if (!brcond5)
            {
                // Mode 1: the unsigned test on index minus 6 is true only for indexes 6 through
                // 15. Example: index 3 gives -3, which as unsigned is huge, so the entry is forced
                // to 6; index 10 gives 4, below 10, so it goes to the flag-based choice.
                ctx->SetS32(2, (int)(ctx->GetS32(17) + -6));
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 10UL ? 1UL : 0UL));
                bool brcond6 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (int)2);
                if (brcond6) goto label0;
            }
            // Modes other than 0, 1 and 2 always use the flag-based choice. Mode 2 forces 6 below
            // index 16 and uses the flags from 16 on.
            bool brcond3 = (ctx->GetU64(4) != ctx->GetU64(2));
            if (brcond3)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0u)));
                goto label3;
            }
            ctx->SetU64(2, (ulong)(ctx->GetS64(17) < 16L ? 1UL : 0UL));
            bool brcond7 = (ctx->GetU64(2) == ctx->GetU64(0));
            if (brcond7)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0u)));
                goto label3;
            }
label0:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20u)));
label1:
            ctx->SetS32(4, (int)6);
            // When entry+20 already equals the target, nothing is written or called and only the
            // index advances; targets 5, 4, 3 and 2 follow the same rule.
            bool brcond2 = (ctx->GetU64(2) == ctx->GetU64(4));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            if (brcond2) goto label11;
            // The target is stored before the calls, so sub_002E8688 and sub_0027A1D0 run only
            // when the value changes.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 20u), (uint)(ctx->GetU32(4)));
            ctx->SetU64(31, 0x002F4D28u);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 272));
            sub_002E8688(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            bool brflag7 = true;
            // Target 6 pairs with the table in register 19; targets 5, 4, 3 and 2 use registers
            // 20, 21, 22 and 23.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0u)));
            if (brflag7) goto label2;
label3:
            bool brcond8 = (ctx->GetU64(2) == ctx->GetU64(0));
            if (brcond8)
            {
                ctx->SetS32(17, (int)(ctx->GetS32(17) + 1));
                goto label30;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4u)));
            bool brcond9 = (ctx->GetU64(2) == ctx->GetU64(0));
            // entry+8 is loaded before the branch on entry+4, so both branches can test it from
            // register 2.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8u)));
            if (!brcond9)
            {
                bool brcond10 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, (int)5);
                if (!brcond10)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20u)));
                    bool brcond11 = (ctx->GetU64(2) == ctx->GetU64(4));
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    if (brcond11) goto label11;
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 20u), (uint)(ctx->GetU32(4)));
                    ctx->SetU64(31, 0x002F4D68u);
                    ctx->SetS32(4, (int)(ctx->GetS32(16) + 272));
                    sub_002E8688(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    bool brflag11 = true;
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 0u)));
                    if (brflag11) goto label2;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20u)));
                ctx->SetS32(4, (int)4);
                bool brcond12 = (ctx->GetU64(2) == ctx->GetU64(4));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                if (brcond12) goto label11;
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 20u), (uint)(ctx->GetU32(4)));
                ctx->SetU64(31, 0x002F4D90u);
                ctx->SetS32(4, (int)(ctx->GetS32(16) + 272));
                sub_002E8688(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                bool brflag12 = true;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 0u)));
                if (brflag12) goto label2;
            }
            bool brcond13 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, (int)3);
            if (brcond13) goto label9;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20u)));
            bool brcond20 = (ctx->GetU64(2) == ctx->GetU64(4));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            if (brcond20) goto label11;
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 20u), (uint)(ctx->GetU32(4)));
            ctx->SetU64(31, 0x002F4DBCu);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 272));
            sub_002E8688(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 0u)));
label2:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0u)));
            bool brcond14 = (ctx->GetU64(2) == ctx->GetU64(0));
            if (brcond14)
            {
                ctx->SetS32(17, (int)(ctx->GetS32(17) + 1));
                goto label30;
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28u)));
            bool brcond15 = (ctx->GetU64(4) == ctx->GetU64(0));
            if (brcond15)
            {
                ctx->SetS32(17, (int)(ctx->GetS32(17) + 1));
                goto label30;
            }
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 124u)));
            ctx->SetU64(31, 0x002F4DE8u);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            // Arguments: the word at object+28, the sub_002E8688 result, the table word in
            // register 6, the word at object+124 and zero in register 8.
            sub_0027A1D0(ctx, ram);
            int brflag16 = 1;
            ctx->SetS32(17, (int)(ctx->GetS32(17) + 1));
            if (brflag16 != 0) goto label30;
label9:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20u)));
            ctx->SetS32(4, (int)2);
            bool brcond16 = (ctx->GetU64(2) == ctx->GetU64(4));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            if (!brcond16)
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 20u), (uint)(ctx->GetU32(4)));
                ctx->SetU64(31, 0x002F4E0Cu);
                ctx->SetS32(4, (int)(ctx->GetS32(16) + 272));
                sub_002E8688(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0u)));
                bool brcond17 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 0u)));
                if (!brcond17)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28u)));
                    bool brcond18 = (ctx->GetU64(4) == ctx->GetU64(0));
                    if (brcond18)
                    {
                        ctx->SetS32(17, (int)(ctx->GetS32(17) + 1));
                        goto label30;
                    }
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 124u)));
                    ctx->SetU64(31, 0x002F4E34u);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0027A1D0(ctx, ram);
                }
            }
label11:
            ctx->SetS32(17, (int)(ctx->GetS32(17) + 1));
label30:
            ctx->SetS32(23, (int)(ctx->GetS32(23) + 4));
            ctx->SetS32(22, (int)(ctx->GetS32(22) + 4));
            ctx->SetS32(21, (int)(ctx->GetS32(21) + 4));
            ctx->SetS32(20, (int)(ctx->GetS32(20) + 4));
            ctx->SetS32(19, (int)(ctx->GetS32(19) + 4));
            // The loop stops after index 26.
            ctx->SetU64(2, (ulong)(ctx->GetS64(17) < 27L ? 1UL : 0UL));
            cond0 = (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetS32(18, (int)(ctx->GetS32(18) + 4));
        } while (cond0);
        // Restores registers 16 to 23 and the return address, then releases the 144-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0u)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 144));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
