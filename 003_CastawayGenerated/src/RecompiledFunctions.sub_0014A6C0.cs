/*
 * Runs a long chain of checks, field writes and calls for the object whose address arrives in
 * register 4, working on the emulated MIPS register file in ctx and the memory image in ram. After
 * saving its callee-saved registers into a 192-byte stack frame, it takes one of two paths. A
 * short branch only settles the words at +152 and +156 when a global pointer's +212 word is set.
 * The main path measures four floats through sub_0035D6E8, refreshes the cached target at +124,
 * advances a small state word at +112, consumes one of the request words at +188, +192 or +196
 * against the list at +176, and records changes of the 12 bytes at +8 in a shared vector before
 * its final calls on the +132 object. Globals are reached through one fixed base plus offsets such
 * as 19376 and 19760, held in saved registers so they survive the calls, and every exit leaves
 * through restore_saved, which reloads the frame and reports the return address to
 * RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled MIPS functions generated from ELF sections.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from the MIPS routine at 0x0014A6C0.
    /// </summary>
    public static unsafe void sub_0014A6C0(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true the whole body is skipped before the
        // stack pointer moves or any register is saved, so nothing here needs to be undone on that
        // route.
        if (RuntimeDispatcher.CheckEntry(0x0014A6C0u, ctx, ram)) return;
        // Register 29 is the stack pointer; the 192 bytes give a frame whose words 0 to 40 serve
        // as scratch buffers and list cursors, 48 holds the return address, 64 to 175 hold seven
        // saved registers and 176 holds floating register 20.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        // The same fixed base value goes into registers 3 and 4 here and is copied into registers
        // 21 and 22 below; every global in this function is that base plus an offset, and the
        // copies in saved registers keep it available after calls.
        ctx->SetS32(3, 5308416);
        // Saved registers are written as full 128-bit values, so their upper halves come back
        // unchanged at exit whatever the body or its callees do with them.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        ctx->SetS32(5, ctx->GetS32(3) + 19760);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
        // Register 17 keeps the incoming object pointer for the whole function, and bare offsets
        // such as +164 or +124 in these comments are relative to it. Adding register 0, which
        // always reads zero, is simply a register copy.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
        ctx->SetS32(4, 5308416);
        // Floating register 20 is saved as one word because it is borrowed below to hold the float
        // argument across calls and must return to its caller value at exit.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetFpuBits(20));
        ctx->SetU64(21, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        // The return address in register 31 is saved because every call below overwrites it;
        // restore_saved reloads it just before RuntimeDispatcher.OnReturn.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        // The +164 word is flipped in its lowest bit by the XOR and stored at base+19760+524, so 0
        // is published as 1 and 1 as 0. The object's own +164 word stays untouched until the clear
        // just before restore_s0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 164u));
        ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 524u, ctx->GetU32(2));
        // The large unsigned offset wraps modulo 2^32, so this reads the word 22912 bytes below
        // the base; the pointer found there is dereferenced at +212 to choose between the short
        // branch and the main path.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294944384u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 212u));
        bool condition_v1 = ctx->GetU64(3) == ctx->GetU64(0);
        // The float argument in register 12 is parked in register 20, whose caller value was saved
        // above, so it outlives the sub_0035D6E8 calls and can be handed again to sub_00177340.
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        // A nonzero +212 word selects a short branch that only finishes or resets the +152 and
        // +156 words and always leaves early, so +164 is not cleared on it.
        if (!condition_v1)
        {
            // A zero +152 means nothing is pending and the function leaves through restore_s0,
            // which also reloads register 16.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152u));
            bool condition_v2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (condition_v2)
            {
                goto restore_s0;
            }
            ctx->SetS32(16, ctx->GetS32(2) + 19376);
            // The word at base+19376+84 is needed again at the end of this branch for
            // sub_002BB290's sibling call; when it is zero the branch exits at once with nothing
            // changed.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84u));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
                goto restore_saved;
            }
            // Register 5 still holds base+19760 here because no call has run since it was set at
            // the top of the function.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 492u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 332u));
            bool condition_v3 = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 3 ends as 1 only when the word at +332 is nonzero and not 3. Example: 5 XOR
            // 3 is 6, nonzero, so register 3 is 1; a word of 3 gives 3 XOR 3 = 0 and a zero word
            // skips the XOR, and both leave register 3 at 0 and lead to sub_002BB290.
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (!condition_v3)
            {
                ctx->SetU64(2, ctx->GetU64(2) ^ 3ul);
                ctx->SetU64(3, (ctx->GetU64(0) < ctx->GetU64(2) ? 1ul : 0ul));
            }
            // For any other value +152 is cleared straight away; for 0 or 3 it is cleared only
            // when sub_002BB290 returns nonzero, and otherwise the function exits with +152 still
            // set.
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 152u, ctx->GetU32(0));
            }
            else
            {
                ctx->SetU64(31, 1353568ul);
                sub_002BB290(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
                    goto restore_saved;
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 152u, ctx->GetU32(0));
            }
            // Clearing +156 together with +152 and then calling sub_002BBCD8 with the
            // base+19376+84 word is the same reset that check_reset performs on the main path.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 156u, ctx->GetU32(0));
            // Register 31 is loaded with the return-point value the callee hands back through
            // RuntimeDispatcher.OnReturn, as this function does at its end; every call below
            // follows the same pattern.
            ctx->SetU64(31, 1353592ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84u));
            sub_002BBCD8(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            goto restore_saved;
        }
        // Main path: the flags at +68 and +72 start cleared and are set to 1 below only when both
        // floats of their pair pass the threshold test.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 68u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 72u, ctx->GetU32(0));
        ctx->SetU64(31, 1353616ul);
        // sub_0035D6E8 takes its float in register 12 and returns one in floating register 0; here
        // it receives the float at +52, and the result is compared with the threshold word at
        // base+14712+76.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52u));
        sub_0035D6E8(ctx, ram);
        ctx->SetS32(2, 5308416);
        ctx->SetS32(16, ctx->GetS32(2) + 14712);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u));
        // Only a result below the threshold leads to measuring +56 as well, and +68 becomes 1 only
        // when that second result is also below it. Example: with a threshold of 2.0, results 1.5
        // and 0.5 set +68, while 1.5 and 3.0 leave it 0 and 3.0 alone skips the second call.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        bool condition_v4 = !ctx->Cop1Condition;
        // Register 18 keeps a copy of the base so that base+14712 can be rebuilt after the next
        // call without relying on registers the callee may change.
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        if (!condition_v4)
        {
            ctx->SetU64(31, 1353652ul);
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56u));
            sub_0035D6E8(ctx, ram);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
            bool condition_v5 = !ctx->Cop1Condition;
            ctx->SetS32(2, 1);
            if (!condition_v5)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 68u, ctx->GetU32(2));
            }
        }
        // The same two-step test is repeated for the floats at +60 and +64, this time deciding the
        // flag at +72.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 60u));
        ctx->SetU64(31, 1353688ul);
        ctx->SetS32(16, ctx->GetS32(18) + 14712);
        sub_0035D6E8(ctx, ram);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        bool condition_v6 = !ctx->Cop1Condition;
        // Register 4 is set to the object both before this branch and inside it, so sub_00177340
        // always receives the object even though the sub_0035D6E8 call in between may change
        // register 4.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        if (!condition_v6)
        {
            ctx->SetU64(31, 1353716ul);
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 64u));
            sub_0035D6E8(ctx, ram);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
            bool condition_v7 = !ctx->Cop1Condition;
            ctx->SetS32(2, 1);
            if (!condition_v7)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 72u, ctx->GetU32(2));
            }
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        }
        ctx->SetU64(31, 1353752ul);
        // The original float argument, kept in register 20 since entry, goes back into register 12
        // for sub_00177340.
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        sub_00177340(ctx, ram);
        // Register 21 still holds the base, so register 16 becomes base+19760; its +372 word is
        // the current target pointer that much of the remaining body compares against.
        ctx->SetS32(16, ctx->GetS32(21) + 19760);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 372u));
        bool condition_v8 = !(ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetS32(2, 5308416);
        // With no target at base+19760+372 the function makes one indirect call and leaves;
        // everything after this branch can rely on a nonzero target there, and registers 19 and 20
        // are only set on that route.
        if (!condition_v8)
        {
            // The word at +104 points to a table: the signed halfword at +136 is added to the
            // object pointer to form the first argument, and the word at +140 is the call target.
            // The same shape, halfword adjustment followed by target word, is used for every later
            // indirect call with other offsets.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 104u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 136u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 140u));
            uint indirectTarget1 = ctx->GetU32(3);
            ctx->SetU64(31, 1353788ul);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(indirectTarget1, ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            goto restore_saved;
        }
        // Through register 22 the offset again wraps to 22912 bytes below the base; the pointer
        // read here only supplies the halfword at +116 that decides whether the table call is made
        // before +140 is read.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294944384u));
        // Register 20 keeps the base for the rest of the body, and base+19376 is rebuilt from it
        // after each call.
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + 19376);
        // Register 19 is loaded once from base+19376+204 and never reloaded; its words from +8 to
        // +20 are cleared in several places later, and a zero register 19 skips the list
        // comparison section near the end.
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 204u));
        // The target is cached at +124 here; most later steps read it back from +124 instead of
        // from the global, so a later change of the global is noticed by comparing the two.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 124u, ctx->GetU32(4));
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 116u));
        // A nonzero halfword at +116 reads +140 directly; a zero one first makes the same +104
        // table call as above and then reads +140.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140u));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 104u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 136u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 140u));
            uint indirectTarget2 = ctx->GetU32(3);
            ctx->SetU64(31, 1353848ul);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(indirectTarget2, ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140u));
        }
        // A nonzero +140 skips the whole selection below and goes on to the +152 check.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152u));
        }
        else
        {
            ctx->SetU64(31, 1353868ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
            // sub_001DD450 receives the cached target; a zero result simply rereads +140 and
            // continues.
            sub_001DD450(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140u));
            }
            else
            {
                // A nonzero word at base+19760+996 prevents the sub_001DD808 call; when it is
                // zero, sub_001DD808 runs on the cached target and control jumps straight to
                // check_152.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 996u));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140u));
                }
                else
                {
                    ctx->SetU64(31, 1353896ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                    sub_001DD808(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152u));
                    goto check_152;
                }
            }
            // If +140 is still zero, a timing test follows that is built from a signed byte found
            // through the pointer at base+19760+504.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152u));
            }
            else
            {
                ctx->SetS32(2, ctx->GetS32(21) + 19760);
                ctx->SetS32(4, 60);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 504u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 88u));
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 46u));
                // The signed byte at +46 is multiplied by 60 into a 64-bit product, and LO and HI
                // get its low and high words sign-extended, as a MIPS multiply leaves them. The
                // low word is converted to float and tested against the float at +88. Example: a
                // byte of 5 gives 300, so 300.0 below a +88 value of 450.0 takes the inner branch;
                // a byte of -3 gives -180 with HI equal to -1.
                long product1 = (long)ctx->GetS32(2) * (long)ctx->GetS32(4);
                ctx->LO = (ulong)(int)product1;
                ctx->HI = (ulong)(int)(product1 >> 32);
                ctx->SetS32(2, (int)product1);
                ctx->SetFpuBits(0, ctx->GetU32(2));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                // A scaled value not below +88 skips the inner work, and only +152 is read for
                // check_152.
                if (!ctx->Cop1Condition)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152u));
                }
                else
                {
                    // The words at +768 and +772 past target+540 are subtracted; when +772 is
                    // larger the +104 table call is made and control goes to check_152, otherwise
                    // 10 is written into the +348 word of the target's +1520 object and +112 is
                    // cleared.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                    ctx->SetS32(2, ctx->GetS32(5) + 540);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 768u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 772u));
                    ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
                    if (!(ctx->GetS64(3) > 0L))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 1520u));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 104u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 136u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 140u));
                        uint indirectTarget3 = ctx->GetU32(3);
                        ctx->SetU64(31, 1354012ul);
                        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(indirectTarget3, ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152u));
                        goto check_152;
                    }
                    ctx->SetS32(2, 10);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 348u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 112u, ctx->GetU32(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152u));
                }
            }
        }
    // check_152 is entered with register 2 holding +152. A nonzero value runs the target refresh
    // below when the base+19376+84 word is also nonzero; a zero +84 word jumps to check_116 with
    // +116 already loaded.
    check_152:
        bool condition_v9 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, ctx->GetS32(20) + 19376);
        if (!condition_v9)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 84u));
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 116u));
                goto check_116;
            }
            ctx->SetU64(31, 1354064ul);
            // sub_002BBD00 receives the +84 word in register 4, and its result, copied into
            // register 5, is a candidate target; a zero candidate skips the refresh.
            sub_002BBD00(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152u));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                // A candidate equal to the cached target at +124 needs no switch, so only +152 is
                // reread.
                bool condition_v10 = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetS32(16, ctx->GetS32(21) + 19760);
                if (!condition_v10)
                {
                    ctx->SetU64(31, 1354096ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // sub_0032AC78 receives base+19760 and the candidate, and the target at
                    // base+19760+372 is reread afterwards; when it is now zero or still equals the
                    // cached one, the switch is abandoned at after_target_update.
                    sub_0032AC78(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 372u));
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152u));
                        goto after_target_update;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                    if (ctx->GetU64(3) == ctx->GetU64(2))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152u));
                        goto after_target_update;
                    }
                    // Register 18 becomes register 19 plus 8, the start of the four words cleared
                    // after read_mode_84; it is set here and again below so every route into that
                    // code has it.
                    bool condition_v11 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(18, ctx->GetS32(19) + 8);
                    if (!condition_v11)
                    {
                        // For the outgoing target's +1520 object, sub_00120B38 is asked first;
                        // only when it returns zero is the call made through the table whose
                        // address is that object's first word, using its +320 halfword and +324
                        // target.
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1520u));
                        if (!(ctx->GetU64(16) == ctx->GetU64(0)))
                        {
                            ctx->SetU64(31, 1354148ul);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00120B38(ctx, ram);
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                            }
                            else
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 320u));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 324u));
                                uint indirectTarget4 = ctx->GetU32(3);
                                ctx->SetU64(31, 1354176ul);
                                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(indirectTarget4, ctx, ram);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                            }
                        }
                        // +124 is reread because the calls above may change it; if it still names
                        // a target whose +1520 object exists, that object's +352 and +348 words
                        // are reset below.
                        bool condition_v12 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(18, ctx->GetS32(19) + 8);
                        if (!condition_v12)
                        {
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1520u));
                            bool condition_v13 = ctx->GetU64(16) == ctx->GetU64(0);
                            ctx->SetS32(3, ctx->GetS32(20) + 19376);
                            if (condition_v13)
                            {
                                goto read_mode_84;
                            }
                            // Register 20 receives a fixed float built from two immediate halves;
                            // if the +352 float already equals it, register 2 is set to 9 and only
                            // the two stores at the end of this block run.
                            ctx->SetS32(1, -971243520);
                            ctx->SetU64(1, ctx->GetU64(1) | 16384ul);
                            ctx->SetFpuBits(20, ctx->GetU32(1));
                            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 352u));
                            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[12], ctx->F[20]);
                            if (ctx->Cop1Condition)
                            {
                                ctx->SetS32(2, 9);
                            }
                            else
                            {
                                // Otherwise the fixed float minus the +352 float is brought into a
                                // range: while it is above the upper bound a fixed step is
                                // subtracted, and the loop after this one adds the step while it
                                // is below the lower bound. Each loop stops as soon as the value
                                // is inside, so a difference several steps out takes several
                                // passes.
                                ctx->F[12] = Ps2Float.Sub(ctx->F[20], ctx->F[12]);
                                ctx->SetS32(1, 1078525952);
                                ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                                ctx->SetFpuBits(0, ctx->GetU32(1));
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[12]);
                                if (ctx->Cop1Condition)
                                {
                                    ctx->SetS32(1, 1086914560);
                                    ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                                    ctx->SetFpuBits(1, ctx->GetU32(1));
                                    ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[1]);
                                    while (true)
                                    {
                                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[12]);
                                        if (!ctx->Cop1Condition)
                                        {
                                            break;
                                        }
                                        ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[1]);
                                    }
                                }
                                ctx->SetS32(1, -1068957696);
                                ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                                ctx->SetFpuBits(0, ctx->GetU32(1));
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[0]);
                                if (ctx->Cop1Condition)
                                {
                                    ctx->SetS32(1, 1086914560);
                                    ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                                    ctx->SetFpuBits(1, ctx->GetU32(1));
                                    ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[1]);
                                    while (true)
                                    {
                                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[0]);
                                        if (!ctx->Cop1Condition)
                                        {
                                            break;
                                        }
                                        ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[1]);
                                    }
                                }
                                // The range-limited value goes to sub_0035D6E8 in register 12;
                                // when the result is above a second constant, the same fixed float
                                // is also written to the +1656 word of the +1520 object.
                                ctx->SetU64(31, 1354400ul);
                                sub_0035D6E8(ctx, ram);
                                ctx->SetS32(1, 1053360128);
                                ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                                ctx->SetFpuBits(1, ctx->GetU32(1));
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                                bool condition_v14 = !ctx->Cop1Condition;
                                ctx->SetS32(2, 9);
                                if (!condition_v14)
                                {
                                    ctx->SetS32(1, -971243520);
                                    ctx->SetU64(1, ctx->GetU64(1) | 16384ul);
                                    ctx->SetFpuBits(0, ctx->GetU32(1));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1656u, ctx->GetFpuBits(0));
                                }
                            }
                            // Both routes end by storing the fixed float at +352 and 9 at +348 of
                            // the +1520 object.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 352u, ctx->GetFpuBits(20));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 348u, ctx->GetU32(2));
                        }
                    }
                    // Reached when the cached target was already zero; read_mode_84 is also jumped
                    // to directly, with register 3 already set to base+19376, when the target has
                    // no +1520 object.
                    ctx->SetS32(3, ctx->GetS32(20) + 19376);
                read_mode_84:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 84u));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8u, ctx->GetU32(0));
                    }
                    else
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 80u));
                        ctx->SetU64(31, 1354488ul);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_002E1BC0(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8u, ctx->GetU32(0));
                    }
                    ctx->SetS32(4, ctx->GetS32(21) + 19760);
                    // With register 18 equal to register 19 plus 8, these three stores and the one
                    // above clear register 19's words at +8, +12, +16 and +20.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12u, ctx->GetU32(0));
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(0));
                    // A 12-byte vector is built at the stack pointer for the table call below: the
                    // ints at +200 and +196 of the new target are converted to float and
                    // multiplied by a fixed float held in floating register 2, giving the first
                    // and second words, and the third word is zero.
                    ctx->SetS32(1, 1031798784);
                    ctx->SetFpuBits(2, ctx->GetU32(1));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 372u));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 104u));
                    // The new target from base+19760+372 replaces the cached pointer at +124 only
                    // here, after the old one has been handled above.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 124u, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 372u));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 200u));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 196u));
                    ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
                    // The +104 table entry at +200/+204 is called with the adjusted object pointer
                    // and register 5 pointing at the stack vector, and sub_00176240 then runs on
                    // the object.
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 200u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 204u));
                    uint indirectTarget5 = ctx->GetU32(2);
                    ctx->SetU64(31, 1354588ul);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(indirectTarget5, ctx, ram);
                    ctx->SetU64(31, 1354596ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00176240(ctx, ram);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152u));
            }
        // after_target_update is entered with +152 in register 2. While +152 is set, the counter
        // at +156 only counts down when a target exists at base+19760+372 and the word at
        // base+19376+184 is zero; any other case sets register 4 to 1 and resets at once.
        after_target_update:
            bool condition_v15 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, ctx->GetS32(21) + 19760);
            if (!condition_v15)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 372u));
                bool condition_v16 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                if (!condition_v16)
                {
                    ctx->SetS32(2, ctx->GetS32(20) + 19376);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 184u));
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 156u));
                        goto decrement_timer;
                    }
                }
                ctx->SetS32(4, 1);
                goto check_reset;
            // The counter at +156 is decremented and stored only if it was positive, and register
            // 4 becomes 1 when the new value is zero. Example: 1 becomes 0 and triggers the reset,
            // 3 becomes 2 without one, and 0 or a negative value is left alone with register 4
            // still 0.
            decrement_timer:
                bool condition_v17 = ctx->GetS64(2) <= 0L;
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                if (!condition_v17)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 156u, ctx->GetU32(2));
                    ctx->SetU64(4, (ctx->GetU64(2) < 1ul ? 1ul : 0ul));
                }
            // A reset clears +156 and +152 and passes the base+19376+84 word to sub_002BBCD8, the
            // same steps as the short branch near the top.
            check_reset:
                bool condition_v18 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(20) + 19376);
                if (!condition_v18)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 156u, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 152u, ctx->GetU32(0));
                    ctx->SetU64(31, 1354684ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 84u));
                    sub_002BBCD8(ctx, ram);
                }
            }
        }
        // check_116 is also reached from check_152 when the +84 word is zero, with +116 already in
        // register 2.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 116u));
    check_116:
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 132u));
        }
        else
        {
            // With +116 zero, sub_0014A2E8 decides whether to continue; a zero result ends the
            // function through restore_saved, leaving +164 set. Register 16 is reloaded before the
            // test because that exit expects it restored.
            ctx->SetU64(31, 1354704ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0014A2E8(ctx, ram);
            bool condition_v19 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            if (condition_v19)
            {
                goto restore_saved;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 132u));
        }
        // A nonzero +132 pointer has its +496 word cleared before sub_001761D8 runs on the object.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 496u, ctx->GetU32(0));
        }
        ctx->SetU64(31, 1354732ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_001761D8(ctx, ram);
        // A nonzero result from sub_001761D8 bypasses the +112 state logic entirely and goes to
        // check_188 with +188 loaded.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 188u));
        }
        else
        {
            // With +140 zero, sub_001762C0 is asked first, and only a nonzero answer runs
            // sub_00176250 and then sub_00176260 before +120 is read.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140u));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 120u));
            }
            else
            {
                ctx->SetU64(31, 1354760ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_001762C0(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 120u));
                }
                else
                {
                    ctx->SetU64(31, 1354776ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00176250(ctx, ram);
                    ctx->SetU64(31, 1354784ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00176260(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 120u));
                }
            }
            // A nonzero +120 also skips the state logic and goes to check_188.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 188u));
            }
            else
            {
                ctx->SetS32(2, ctx->GetS32(21) + 19760);
                ctx->SetS32(4, 60);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 504u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 88u));
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 46u));
                // The byte-times-60 value is formed again, but this test asks whether +88 is at
                // most the scaled value, the reverse of the earlier strict test; only then is +112
                // set to 1 and the state logic entered. Example: a byte of 5 gives 300.0, so a +88
                // value of 300.0 or less qualifies.
                long product2 = (long)ctx->GetS32(2) * (long)ctx->GetS32(4);
                ctx->LO = (ulong)(int)product2;
                ctx->HI = (ulong)(int)(product2 >> 32);
                ctx->SetS32(2, (int)product2);
                ctx->SetFpuBits(0, ctx->GetU32(2));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
                bool condition_v20 = !ctx->Cop1Condition;
                ctx->SetS32(2, 1);
                if (!condition_v20)
                {
                    // Register 16 starts at 1 and stays 1 only when +4 is nonzero and sub_00178598
                    // returns zero; a zero +4 or a nonzero result sets it to 0.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 112u, ctx->GetU32(2));
                    bool condition_v21 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(16, 1);
                    if (!condition_v21)
                    {
                        ctx->SetU64(31, 1354872ul);
                        sub_00178598(ctx, ram);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            goto check_flag_s0;
                        }
                    }
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                // A zero register 16 sets the state to 3, which the dispatch below sends straight
                // to check_188 without further work.
                check_flag_s0:
                    if (!(ctx->GetU64(16) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
                    }
                    else
                    {
                        ctx->SetS32(2, 3);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 112u, ctx->GetU32(2));
                        goto reload_state;
                    }
                    // With register 16 still 1, a nonzero +44 sets the state to 2.
                    bool condition_v22 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 2);
                    if (!condition_v22)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 112u, ctx->GetU32(2));
                        goto reload_state;
                    }
                    // Otherwise state 1 survives only if the word at +196 of the target's +1520
                    // object lies between 9 and 14: subtracting 9 and testing unsigned below 6
                    // checks both ends at once. Example: 11 gives 2 and keeps 1; 8 gives -1, huge
                    // as unsigned, and 15 gives 6, so both set the state to 0. Without a target
                    // the state stays 1 untested.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 112u));
                        goto dispatch_state;
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1520u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 196u));
                    ctx->SetS32(2, ctx->GetS32(2) + -9);
                    ctx->SetU64(2, (ctx->GetU64(2) < 6ul ? 1ul : 0ul));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 112u, ctx->GetU32(0));
                    }
                reload_state:
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 112u));
                // dispatch_state: a state of 1 falls through past this block, 0 goes to
                // state_zero, 2 continues just below, and any other value, negative or above 2,
                // goes to check_188.
                dispatch_state:
                    ctx->SetS32(2, 1);
                    bool condition_v23 = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetU64(2, (ctx->GetS64(3) < 2L ? 1ul : 0ul));
                    if (!condition_v23)
                    {
                        bool condition_v24 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, 2);
                        if (!condition_v24)
                        {
                            if (ctx->GetU64(3) == ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                                goto state_zero;
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 188u));
                            goto check_188;
                        }
                        if (!(ctx->GetU64(3) == ctx->GetU64(2)))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 188u));
                            goto check_188;
                        }
                        // State 2 clears +44 and copies the 12 bytes at +32 to +43 over +8 to +19;
                        // each left/right pair moves eight bytes with no alignment requirement,
                        // and the plain word moves the last four.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 44u, ctx->GetU32(0));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 39u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 32u);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 15u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 8u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(3));
                        // If there is a cached target with a +1520 object, its +352 and +348 words
                        // are reset with the same sequence as in the target switch, sharing
                        // finish_angle and store_angle with state 0.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 188u));
                            goto check_188;
                        }
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1520u));
                        if (ctx->GetU64(16) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 188u));
                            goto check_188;
                        }
                        ctx->SetS32(1, -971243520);
                        ctx->SetU64(1, ctx->GetU64(1) | 16384ul);
                        ctx->SetFpuBits(20, ctx->GetU32(1));
                        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 352u));
                        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[12], ctx->F[20]);
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetS32(2, 9);
                            goto store_angle;
                        }
                        ctx->F[12] = Ps2Float.Sub(ctx->F[20], ctx->F[12]);
                        ctx->SetS32(1, 1078525952);
                        ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[12]);
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetS32(1, 1086914560);
                            ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                            ctx->SetFpuBits(1, ctx->GetU32(1));
                            ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[1]);
                            while (true)
                            {
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[12]);
                                if (!ctx->Cop1Condition)
                                {
                                    break;
                                }
                                ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[1]);
                            }
                        }
                        ctx->SetS32(1, -1068957696);
                        ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[0]);
                        if (!ctx->Cop1Condition)
                        {
                            goto finish_angle;
                        }
                        ctx->SetS32(1, 1086914560);
                        ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[1]);
                        while (true)
                        {
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[0]);
                            if (!ctx->Cop1Condition)
                            {
                                break;
                            }
                            ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[1]);
                        }
                        goto finish_angle;
                    }
                    // State 1: with a target, sub_0011FA30 fills a 12-byte buffer at stack +16
                    // from the target's +1520 object, and that buffer overwrites +8 to +19.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1520u));
                        ctx->SetU64(31, 1355280ul);
                        ctx->SetS32(4, ctx->GetS32(29) + 16);
                        sub_0011FA30(ctx, ram);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16u);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(17) + 15u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(17) + 8u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(2));
                    }
                    // sub_0014A4D8 runs on the object in every state-1 case; then, if a target
                    // exists, sub_00308258 receives +4 and its float result is stored at +356 of
                    // the +1520 object loaded into register 16 just before the call.
                    ctx->SetU64(31, 1355312ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_0014A4D8(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 188u));
                        goto check_188;
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                    ctx->SetU64(31, 1355336ul);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1520u));
                    sub_00308258(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 356u, ctx->GetFpuBits(0));
                    goto reload_188;
                // state_zero is entered with +124 in register 2. It does the same fill and copy as
                // state 1, using the buffer at stack +0 instead, and then the +352/+348 reset.
                state_zero:
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 188u));
                        goto check_188;
                    }
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1520u));
                    ctx->SetU64(31, 1355364ul);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_0011FA30(ctx, ram);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(17) + 15u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(17) + 8u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(6));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 188u));
                        goto check_188;
                    }
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1520u));
                    if (ctx->GetU64(16) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 188u));
                        goto check_188;
                    }
                    ctx->SetS32(1, -971243520);
                    ctx->SetU64(1, ctx->GetU64(1) | 16384ul);
                    ctx->SetFpuBits(20, ctx->GetU32(1));
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 352u));
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[12], ctx->F[20]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetS32(2, 9);
                        goto store_angle;
                    }
                    ctx->F[12] = Ps2Float.Sub(ctx->F[20], ctx->F[12]);
                    ctx->SetS32(1, 1078525952);
                    ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[12]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetS32(1, 1086914560);
                        ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[1]);
                        while (true)
                        {
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[12]);
                            if (!ctx->Cop1Condition)
                            {
                                break;
                            }
                            ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[1]);
                        }
                    }
                    ctx->SetS32(1, -1068957696);
                    ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[0]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetS32(1, 1086914560);
                        ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[1]);
                        while (true)
                        {
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[0]);
                            if (!ctx->Cop1Condition)
                            {
                                break;
                            }
                            ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[1]);
                        }
                    }
                // finish_angle is shared by states 0 and 2 and mirrors the test in the target
                // switch, writing the fixed float to +1656 when the result of sub_0035D6E8 is
                // above the constant.
                finish_angle:
                    ctx->SetU64(31, 1355616ul);
                    sub_0035D6E8(ctx, ram);
                    ctx->SetS32(1, 1053360128);
                    ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                    bool condition_v25 = !ctx->Cop1Condition;
                    ctx->SetS32(2, 9);
                    if (!condition_v25)
                    {
                        ctx->SetS32(1, -971243520);
                        ctx->SetU64(1, ctx->GetU64(1) | 16384ul);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1656u, ctx->GetFpuBits(0));
                    }
                store_angle:
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 352u, ctx->GetFpuBits(20));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 348u, ctx->GetU32(2));
                }
            reload_188:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 188u));
            }
        }
    // +188, +192 and +196 are request words: a nonzero one whose checks pass is acted on, cleared,
    // and control then skips the others, so at most one is consumed per call. For +188 and +192 a
    // +172 value below 2 hands over to the next word.
    check_188:
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 192u));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 172u));
            ctx->SetU64(2, (ctx->GetS64(2) < 2L ? 1ul : 0ul));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 192u));
            }
            else
            {
                // Checks shared by all three requests: the base+19376 words at +84 and +80 must be
                // nonzero and sub_002BBE00 must return nonzero, or control goes to check_132; a
                // zero result from sub_002E1A90 sends it to check_84_flags instead.
                ctx->SetS32(16, ctx->GetS32(20) + 19376);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84u));
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 132u));
                    goto check_132;
                }
                ctx->SetU64(31, 1355728ul);
                sub_002BBE00(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 132u));
                    goto check_132;
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 132u));
                    goto check_132;
                }
                ctx->SetU64(31, 1355756ul);
                sub_002E1A90(ctx, ram);
                bool condition_v26 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, ctx->GetS32(17) + 176);
                if (condition_v26)
                {
                    goto check_84_flags;
                }
                // Walks the list whose head is at +176, keeping the cursor at stack +32; each
                // node's first word is compared with +188 and its word at +8 links to the next
                // node. After a match, register 16 takes the first word of the following node, so
                // a match on the last node yields nothing.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 176u));
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(6, ctx->GetS32(29) + 32);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                bool condition_v27 = ctx->GetU64(3) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
                if (!condition_v27)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 188u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    while (true)
                    {
                        bool condition_v28 = !(ctx->GetU64(4) == ctx->GetU64(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                        if (!condition_v28)
                        {
                            bool condition_v29 = ctx->GetU64(2) == ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
                            if (condition_v29)
                            {
                                break;
                            }
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        }
                        else
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                        if (ctx->GetU64(3) == ctx->GetU64(0) || !(ctx->GetU64(16) == ctx->GetU64(0)))
                        {
                            break;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    }
                }
                // With no value found, the fallback is the first word of the node whose address is
                // stored at +180.
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                    bool condition_v30 = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
                    if (!condition_v30)
                    {
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    }
                }
                // sub_00176178 runs on the object; then, if a value was found, a 12-byte block at
                // the stack pointer is set to 0, 0, 1 and passed with that value to sub_003DCED0,
                // passed with +168 to sub_00349418 when register 19 is nonzero, and finally given
                // to sub_003DD0C0.
                ctx->SetU64(31, 1355880ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00176178(ctx, ram);
                bool condition_v31 = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (!condition_v31)
                {
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
                    ctx->SetU64(31, 1355912ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                    sub_003DCED0(ctx, ram);
                    bool condition_v32 = ctx->GetU64(19) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    if (!condition_v32)
                    {
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 168u));
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetS32(6, 1);
                        ctx->SetU64(31, 1355940ul);
                        ctx->SetS32(8, 1);
                        sub_00349418(ctx, ram);
                    }
                    ctx->SetU64(31, 1355948ul);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_003DD0C0(ctx, ram);
                }
                // Clearing +188 marks the request consumed; control then reads +132 and skips the
                // +192 and +196 checks.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 188u, ctx->GetU32(0));
                goto reload_132;
            }
        }
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196u));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 172u));
            ctx->SetU64(2, (ctx->GetS64(2) < 2L ? 1ul : 0ul));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196u));
            }
            else
            {
                ctx->SetS32(16, ctx->GetS32(20) + 19376);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84u));
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 132u));
                    goto check_132;
                }
                ctx->SetU64(31, 1356004ul);
                sub_002BBE00(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 132u));
                    goto check_132;
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 132u));
                    goto check_132;
                }
                ctx->SetU64(31, 1356032ul);
                sub_002E1A90(ctx, ram);
                bool condition_v33 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, ctx->GetS32(17) + 176);
                if (condition_v33)
                {
                    goto check_84_flags;
                }
                // This walk keeps in register 4 the first word of the node visited before the
                // current one, so a match on +192 yields the previous node's first word, or the
                // head's own word when the head matches; stack +36 records the node being left.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 176u));
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(6, ctx->GetS32(29) + 36);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(3));
                bool condition_v34 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                if (!condition_v34)
                {
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 192u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    while (true)
                    {
                        if (!(ctx->GetU64(7) == ctx->GetU64(2)))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(3));
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                        }
                        else
                        {
                            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
                        }
                        if (ctx->GetU64(3) == ctx->GetU64(0) || !(ctx->GetU64(16) == ctx->GetU64(0)))
                        {
                            break;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    }
                }
                // Without a match, the head node's own first word is used.
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 176u));
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(2));
                }
                // The rest matches the +188 case, differing only in the list walk; sub_00349418
                // again receives 1 in registers 6 and 8.
                ctx->SetU64(31, 1356140ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00176178(ctx, ram);
                bool condition_v35 = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (!condition_v35)
                {
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
                    ctx->SetU64(31, 1356172ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                    sub_003DCED0(ctx, ram);
                    bool condition_v36 = ctx->GetU64(19) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    if (!condition_v36)
                    {
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 168u));
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetS32(6, 1);
                        ctx->SetU64(31, 1356200ul);
                        ctx->SetS32(8, 1);
                        sub_00349418(ctx, ram);
                    }
                    ctx->SetU64(31, 1356208ul);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_003DD0C0(ctx, ram);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 192u, ctx->GetU32(0));
                goto reload_132;
            }
        }
        // With +196 zero as well, control goes to check_164, the route taken when no request word
        // was acted on.
        bool condition_v37 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(16, ctx->GetS32(20) + 19376);
        if (condition_v37)
        {
            goto check_164;
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84u));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 132u));
            goto check_132;
        }
        ctx->SetU64(31, 1356244ul);
        sub_002BBE00(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 132u));
            goto check_132;
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 132u));
            goto check_132;
        }
        ctx->SetU64(31, 1356272ul);
        sub_002E1A90(ctx, ram);
        bool condition_v38 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(17) + 176);
        if (!condition_v38)
        {
            // This walk looks for a node whose first word equals +196 and then uses that same
            // value, keeping the cursor at stack +40.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 176u));
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(29) + 40);
            while (true)
            {
                bool condition_v39 = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(2));
                if (condition_v39)
                {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196u));
                bool condition_v40 = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                if (!condition_v40)
                {
                    ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0));
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            }
            // Without a match, the first word of the head node is used, provided the head is not
            // zero.
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 176u));
                bool condition_v41 = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(2));
                if (!condition_v41)
                {
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
            }
            // The calls match the two cases above except that sub_00349418 receives 0 in registers
            // 6 and 8 instead of 1.
            ctx->SetU64(31, 1356360ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00176178(ctx, ram);
            bool condition_v42 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!condition_v42)
            {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
                ctx->SetU64(31, 1356392ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                sub_003DCED0(ctx, ram);
                bool condition_v43 = ctx->GetU64(19) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                if (!condition_v43)
                {
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 168u));
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 1356420ul);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00349418(ctx, ram);
                }
                ctx->SetU64(31, 1356428ul);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_003DD0C0(ctx, ram);
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 196u, ctx->GetU32(0));
            goto reload_132;
        }
    // check_84_flags: register 4 becomes 1 only when the object at +144 of the +84 pointer has
    // nonzero words at +352 and +356 and a zero word at +360; only then does sub_002E1BC0 run with
    // the +80 word and 0. Example: words 1, 1, 0 give 1, while 1, 0 and anything give 0.
    check_84_flags:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 144u));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 132u));
            goto check_132;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 352u));
        bool condition_v44 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        if (!condition_v44)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 356u));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 360u));
                ctx->SetU64(4, (ctx->GetU64(2) < 1ul ? 1ul : 0ul));
            }
        }
        bool condition_v45 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, ctx->GetS32(20) + 19376);
        if (condition_v45)
        {
            goto reload_132;
        }
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 1356504ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 80u));
        sub_002E1BC0(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 132u));
        goto check_132;
    // check_164: +168 is cleared first, so afterwards it reads 1 only when this call finds the
    // vector at +8 changed.
    check_164:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 164u));
        bool condition_v46 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 168u, ctx->GetU32(0));
        if (!condition_v46)
        {
            // The word 21628 bytes below the base is a one-time flag; the first time it is zero it
            // is set to 1 and the three words starting 21640 bytes below the base are zeroed, so a
            // nonzero vector at +8 on that first pass counts as changed.
            ctx->SetS32(4, 5308416);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294945668u));
            bool condition_v47 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(5, 5308416);
            if (!condition_v47)
            {
                ctx->SetS32(2, 1);
                ctx->SetS32(3, ctx->GetS32(5) + -21640);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945668u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4294945656u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(0));
            }
            // The floats at +8, +12 and +16 are compared in order with the three stored words, and
            // register 4 becomes 1 at the first difference. Example: stored 1, 2, 3 against 1, 2,
            // 4 differs only in the third word and still sets it.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            ctx->SetS32(2, ctx->GetS32(17) + 8);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294945656u));
            ctx->SetS32(3, ctx->GetS32(5) + -21640);
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
            bool condition_v48 = !ctx->Cop1Condition;
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            if (!condition_v48)
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                if (!ctx->Cop1Condition)
                {
                    ctx->SetS32(4, 1);
                }
                else
                {
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                    if (!ctx->Cop1Condition)
                    {
                        ctx->SetS32(4, 1);
                    }
                }
            }
            else
            {
                ctx->SetS32(4, 1);
            }
            bool condition_v49 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!condition_v49)
            {
                // On a difference +168 is set to 1 and the 12 bytes at +8 overwrite the stored
                // vector, so the next call compares against this one.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 168u, ctx->GetU32(2));
                ctx->SetS32(3, ctx->GetS32(5) + -21640);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(17) + 15u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(17) + 8u);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(6));
            }
        }
        // sub_002537D0 is called with the cached target and 0, and the signed halfword at +4 of
        // its result decides the next step. Register 21 is reused from here on as a 0 or 1 flag;
        // the base it held is not needed again.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 1356704ul);
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        sub_002537D0(ctx, ram);
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4u));
        // A zero halfword makes sub_001DD860 decide whether to ask sub_002537D0 again; a zero
        // answer goes straight to after_query with register 21 still 0.
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
        }
        else
        {
            ctx->SetU64(31, 1356724ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
            sub_001DD860(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                goto after_query;
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
        }
        ctx->SetU64(31, 1356744ul);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_002537D0(ctx, ram);
        // With a nonzero halfword, sub_00255750 receives the word 22908 bytes below the base; the
        // table at +80 of its result supplies the +176/+180 entry, and if that call returns an
        // object, its own table entry at +312/+316 is called. Register 21 becomes 1 when that last
        // call returns nonzero.
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4u));
        bool condition_v50 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(2, 5308416);
        if (!condition_v50)
        {
            ctx->SetU64(31, 1356764ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388u));
            sub_00255750(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 80u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180u));
            uint indirectTarget6 = ctx->GetU32(5);
            ctx->SetU64(31, 1356784ul);
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(indirectTarget6, ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            if (!(ctx->GetU64(5) == ctx->GetU64(0)))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 312u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 316u));
                uint indirectTarget7 = ctx->GetU32(2);
                ctx->SetU64(31, 1356816ul);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(indirectTarget7, ctx, ram);
                ctx->SetU64(21, (ctx->GetU64(0) < ctx->GetU64(2) ? 1ul : 0ul));
            }
        }
    // after_query: sub_001DB320 receives the word 22912 bytes below the base through register 22;
    // a nonzero result, or any of the zero checks that follow, sends control to check_132.
    after_query:
        ctx->SetU64(31, 1356828ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294944384u));
        sub_001DB320(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 132u));
            goto check_132;
        }
        ctx->SetS32(16, ctx->GetS32(20) + 19376);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84u));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 132u));
            goto check_132;
        }
        ctx->SetU64(31, 1356860ul);
        sub_002BBE00(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 132u));
            goto check_132;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 144u));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 132u));
            goto check_132;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 132u));
            goto check_132;
        }
        // A nonzero +204 also ends this section before any list work.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 204u));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 132u));
            goto check_132;
        }
        // With register 19 nonzero, a 12-byte block at the stack pointer is set to 0, 0, 1, the 1
        // coming from register 18, and filled by sub_0014B7D0 from the object; every route out of
        // this section hands that block to sub_003DD0C0.
        bool condition_v51 = ctx->GetU64(19) == ctx->GetU64(0);
        ctx->SetS32(18, 1);
        if (!condition_v51)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(18));
            ctx->SetU64(31, 1356940ul);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0014B7D0(ctx, ram);
            // When +172 and the sub_003DD120 result for the stack block are both nonzero and
            // register 19's +16 word is zero, sub_00176128 runs with 0, and sub_00176150 receives
            // 1 if sub_003DD120 now returns 2 or more and 0 otherwise. Example: a result of 1
            // passes 0, a result of 3 passes 1.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 172u));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetU64(31, 1356960ul);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_003DD120(ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16u));
                    bool condition_v52 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!condition_v52)
                    {
                        ctx->SetU64(31, 1356988ul);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_00176128(ctx, ram);
                        ctx->SetU64(31, 1356996ul);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_003DD120(ctx, ram);
                        ctx->SetU64(2, (ctx->GetS64(2) < 2L ? 1ul : 0ul));
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 1357012ul);
                        ctx->SetU64(5, ctx->GetU64(2) ^ 1ul);
                        sub_00176150(ctx, ram);
                        ctx->SetU64(31, 1357020ul);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
                        // A nonzero sub_002E1A90 result sets +48 to 1, which makes check_48 run
                        // sub_003DD0C0 and sub_003DCF98 on +176.
                        sub_002E1A90(ctx, ram);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84u));
                        }
                        else
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48u, ctx->GetU32(18));
                            goto reload_48;
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 144u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 352u));
                        bool condition_v53 = ctx->GetU64(2) == ctx->GetU64(0);
                        // The same +352/+356/+360 test as check_84_flags, written here by starting
                        // from register 18's 1 and replacing it with 0 when +360 is nonzero.
                        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!condition_v53)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 356u));
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 360u));
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                if (ctx->GetU64(2) != 0ul)
                                {
                                    ctx->SetU64(4, ctx->GetU64(0));
                                }
                            }
                        }
                        if (ctx->GetU64(4) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u));
                            goto check_48;
                        }
                        // sub_003DD120 is applied to the stack block and to +176; differing
                        // results count as a difference without walking either list.
                        ctx->SetU64(31, 1357092ul);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_003DD120(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 1357104ul);
                        ctx->SetS32(4, ctx->GetS32(17) + 176);
                        sub_003DD120(ctx, ram);
                        if (!(ctx->GetU64(16) == ctx->GetU64(2)))
                        {
                            ctx->SetS32(2, 1);
                        }
                        else
                        {
                            // Otherwise both lists are walked in step, comparing first words and
                            // following the +8 links; register 6 drops to 0 at the first unequal
                            // pair, and register 2 ends as 1 exactly when that happened. An empty
                            // list on either side gives 0. Example: lists 4, 7 and 4, 9 give 1,
                            // identical lists give 0.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                            ctx->SetS32(6, 1);
                            bool condition_v54 = ctx->GetU64(5) == ctx->GetU64(0);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 176u));
                            if (!condition_v54)
                            {
                                bool condition_v55 = ctx->GetU64(4) == ctx->GetU64(0);
                                ctx->SetU64(2, (ctx->GetU64(6) < 1ul ? 1ul : 0ul));
                                if (condition_v55)
                                {
                                    goto apply_match;
                                }
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                while (true)
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                                    ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(3));
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                                    bool condition_v56 = ctx->GetU64(5) == ctx->GetU64(0);
                                    if (ctx->GetU64(2) != 0ul)
                                    {
                                        ctx->SetU64(6, ctx->GetU64(0));
                                    }
                                    if (condition_v56)
                                    {
                                        break;
                                    }
                                    bool condition_v57 = ctx->GetU64(4) == ctx->GetU64(0);
                                    ctx->SetU64(2, (ctx->GetU64(6) < 1ul ? 1ul : 0ul));
                                    if (condition_v57)
                                    {
                                        goto apply_match;
                                    }
                                    if (ctx->GetU64(6) == ctx->GetU64(0))
                                    {
                                        break;
                                    }
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                }
                            }
                            ctx->SetU64(2, (ctx->GetU64(6) < 1ul ? 1ul : 0ul));
                        }
                    // apply_match: a difference sets +200 to 1 and calls sub_002E1BC0 with the +80
                    // word and 1; no difference goes to reload_48 without either.
                    apply_match:
                        bool condition_v58 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, 1);
                        if (condition_v58)
                        {
                            goto reload_48;
                        }
                        ctx->SetS32(3, ctx->GetS32(20) + 19376);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 200u, ctx->GetU32(2));
                        ctx->SetS32(5, 1);
                        ctx->SetU64(31, 1357216ul);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 80u));
                        sub_002E1BC0(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u));
                        goto check_48;
                    }
                }
            }
            // When register 21 was set by the query and register 19's +16 word is zero, +48
            // becomes 1 only if sub_002E1A90 returns nonzero, and the rest of this section is
            // skipped.
            bool condition_v59 = ctx->GetU64(21) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(20) + 19376);
            if (!condition_v59)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16u));
                bool condition_v60 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(20) + 19376);
                if (!condition_v60)
                {
                    ctx->SetU64(31, 1357252ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 80u));
                    sub_002E1A90(ctx, ram);
                    bool condition_v61 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 1);
                    if (!condition_v61)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48u, ctx->GetU32(2));
                    }
                    goto reload_48;
                }
            }
            // Otherwise the +352/+356/+360 test runs again; when it fails, a zero +364 word on the
            // same object together with a zero +16 word in register 19's block sends control to
            // check_48 before +204 is read.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 84u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 144u));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u));
                goto check_48;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 352u));
            bool condition_v62 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            if (!condition_v62)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 356u));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 360u));
                    ctx->SetU64(4, (ctx->GetU64(2) < 1ul ? 1ul : 0ul));
                }
            }
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 204u));
            }
            else
            {
                ctx->SetS32(2, ctx->GetS32(20) + 19376);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 84u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 144u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 364u));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 204u));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16u));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u));
                        goto check_48;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 204u));
                }
            }
            // With +204 still zero, register 19's words at +8 through +20 are cleared, except when
            // its +16 word is set while +168 is zero, and sub_002E1BC0 then runs with the +80 word
            // and 0.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u));
                goto check_48;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16u));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8u, ctx->GetU32(0));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 168u));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u));
                    goto check_48;
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8u, ctx->GetU32(0));
            }
            ctx->SetS32(2, ctx->GetS32(19) + 8);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(20) + 19376);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
            ctx->SetU64(31, 1357432ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 80u));
            sub_002E1BC0(ctx, ram);
        // check_48: a nonzero +48 passes +176 to sub_003DD0C0 and then, together with the stack
        // block, to sub_003DCF98, and sub_0014BF60 follows on the object when sub_002E1A90 returns
        // nonzero.
        reload_48:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u));
        check_48:
            bool condition_v63 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(16, ctx->GetS32(17) + 176);
            if (!condition_v63)
            {
                ctx->SetU64(31, 1357452ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003DD0C0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 1357464ul);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_003DCF98(ctx, ram);
                ctx->SetS32(2, ctx->GetS32(20) + 19376);
                ctx->SetU64(31, 1357476ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 80u));
                sub_002E1A90(ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetU64(31, 1357492ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_0014BF60(ctx, ram);
                }
            }
            // The stack block filled by sub_0014B7D0 reaches sub_003DD0C0 here on every route
            // through this section.
            ctx->SetU64(31, 1357500ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003DD0C0(ctx, ram);
        }
    // check_132: with a nonzero +132, sub_001780F8 fills a 12-byte buffer at the stack pointer
    // from the cached target, with 0 and 1 as its third and fourth arguments.
    reload_132:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 132u));
    check_132:
        bool condition_v64 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(7, 1);
        if (!condition_v64)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 1357528ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001780F8(ctx, ram);
            // If the target has a +1520 object, its table entry at +224/+228 is called with 2 and
            // the buffer; the third buffer word is held in floating register 20 across that call
            // and written back, so only the first two words keep any change the call makes.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1520u));
            bool condition_v65 = ctx->GetU64(7) == ctx->GetU64(0);
            ctx->SetS32(5, 2);
            if (!condition_v65)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 224u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 228u));
                uint indirectTarget8 = ctx->GetU32(2);
                ctx->SetU64(31, 1357572ul);
                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(indirectTarget8, ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(20));
            }
            // After sub_0034E4E0 runs on the +132 object with 3, the 12-byte buffer is copied into
            // that object at +296 to +307 with the same unaligned pair-plus-word pattern.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 132u));
            ctx->SetU64(31, 1357588ul);
            ctx->SetS32(5, 3);
            sub_0034E4E0(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 132u));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 303u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 296u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 304u, ctx->GetU32(5));
            // sub_0033AA80 receives the +132 object and the object's first word, sub_0034EA00
            // receives the +132 object's +356 word and the address of +80, and sub_001249A0
            // receives the +132 object plus 340 and 4.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 132u));
            ctx->SetU64(31, 1357628ul);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            sub_0033AA80(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 132u));
            ctx->SetS32(5, ctx->GetS32(17) + 80);
            ctx->SetU64(31, 1357644ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 356u));
            sub_0034EA00(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 132u));
            ctx->SetS32(5, 4);
            ctx->SetU64(31, 1357660ul);
            ctx->SetS32(4, ctx->GetS32(4) + 340);
            sub_001249A0(ctx, ram);
            // Both outcomes of sub_001249A0 lead to the same sub_001761D8 call on the object.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetU64(31, 1357676ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_001761D8(ctx, ram);
            }
            else
            {
                ctx->SetU64(31, 1357692ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_001761D8(ctx, ram);
            }
        }
        // A nonzero pointer at +4 whose +1780 word equals 2 is passed to sub_003457E8 with 1.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        bool condition_v66 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, 2);
        if (!condition_v66)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1780u));
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                ctx->SetU64(31, 1357724ul);
                ctx->SetS32(5, 1);
                sub_003457E8(ctx, ram);
            }
        }
        // +164 is cleared only on this full route; the early exits to restore_s0 and restore_saved
        // leave it set.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 164u, ctx->GetU32(0));
    // restore_s0 reloads register 16; the jumps straight to restore_saved reload it themselves
    // first.
    restore_s0:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
    // Each saved register, the return address and floating register 20 come back from the offsets
    // used at entry, the 192 bytes are released, and RuntimeDispatcher.OnReturn receives the
    // restored return address.
    restore_saved:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
