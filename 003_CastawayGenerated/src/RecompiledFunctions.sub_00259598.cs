/*
 * Builds one of several objects chosen by the 32-bit value in a1 (register 5) and a variant number
 * in a2 (register 6), calls a method on that object with the saved a1 and a3, and returns that
 * method's result in v0 (register 2). After the entry check, s0–s4 and ra are saved in a 144-byte
 * frame, and a tree of equality and unsigned less-than tests on a1 picks a handler. Each handler
 * tests a2 and gets its object from sub_003C03B0, from a free-list pop with a fallback pair of
 * calls, or from a call through a static table on a temporary at sp+16. The stack word at sp+0 is
 * the current-object slot: the new object is passed to its table slot +16/+20, a previous occupant
 * to slot +24/+28, and the new one is stored there. An unmatched value or variant leaves sp+0 at
 * zero, so the function returns 0.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 functions - auto-generated from guest assembly.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in the emulated registers held by ctx, and ram is the base that every
    /// Ps2Memory read and write indexes. Register 0 always reads as zero, so "x = y + reg0" is a
    /// plain move and writing reg0 clears a field.
    /// </summary>
    public static unsafe void sub_00259598(CpuContext* ctx, byte* ram)
    {
        // Each branch condition is stored here before the next statement runs, because that
        // statement often overwrites register 2, which the condition read. Keep each capture above
        // the statement that follows it.
        bool taken;
        // Holds a function address loaded from memory, which is then passed to
        // RuntimeDispatcher.CallIndirect.
        uint target;

        // When RuntimeDispatcher.CheckEntry returns true for this function's address, the method
        // returns at once, before any stack or register change made below.
        if (RuntimeDispatcher.CheckEntry(2463128u, ctx, ram)) return;
        // Frame layout: sp+0 is the current-object slot, sp+16 is a temporary object, sp+48 holds
        // ra, and sp+64 to sp+143 hold five 16-byte register saves. The matching add is in the
        // epilogue at LtrgtL31.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        // Each key is built in two steps: an upper value is set here and low bits are ORed in two
        // statements later. Every constant in the comparison tree uses this same pattern.
        ctx->SetS32(2, 1274740736);
        // The full 128-bit s3 is saved before s3 is reused to hold the a1 value for the rest of
        // the method.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        ctx->SetU64(2, ctx->GetU64(2) | 8404ul);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
        // s3 keeps a1 because a1 is overwritten by later calls, yet it is still needed for every
        // comparison and as the second argument of the final method call.
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        // s4 keeps a3, which is passed back as a2 in the final call at LtrgtL30.
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        // ra must be saved because the handlers make calls that overwrite register 31. It is
        // restored at LtrgtL31 before RuntimeDispatcher.OnReturn.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        // An exact match on the first key skips the whole tree and goes to the 32-byte object
        // built after the outer if.
        taken = ctx->GetU64(19) == ctx->GetU64(2);
        // The current-object slot starts empty. Every exit reads it back, so a path that builds
        // nothing returns 0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        // For a non-matching value, register 2 is reused for the unsigned less-than result, and
        // then for the next key.
        if (!taken)
        {
            // Register 2 becomes 1 when the first key is below a1, selecting the upper half of the
            // tree. Otherwise the lower half is searched.
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(19) ? 1 : 0));
            // The less-than result is captured before register 2 is reloaded with the upper part
            // of the next key.
            taken = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 1811087360);
            if (!taken)
            {
                // Lower half: a1 is below the first key. This key is built the same way, then
                // tested for equality and for order.
                ctx->SetS32(2, 736886784);
                ctx->SetU64(2, ctx->GetU64(2) | 35334ul);
                taken = ctx->GetU64(19) == ctx->GetU64(2);
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(19) ? 1 : 0));
                // An equal value goes to LtrgtL3. The equality was captured before register 2 was
                // replaced by the less-than flag.
                if (taken) goto LtrgtL3;
                taken = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, 738394112);
                // When a1 is below this key, only one candidate remains, at 736821248 | 9254. When
                // a1 is above it, two candidates remain, tested by equality only.
                if (!taken)
                {
                    // A match on this key selects LtrgtL17. Any other value here matches no key.
                    ctx->SetS32(2, 736821248);
                    ctx->SetU64(2, ctx->GetU64(2) | 9254ul);
                    taken = ctx->GetU64(19) == ctx->GetU64(2);
                    // Register 7 is loaded from sp+0 (still zero) before leaving for LtrgtL30,
                    // which then returns 0.
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    if (taken) goto LtrgtL17;
                    goto LtrgtL30;
                }
                // The upper part was already loaded into register 2 before the branch, so only the
                // low bits are ORed here. A match goes to LtrgtL23.
                ctx->SetU64(2, ctx->GetU64(2) | 1875ul);
                taken = ctx->GetU64(19) == ctx->GetU64(2);
                ctx->SetS32(2, 1273167872);
                if (taken) goto LtrgtL23;
                // The last candidate on this side. A match goes to LtrgtL6, and anything else ends
                // with a zero result.
                ctx->SetU64(2, ctx->GetU64(2) | 18658ul);
                taken = ctx->GetU64(19) == ctx->GetU64(2);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                if (taken) goto LtrgtL6;
                goto LtrgtL30;
            }
            // Upper half of the tree: a1 is above the first key. Equality here selects LtrgtL9.
            ctx->SetU64(2, ctx->GetU64(2) | 8752ul);
            taken = ctx->GetU64(19) == ctx->GetU64(2);
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(19) ? 1 : 0));
            if (taken) goto LtrgtL9;
            taken = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 1807941632);
            // a1 is below this key: the candidates are 1807941632 | 31685 (LtrgtL0) and 1810956288
            // | 30838 (LtrgtL20).
            if (!taken)
            {
                // The upper part 1807941632 was loaded before the branch. Only the low bits are
                // added here.
                ctx->SetU64(2, ctx->GetU64(2) | 31685ul);
                taken = ctx->GetU64(19) == ctx->GetU64(2);
                ctx->SetS32(2, 1810956288);
                if (taken) goto LtrgtL0;
                ctx->SetU64(2, ctx->GetU64(2) | 30838ul);
                taken = ctx->GetU64(19) == ctx->GetU64(2);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                if (taken) goto LtrgtL20;
                goto LtrgtL30;
            }
            // a1 is above this key: the candidates are -1624571904 | 49436 (LtrgtL15) and
            // -338165760 | 51892 (LtrgtL12). The negative upper parts are sign-extended, so the
            // comparisons run on the 64-bit register values.
            ctx->SetS32(2, -1624571904);
            ctx->SetU64(2, ctx->GetU64(2) | 49436ul);
            taken = ctx->GetU64(19) == ctx->GetU64(2);
            // Register 2 is preloaded with 1 because LtrgtL15 compares a2 against register 2
            // without setting it.
            ctx->SetS32(2, 1);
            if (taken) goto LtrgtL15;
            // This is the last candidate in the upper half. Any value that reaches here without
            // matching it returns 0.
            ctx->SetS32(2, -338165760);
            ctx->SetU64(2, ctx->GetU64(2) | 51892ul);
            taken = ctx->GetU64(19) == ctx->GetU64(2);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (taken) goto LtrgtL12;
            goto LtrgtL30;

        // LtrgtL0: a2 selects one of three static tables at offsets from 4980736. a2 = 1 uses
        // -10728, 0 uses -10696, and 2 uses -10760. Every other value, including negative ones,
        // exits with a zero result.
        LtrgtL0:
            ctx->SetS32(2, 1);
            taken = ctx->GetU64(6) == ctx->GetU64(2);
            ctx->SetS32(3, 4980736);
            if (!taken)
            {
                // This is a signed test. For example, a2 = -1 takes the less-than-2 side, fails
                // the equal-to-zero test and exits.
                ctx->SetU64(2, (ulong)(ctx->GetS64(6) < 2L ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    // Here a2 is at least 2, and only exactly 2 proceeds, to LtrgtL2.
                    ctx->SetS32(2, 2);
                }
                else
                {
                    // On this side a2 is 0 or negative. Only 0 goes to LtrgtL1.
                    taken = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    if (taken) goto LtrgtL1;
                    goto LtrgtL30;
                }
                taken = ctx->GetU64(6) == ctx->GetU64(2);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                if (taken) goto LtrgtL2;
                goto LtrgtL30;
            // LtrgtL1 handles a2 == 0 for key LtrgtL0, using the table at 4980736 - 10696.
            LtrgtL1:
                ctx->SetS32(3, 4980736);
                // The temporary at sp+16 acts as an object whose first word is the table address.
                // a0 = sp+16 plus the sign-extended halfword at table+8, so a halfword of 0 leaves
                // a0 = sp+16.
                ctx->SetS32(5, ctx->GetS32(29) + 16);
                ctx->SetS32(3, ctx->GetS32(3) + -10696);
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                // The function called is the word at table+12. Its v0 result becomes the object
                // pointer.
                target = ctx->GetU32(2);
                // Register 31 is given the address just after this call point, as a MIPS call
                // would set it. Every call below is preceded by the same step.
                ctx->SetU64(31, 2463452ul);
                // The table address is written into the temporary before the call, so the callee
                // sees a filled first word.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(3));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                // The returned pointer becomes the new object in s0. sp+0 is loaded into register
                // 2 for the same-object test at LtrgtL25.
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                goto LtrgtL25;
            }
            // The a2 == 1 path of LtrgtL0. Register 3 was set to 4980736 before the branch, and
            // this step moves it to the table at offset -10728.
            ctx->SetS32(5, ctx->GetS32(29) + 16);
            ctx->SetS32(3, ctx->GetS32(3) + -10728);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            target = ctx->GetU32(2);
            ctx->SetU64(31, 2463492ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(3));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            goto LtrgtL25;

        // LtrgtL2 handles a2 == 2 for LtrgtL0. It has the same temporary-object call as above, but
        // through the table at offset -10760.
        LtrgtL2:
            ctx->SetS32(3, 4980736);
            ctx->SetS32(5, ctx->GetS32(29) + 16);
            ctx->SetS32(3, ctx->GetS32(3) + -10760);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            target = ctx->GetU32(2);
            ctx->SetU64(31, 2463536ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(3));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            goto LtrgtL25;

        // LtrgtL3 follows the same three-way pattern as LtrgtL0, with tables at -10792 for a2 = 0,
        // -10824 for 1 and -10856 for 2. Other values return 0.
        LtrgtL3:
            ctx->SetS32(2, 1);
            taken = ctx->GetU64(6) == ctx->GetU64(2);
            ctx->SetS32(3, 4980736);
            if (!taken)
            {
                ctx->SetU64(2, (ulong)(ctx->GetS64(6) < 2L ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, 2);
                }
                else
                {
                    taken = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    if (taken) goto LtrgtL4;
                    goto LtrgtL30;
                }
                taken = ctx->GetU64(6) == ctx->GetU64(2);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                if (taken) goto LtrgtL5;
                goto LtrgtL30;
            LtrgtL4:
                ctx->SetS32(3, 4980736);
                ctx->SetS32(5, ctx->GetS32(29) + 16);
                ctx->SetS32(3, ctx->GetS32(3) + -10792);
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                target = ctx->GetU32(2);
                ctx->SetU64(31, 2463636ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(3));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                goto LtrgtL25;
            }
            ctx->SetS32(5, ctx->GetS32(29) + 16);
            ctx->SetS32(3, ctx->GetS32(3) + -10824);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            target = ctx->GetU32(2);
            ctx->SetU64(31, 2463676ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(3));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            goto LtrgtL25;

        LtrgtL5:
            ctx->SetS32(3, 4980736);
            ctx->SetS32(5, ctx->GetS32(29) + 16);
            ctx->SetS32(3, ctx->GetS32(3) + -10856);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            target = ctx->GetU32(2);
            ctx->SetU64(31, 2463720ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(3));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            goto LtrgtL25;

        // LtrgtL6 follows the same three-way pattern, with tables at -10888 for a2 = 0, -10920 for
        // 1 and -10952 for 2.
        LtrgtL6:
            ctx->SetS32(2, 1);
            taken = ctx->GetU64(6) == ctx->GetU64(2);
            ctx->SetS32(3, 4980736);
            if (!taken)
            {
                ctx->SetU64(2, (ulong)(ctx->GetS64(6) < 2L ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, 2);
                }
                else
                {
                    taken = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    if (taken) goto LtrgtL7;
                    goto LtrgtL30;
                }
                taken = ctx->GetU64(6) == ctx->GetU64(2);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                if (taken) goto LtrgtL8;
                goto LtrgtL30;
            LtrgtL7:
                ctx->SetS32(3, 4980736);
                ctx->SetS32(5, ctx->GetS32(29) + 16);
                ctx->SetS32(3, ctx->GetS32(3) + -10888);
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                target = ctx->GetU32(2);
                ctx->SetU64(31, 2463820ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(3));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                goto LtrgtL25;
            }
            ctx->SetS32(5, ctx->GetS32(29) + 16);
            ctx->SetS32(3, ctx->GetS32(3) + -10920);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            target = ctx->GetU32(2);
            ctx->SetU64(31, 2463860ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(3));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            goto LtrgtL25;

        LtrgtL8:
            ctx->SetS32(3, 4980736);
            ctx->SetS32(5, ctx->GetS32(29) + 16);
            ctx->SetS32(3, ctx->GetS32(3) + -10952);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            target = ctx->GetU32(2);
            ctx->SetU64(31, 2463904ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(3));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            goto LtrgtL25;

        // LtrgtL9 follows the same three-way pattern, with tables at -10984 for a2 = 0, -11016 for
        // 1 and -11048 for 2.
        LtrgtL9:
            ctx->SetS32(2, 1);
            taken = ctx->GetU64(6) == ctx->GetU64(2);
            ctx->SetS32(3, 4980736);
            if (!taken)
            {
                ctx->SetU64(2, (ulong)(ctx->GetS64(6) < 2L ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, 2);
                }
                else
                {
                    taken = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    if (taken) goto LtrgtL10;
                    goto LtrgtL30;
                }
                taken = ctx->GetU64(6) == ctx->GetU64(2);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                if (taken) goto LtrgtL11;
                goto LtrgtL30;
            LtrgtL10:
                ctx->SetS32(3, 4980736);
                ctx->SetS32(5, ctx->GetS32(29) + 16);
                ctx->SetS32(3, ctx->GetS32(3) + -10984);
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                target = ctx->GetU32(2);
                ctx->SetU64(31, 2464004ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(3));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                goto LtrgtL25;
            }
            ctx->SetS32(5, ctx->GetS32(29) + 16);
            ctx->SetS32(3, ctx->GetS32(3) + -11016);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            target = ctx->GetU32(2);
            ctx->SetU64(31, 2464044ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(3));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            goto LtrgtL25;

        LtrgtL11:
            ctx->SetS32(3, 4980736);
            ctx->SetS32(5, ctx->GetS32(29) + 16);
            ctx->SetS32(3, ctx->GetS32(3) + -11048);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            target = ctx->GetU32(2);
            ctx->SetU64(31, 2464088ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(3));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            goto LtrgtL25;

        // LtrgtL12: a2 == 0 builds a block here, a2 == 1 goes to LtrgtL14, and every other value
        // exits with zero.
        LtrgtL12:
            taken = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!taken)
            {
                taken = ctx->GetU64(6) == ctx->GetU64(2);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                if (taken) goto LtrgtL14;
                goto LtrgtL30;
            }
            // Register 5 points at a static record whose word at +8 is the head of a list. A
            // nonzero head is popped by storing its word at +4 as the new head.
            ctx->SetS32(2, 5308416);
            ctx->SetS32(5, ctx->GetS32(2) + 2456);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
            taken = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 2 gets the upper part of a marker value. The marker is completed by ORing
            // 21333 and is written into the popped block's first word.
            ctx->SetS32(2, 1145372672);
            if (!taken)
            {
                // The popped block's +4 word is the next entry, so it is read before the record's
                // +8 word is overwritten.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                ctx->SetU64(2, ctx->GetU64(2) | 21333ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(3));
                taken = ctx->GetU64(4) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                if (!taken)
                {
                    // The popped block becomes the object in s0, and the fallback calls are
                    // skipped.
                    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
                    goto LtrgtL13;
                }
            }
            // If the list is empty, the block comes from sub_003BFB58, called with sub_003BD250's
            // result in a0, 32 in a1 and 0 in a2.
            ctx->SetU64(31, 2464180ul);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 32);
            ctx->SetU64(31, 2464196ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // LtrgtL13 is initialization shared by both sources. sub_0025B8D0 receives the block
        // first, and then the block's first word is set to the table at 4980736 - 9896, replacing
        // any marker written by the pop.
        LtrgtL13:
            ctx->SetU64(31, 2464208ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0025B8D0(ctx, ram);
            ctx->SetS32(3, 4980736);
            // The +28 word is cleared after sub_0025B8D0 returns, so whatever that call stored
            // there is reset.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(3) + -9896);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            // Register 3 still holds the table address just stored, so LtrgtL27 can use it without
            // reading it back from the object.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            taken = ctx->GetU64(16) == ctx->GetU64(2);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            // If the block is already the current object, the reference calls are skipped and
            // control goes straight to the final call.
            if (taken) goto LtrgtL30;
            taken = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (taken) goto LtrgtL28;
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
            goto LtrgtL27;

        // LtrgtL14 builds from the pointer returned by sub_003C03B0 with a0 = 100. sub_0025B8D0
        // runs on it and its first word becomes the table at -10024. Then sub_00262B80(base+24,
        // base+32, 64) and sub_00262BE0(base+24, 4980736 - 12560, -1) are called.
        LtrgtL14:
            ctx->SetU64(31, 2464260ul);
            ctx->SetS32(4, 100);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 2464276ul);
            ctx->SetS32(17, ctx->GetS32(18) + 24);
            sub_0025B8D0(ctx, ram);
            ctx->SetS32(3, 4980736);
            // Here s0 serves only as a holder for the static address passed to sub_00262BE0. In
            // this path the object is s2, and s1 holds base+24 across both calls.
            ctx->SetS32(16, 4980736);
            ctx->SetS32(3, ctx->GetS32(3) + -10024);
            ctx->SetS32(16, ctx->GetS32(16) + -12560);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(18) + 32);
            ctx->SetU64(31, 2464312ul);
            ctx->SetS32(6, 64);
            // The 64 and the -1 passed in a2 are used only by the callees and are not interpreted
            // here.
            sub_00262B80(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2464328ul);
            ctx->SetS32(6, -1);
            sub_00262BE0(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            taken = ctx->GetU64(18) == ctx->GetU64(2);
            // The +96 word is cleared before the branch, so it is zero on every exit from this
            // path.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 96u, ctx->GetU32(0));
            if (taken) goto LtrgtL29;
            taken = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (taken) goto LtrgtL22;
            // Register 3 was reused after the table was stored, so the table pointer is read back
            // from the object before its +16/+20 slot is used.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
            goto LtrgtL21;

        // LtrgtL15 is entered with register 2 = 1. a2 == 1 builds here, a2 == 3 goes to LtrgtL16,
        // and anything else returns 0.
        LtrgtL15:
            if (ctx->GetU64(6) != ctx->GetU64(2))
            {
                // Register 2 is now 3 for the second equality test on a2.
                ctx->SetS32(2, 3);
                taken = ctx->GetU64(6) == ctx->GetU64(2);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                if (taken) goto LtrgtL16;
                goto LtrgtL30;
            }
            // sub_003C03B0 gets 20 in a0. Its return value is passed as a0 to sub_00246768, whose
            // v0 becomes the object in s0.
            ctx->SetU64(31, 2464400ul);
            ctx->SetS32(4, 20);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2464408ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00246768(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            goto LtrgtL25;

        // LtrgtL16 works like the a2 == 1 case of LtrgtL15, but passes 32 to sub_003C03B0 and its
        // result to sub_00246508.
        LtrgtL16:
            ctx->SetU64(31, 2464428ul);
            ctx->SetS32(4, 32);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2464436ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00246508(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            goto LtrgtL25;

        // LtrgtL17: a2 == 1 builds a 100-byte-request object inline, a2 == 3 goes to the
        // list-based LtrgtL18, and other values return 0.
        LtrgtL17:
            ctx->SetS32(2, 1);
            taken = ctx->GetU64(6) == ctx->GetU64(2);
            // This value of 3 is loaded after a2 == 1 was captured. It is used only when a2 is not
            // 1.
            ctx->SetS32(2, 3);
            if (!taken)
            {
                taken = ctx->GetU64(6) == ctx->GetU64(2);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                if (taken) goto LtrgtL18;
                goto LtrgtL30;
            }
            ctx->SetU64(31, 2464484ul);
            ctx->SetS32(4, 100);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            // Layout built here: the first word is the table at -10248, the +4 halfword and +8
            // word are cleared, and sub_00262B80 and sub_00262BE0 run on base+12. After that, +84
            // is cleared and sub_0025C5B8(base+88, 0, 0) is called.
            ctx->SetS32(16, 4980736);
            ctx->SetS32(2, 4980736);
            ctx->SetS32(17, ctx->GetS32(18) + 12);
            ctx->SetS32(2, ctx->GetS32(2) + -10248);
            ctx->SetS32(16, ctx->GetS32(16) + -12560);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(18) + 20);
            ctx->SetS32(6, 64);
            // This first word is a temporary table that the table at -10488 replaces once the
            // calls below have run.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 4u, (ushort)ctx->GetU32(0));
            ctx->SetU64(31, 2464536ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(0));
            sub_00262B80(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2464552ul);
            ctx->SetS32(6, -1);
            sub_00262BE0(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 84u, ctx->GetU32(0));
            ctx->SetS32(4, ctx->GetS32(18) + 88);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2464572ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // a1 and a2 are both zero for this call, and a0 points 88 bytes into the object.
            sub_0025C5B8(ctx, ram);
            ctx->SetS32(3, 4980736);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(3, ctx->GetS32(3) + -10488);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 96u, ctx->GetU32(0));
            taken = ctx->GetU64(18) == ctx->GetU64(2);
            // The final table pointer is stored only after all sub-calls, and register 3 keeps it
            // for LtrgtL21.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
            if (taken) goto LtrgtL29;
            taken = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (taken) goto LtrgtL22;
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
            goto LtrgtL21;

        // LtrgtL18 uses the same list pop as LtrgtL12, but with the record at 5308416 + 2488. Its
        // fallback passes 104 to sub_003BFB58.
        LtrgtL18:
            ctx->SetS32(2, 5308416);
            ctx->SetS32(5, ctx->GetS32(2) + 2488);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
            taken = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 1145372672);
            if (!taken)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                ctx->SetU64(2, ctx->GetU64(2) | 21333ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(3));
                taken = ctx->GetU64(4) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                if (!taken)
                {
                    ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
                    goto LtrgtL19;
                }
            }
            // The list was empty, so the block comes from sub_003BFB58 with sub_003BD250's result,
            // 104 and 0 as its arguments.
            ctx->SetU64(31, 2464672ul);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 104);
            ctx->SetU64(31, 2464688ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        // LtrgtL19 repeats the field setup of the a2 == 1 path of LtrgtL17. It also clears +100
        // and ends with the table at -10368.
        LtrgtL19:
            ctx->SetS32(2, 4980736);
            ctx->SetS32(17, ctx->GetS32(18) + 12);
            ctx->SetS32(2, ctx->GetS32(2) + -10248);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 4u, (ushort)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(0));
            ctx->SetS32(16, 4980736);
            ctx->SetS32(16, ctx->GetS32(16) + -12560);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(18) + 20);
            ctx->SetS32(6, 64);
            ctx->SetU64(31, 2464740ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
            sub_00262B80(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2464756ul);
            ctx->SetS32(6, -1);
            sub_00262BE0(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 84u, ctx->GetU32(0));
            ctx->SetS32(4, ctx->GetS32(18) + 88);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2464776ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0025C5B8(ctx, ram);
            ctx->SetS32(3, 4980736);
            // Both +100 and +96 are cleared before the first word takes its final table value.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 100u, ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(3) + -10368);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 96u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            taken = ctx->GetU64(18) == ctx->GetU64(2);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (taken) goto LtrgtL30;
            taken = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (taken) goto LtrgtL22;
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
            goto LtrgtL21;
        }
        // This path handles a1 equal to the first key, for any a2. It builds an object from
        // sub_003C03B0 called with a0 = 32.
        ctx->SetU64(31, 2464836ul);
        ctx->SetS32(4, 32);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // The object's first word is the table at 4980736 - 10128. The part at +4 is filled
        // through register 7 = base+4.
        ctx->SetS32(3, 4849664);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
        ctx->SetS32(2, ctx->GetS32(2) + -10128);
        ctx->SetS32(7, ctx->GetS32(16) + 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        // Register 3 is set to 4849664 + 18880. The words at base+4 and base+8 both get this
        // address.
        ctx->SetS32(3, ctx->GetS32(3) + 18880);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4u, ctx->GetU32(0));
        ctx->SetS32(4, 4980736);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8u, ctx->GetU32(0));
        ctx->SetS32(8, ctx->GetS32(4) + -12560);
        // The word at base+12 is set from base+4 plus 1. For example, if register 3 is X, then
        // base+4 = X, base+8 = X and base+12 = X + 1.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
        ctx->SetU64(6, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4u, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        // The offset 4294954736 is 2^32 - 12560, so 32-bit address arithmetic wraps it to register
        // 4 - 12560, the same address held in register 8. This reads that address's first byte,
        // sign-extended.
        ctx->SetS32(5, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 4294954736u));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        // The write to base+12 uses the value read back from base+4, so it depends on the store to
        // base+4 just before.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8u, ctx->GetU32(2));
        // The remaining fields are cleared: the word at +20, the halfword at +24, the bytes at +26
        // and +27, and the word at +28.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 24u, (ushort)ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 26u, (byte)ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 27u, (byte)ctx->GetU32(0));
        taken = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(0));
        // If the first byte is zero, register 6 stays equal to register 8. Otherwise the scan
        // starts one byte later.
        if (!taken)
        {
            // The loop advances until it reads a zero byte, so register 6 ends at the terminator.
            // For example, with bytes 'a','b',0 at register 8, register 6 = register 8 + 2.
            ctx->SetS32(6, ctx->GetS32(6) + 1);
            while (true)
            {
                ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(6, ctx->GetS32(6) + 1);
            }
        }
        // sub_0025D9E0 receives base+4 in a0, the start of the bytes in a1 and their end in a2.
        ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
        ctx->SetU64(31, 2464980ul);
        ctx->SetU64(5, ctx->GetU64(8) + ctx->GetU64(0));
        sub_0025D9E0(ctx, ram);
        // If the object equals sp+0, the reference calls are skipped. Otherwise LtrgtL26 runs them
        // and stores the object.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        taken = ctx->GetU64(16) == ctx->GetU64(3);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (taken) goto LtrgtL30;
        goto LtrgtL26;

    // LtrgtL20 builds only when a2 == 0. Any other a2 exits with register 7, loaded from sp+0
    // earlier, which is zero.
    LtrgtL20:
        if (ctx->GetU64(6) != ctx->GetU64(0)) goto LtrgtL30;
        ctx->SetU64(31, 2465016ul);
        // The object comes from sub_003C03B0 with a0 = 92. Its first word is the table at -30584
        // while sub_00262B80(base+4, base+12, 64) and sub_00262BE0(base+4, 4980736 - 12560, -1)
        // run.
        ctx->SetS32(4, 92);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(16, 4980736);
        ctx->SetS32(2, 4980736);
        ctx->SetS32(17, ctx->GetS32(18) + 4);
        ctx->SetS32(2, ctx->GetS32(2) + -30584);
        ctx->SetS32(16, ctx->GetS32(16) + -12560);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(18) + 12);
        ctx->SetS32(6, 64);
        ctx->SetU64(31, 2465060ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
        sub_00262B80(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2465076ul);
        ctx->SetS32(6, -1);
        sub_00262BE0(ctx, ram);
        // Register 5 will become the final table at 4915200 + 28248, replacing the first word
        // stored before the calls.
        ctx->SetS32(2, 4915200);
        // -65536 is 0xFFFF0000, and ORing 65535 gives 0xFFFFFFFF, so the +80 word is set to -1.
        ctx->SetS32(3, -65536);
        // Register 5 keeps the table address, so the +16/+20 slot below can be read without
        // loading the first word back.
        ctx->SetS32(5, ctx->GetS32(2) + 28248);
        ctx->SetU64(3, ctx->GetU64(3) | 65535ul);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 80u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 76u, ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 84u, (ushort)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(5));
        taken = ctx->GetU64(18) == ctx->GetU64(2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 88u, ctx->GetU32(0));
        if (taken) goto LtrgtL29;
        // A null object skips the +16/+20 call. It goes straight to releasing any previous
        // occupant of sp+0.
        if (ctx->GetU64(18) == ctx->GetU64(0))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            goto LtrgtL22;
        }
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 16u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20u));
    // LtrgtL21 calls slot +16/+20 on the new object in s2. a0 = s2 plus the halfword in register
    // 4, and target = the word from table+20. Then sp+0 is read into a1.
    LtrgtL21:
        target = ctx->GetU32(2);
        ctx->SetU64(31, 2465144ul);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
    // LtrgtL22: if sp+0 is empty, s2 is simply stored there. Otherwise the previous object's slot
    // +24/+28 is called first.
    LtrgtL22:
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(18));
            goto LtrgtL29;
        }
        // The previous object's table is read from its first word. a0 is adjusted by the halfword
        // at table+24, and the word at table+28 is the function called.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        target = ctx->GetU32(2);
        ctx->SetU64(31, 2465176ul);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(18));
        goto LtrgtL29;

    // LtrgtL23: a2 == 0 builds here, a2 == 1 goes to LtrgtL24, and other values return 0.
    LtrgtL23:
        taken = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!taken)
        {
            taken = ctx->GetU64(6) == ctx->GetU64(2);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (taken) goto LtrgtL24;
            goto LtrgtL30;
        }
        // The object comes from sub_003C03B0 with a0 = 96 and is passed to sub_001E1C70. Then +92
        // is cleared and the first word is set to the table at -32544.
        ctx->SetU64(31, 2465216ul);
        ctx->SetS32(4, 96);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2465228ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001E1C70(ctx, ram);
        ctx->SetS32(3, 4980736);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(3, ctx->GetS32(3) + -32544);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 92u, ctx->GetU32(0));
        taken = ctx->GetU64(16) == ctx->GetU64(2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        if (taken) goto LtrgtL29;
        taken = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (taken) goto LtrgtL28;
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        goto LtrgtL27;

    // LtrgtL24: the object comes from sub_003C03B0 with a0 = 104, then passes through
    // sub_001E1C70. The words at +84, +88, +92 and +100 are cleared, and the first word is set to
    // the table at -32704.
    LtrgtL24:
        ctx->SetU64(31, 2465276ul);
        ctx->SetS32(4, 104);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2465288ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001E1C70(ctx, ram);
        ctx->SetS32(3, 4980736);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 84u, ctx->GetU32(0));
        ctx->SetS32(3, ctx->GetS32(3) + -32704);
        // Register 4 = base+84, so its +8 and +4 offsets clear base+92 and base+88.
        ctx->SetS32(4, ctx->GetS32(16) + 84);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 100u, ctx->GetU32(0));
    // LtrgtL25 is the shared tail for objects held in s0. If the object equals sp+0, both
    // reference calls are skipped.
    LtrgtL25:
        taken = ctx->GetU64(16) == ctx->GetU64(2);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (taken) goto LtrgtL30;
    // LtrgtL26: a null object goes to LtrgtL28. Otherwise the table and its +16 halfword are
    // loaded for LtrgtL27.
    LtrgtL26:
        taken = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (taken) goto LtrgtL28;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
    // LtrgtL27 is entered with register 3 = the table and register 4 = its +16 halfword. It calls
    // slot +16/+20 with a0 = s0 plus that halfword.
    LtrgtL27:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
        target = ctx->GetU32(2);
        ctx->SetU64(31, 2465360ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
    // LtrgtL28: any previous occupant of sp+0 goes through its slot +24/+28 before s0 is stored as
    // the current object.
    LtrgtL28:
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(16));
        }
        else
        {
            // a0 is the previous object adjusted by the sign-extended halfword at table+24. The
            // function called is the word at table+28.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            target = ctx->GetU32(2);
            ctx->SetU64(31, 2465392ul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(16));
        }
    // LtrgtL29 reads the current object back into register 7 for LtrgtL30.
    LtrgtL29:
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
    // LtrgtL30: a zero register 7 means no object was built, and v0 is set to 0. Otherwise the
    // object's table is read.
    LtrgtL30:
        if (ctx->GetU64(7) != ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            goto LtrgtL31;
        }
        // The final call uses slot +8/+12 of the current object, passing the saved a1 as a1 and
        // the saved a3 as a2.
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
        target = ctx->GetU32(2);
        ctx->SetU64(31, 2465440ul);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // sp+0 is read again, and if nonzero its slot +24/+28 is called. The +8/+12 result is kept
        // in s0 across that call.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        taken = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        if (!taken)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            target = ctx->GetU32(2);
            ctx->SetU64(31, 2465472ul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // The slot +8/+12 result is returned in v0.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
    // LtrgtL31: s0–s4 and ra are restored from the offsets used at entry, and the frame is popped.
    // Every path after the prologue ends here.
    LtrgtL31:
        // lq s0, 0x80(sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        // lq s1, 0x70(sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        // lq s2, 0x60(sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        // lq s3, 0x50(sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        // lq s4, 0x40(sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        // ld ra, 0x30(sp)
        ctx->SetU64((31), (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u)));
        // addiu sp, sp, 0x90
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        // Control leaves through RuntimeDispatcher.OnReturn with the restored ra.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
