/*
 * Runs three guarded routines over a structure whose address arrives in register 4. They work only
 * through the CpuContext register file and guest RAM accessed with Ps2Memory. sub_002D6C88 runs a
 * chain of checked calls that treat a result of -1 as failure. On each outcome it records a status
 * code at structure offset 308, and on some paths it hands off to a follow-up routine such as
 * sub_002D7068. sub_002D6F58 and sub_002D7068 both pass offset 136 to sub_002BB5E0 and query
 * sub_002BD7E0 with the word at offset 296. They pick lookups by that answer, fill fields 180 to
 * 196 through sub_00261738, reset words near offset 136 and end with sub_002BB5B8. Each public
 * routine returns at once when RuntimeDispatcher.CheckEntry claims the entry. Otherwise it saves
 * its registers in a new stack frame and restores them before RuntimeDispatcher.OnReturn.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_002D6C88(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry means the dispatcher has handled this entry, so no frame
        // is built and nothing below runs.
        if (RuntimeDispatcher.CheckEntry(2976904u, ctx, ram))
        {
            return;
        }
        // Opens a 112-byte frame below register 29 (the stack pointer). Registers 16 to 19 go to
        // +48..+96 and register 31 to +32, while the words at +0, +4, +8, +12, +16 and +20 act as
        // out-parameter slots for the callees in RunBody.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        // Adding register 0, which always reads zero, is a plain copy. Register 5 becomes the
        // frame base, the out-slot for the first call in RunBody.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        // Register 16 holds the structure address for the rest of the body, register 17 its +300
        // field address, and register 19 the constant 1 reused for stores.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        ctx->SetS32(17, ctx->GetS32(16) + 300);
        ctx->SetS32(19, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // Seeds slot +0 with 1 before the first call; RunBody reads this slot back straight after
        // sub_0034F2E0 returns.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(19));
        // Every exit of RunBody falls back here, so the register restore and OnReturn below run on
        // all paths. The value left in register 2 is this routine's result.
        RunBody(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // Hands control back using the return value restored from +32, not the value the callees
        // left in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));

        // Shared failure tail: it zeroes register 2 as the result and stores the caller-chosen
        // register 3 (3 or 21 here) as the status word at offset 308.
        static void StoreStatus(CpuContext* ctx, byte* ram)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 308u, ctx->GetU32(3));
        }

        // Each callee result is compared with -1 and failures record a status. Register 2 ends as
        // 1 on the two early "already done" exits and 0 on every other path.
        static void RunBody(CpuContext* ctx, byte* ram)
        {
            ctx->SetU64(31, 2976960ul);
            // Register 18 holds -1 as the failure sentinel for the first three checked calls; the
            // fourth compares against a fresh -1 in register 3.
            ctx->SetS32(18, -1);
            sub_0034F2E0(ctx, ram);
            bool firstOk = !(ctx->GetU64(2) == ctx->GetU64(18));
            // Slot +0 is read before the branch, but the value is used only when the call did not
            // return -1.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            // Failure path: pass field +136 to sub_002BB5E0, then record status 3 through
            // StoreStatus.
            if (!firstOk)
            {
                ctx->SetU64(31, 2976976ul);
                ctx->SetS32(4, ctx->GetS32(16) + 136);
                sub_002BB5E0(ctx, ram);
                ctx->SetS32(3, 3);
                StoreStatus(ctx, ram);
                return;
            }
            // A zero in slot +0 continues the chain and marks slot +4 with 1; any other value ends
            // here via the bit-64 test of word 320.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(19));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 320u));
                ctx->SetU64(2, ctx->GetU64(2) & 64ul);
                bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
                // Status 6 is loaded before the test so the clear-bit path can store it directly.
                ctx->SetS32(2, 6);
                // Bit 64 set, e.g. word 320 = 0x41 gives 0x41 & 64 = 64: call sub_002BB5E0 on
                // +136, write 1 to offset 312 and status 21 to 308, return 0.
                if (!flagClear)
                {
                    ctx->SetU64(31, 2977016ul);
                    ctx->SetS32(4, ctx->GetS32(16) + 136);
                    sub_002BB5E0(ctx, ram);
                    ctx->SetS32(2, 21);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 312u, ctx->GetU32(19));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 308u, ctx->GetU32(2));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    return;
                }
                // Bit clear: store status 6 and hand the structure to sub_002D7190, then return 0.
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2977044ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 308u, ctx->GetU32(2));
                sub_002D7190(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                return;
            }
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2977064ul);
            // Second call gets field +300's address and the address of slot +4, which already
            // holds 1 and which the callee may overwrite.
            ctx->SetU64(5, ctx->GetU64(29) | 4ul);
            sub_0033C520(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(18)))
            {
                // On success the word at +300 is loaded as the first argument for sub_0034F2A8.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 300u));
            }
            else
            {
                ctx->SetU64(31, 2977080ul);
                ctx->SetS32(4, ctx->GetS32(16) + 136);
                sub_002BB5E0(ctx, ram);
                ctx->SetS32(3, 3);
                StoreStatus(ctx, ram);
                return;
            }
            ctx->SetU64(5, ctx->GetU64(29) | 8ul);
            ctx->SetU64(31, 2977100ul);
            // Slot +8 is zeroed before sub_0034F2A8 receives its address, so an untouched slot
            // reads as zero afterwards.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
            sub_0034F2A8(ctx, ram);
            // The result is kept in register 3 because register 2 is reused next: first for the -1
            // test, then for the -6 comparison.
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            bool secondOk = !(ctx->GetU64(3) == ctx->GetU64(18));
            ctx->SetS32(2, -6);
            if (!secondOk)
            {
                ctx->SetU64(31, 2977120ul);
                ctx->SetS32(4, ctx->GetS32(16) + 136);
                sub_002BB5E0(ctx, ram);
                ctx->SetS32(3, 3);
                StoreStatus(ctx, ram);
                return;
            }
            // A result of exactly -6 selects the bit-64 branch with status 7 and, when clear,
            // sub_002D7068.
            bool notSpecial = !(ctx->GetU64(3) == ctx->GetU64(2));
            // Slot +8 is read before the branch; only the non-(-6) path uses it.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            if (!notSpecial)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 320u));
                ctx->SetU64(2, ctx->GetU64(2) & 64ul);
                bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 7);
                if (!flagClear)
                {
                    ctx->SetU64(31, 2977160ul);
                    ctx->SetS32(4, ctx->GetS32(16) + 136);
                    sub_002BB5E0(ctx, ram);
                    ctx->SetS32(2, 21);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 312u, ctx->GetU32(19));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 308u, ctx->GetU32(2));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    return;
                }
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2977188ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 308u, ctx->GetU32(2));
                sub_002D7068(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                return;
            }
            // Slot +8 zero selects the bit-64 branch with status 10 and sub_002D72D0; nonzero
            // continues to sub_0034F340.
            bool valueSet = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 4 is set to the +300 field address here. It is used only when the chain
            // goes on to sub_0034F340, since both branches of the zero case set their own
            // argument.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (!valueSet)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 320u));
                ctx->SetU64(2, ctx->GetU64(2) & 64ul);
                bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 10);
                if (!flagClear)
                {
                    ctx->SetU64(31, 2977228ul);
                    ctx->SetS32(4, ctx->GetS32(16) + 136);
                    sub_002BB5E0(ctx, ram);
                    ctx->SetS32(2, 21);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 312u, ctx->GetU32(19));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 308u, ctx->GetU32(2));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    return;
                }
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2977256ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 308u, ctx->GetU32(2));
                sub_002D72D0(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                return;
            }
            // Slot +12 is cleared before its address is passed so the later zero test reflects
            // only what sub_0034F340 wrote.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(0));
            ctx->SetU64(31, 2977276ul);
            ctx->SetU64(5, ctx->GetU64(29) | 12ul);
            sub_0034F340(ctx, ram);
            bool thirdOk = !(ctx->GetU64(2) == ctx->GetU64(18));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
            if (!thirdOk)
            {
                ctx->SetU64(31, 2977292ul);
                ctx->SetS32(4, ctx->GetS32(16) + 136);
                sub_002BB5E0(ctx, ram);
                ctx->SetS32(3, 3);
                StoreStatus(ctx, ram);
                return;
            }
            // Whether slot +12 is zero is saved before register 2 is reused to read slot +4.
            bool thirdZero = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            // Slot +4 zero with slot +12 nonzero: bit 2 of word 320 returns 1 immediately,
            // otherwise status 8 and sub_002D79B8. Slot +4 zero with slot +12 zero just loads word
            // +300.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                if (!thirdZero)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 320u));
                    ctx->SetU64(2, ctx->GetU64(2) & 2ul);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, 1);
                        return;
                    }
                    ctx->SetS32(2, 8);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 2977348ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 308u, ctx->GetU32(2));
                    sub_002D79B8(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    return;
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 300u));
            }
            else
            {
                ctx->SetU64(31, 2977372ul);
                ctx->SetS32(4, ctx->GetS32(16) + 300);
                // Slot +4 nonzero: sub_0034F520 receives the +300 address, and the word is
                // reloaded afterwards because the callee may have changed it.
                sub_0034F520(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 300u));
            }
            // Fourth call: word +300 in register 4, zeroed slot +16 in register 5, slot +20 in
            // register 6.
            ctx->SetS32(5, ctx->GetS32(29) + 16);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
            ctx->SetU64(31, 2977392ul);
            ctx->SetS32(6, ctx->GetS32(29) + 20);
            sub_0034F430(ctx, ram);
            ctx->SetS32(3, -1);
            bool fourthOk = !(ctx->GetU64(2) == ctx->GetU64(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            if (!fourthOk)
            {
                ctx->SetU64(31, 2977412ul);
                ctx->SetS32(4, ctx->GetS32(16) + 136);
                sub_002BB5E0(ctx, ram);
                ctx->SetS32(3, 3);
                StoreStatus(ctx, ram);
                return;
            }
            // A nonzero slot +16 ends with result 1 and no status write.
            bool fourthSet = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 1);
            if (fourthSet)
            {
                return;
            }
            // Word 320 is tested for bit 32 first and bit 64 second. For 0x60 the bit-32 branch
            // wins, writing 7 to offset 288 and status 21; bit 64 is never consulted.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 320u));
            ctx->SetU64(2, ctx->GetU64(3) & 32ul);
            bool bit32Clear = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(3) & 64ul);
            if (!bit32Clear)
            {
                ctx->SetU64(31, 2977452ul);
                ctx->SetS32(4, ctx->GetS32(16) + 136);
                sub_002BB5E0(ctx, ram);
                ctx->SetS32(2, 7);
                ctx->SetS32(3, 21);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 288u, ctx->GetU32(2));
                StoreStatus(ctx, ram);
                return;
            }
            bool bit64Clear = ctx->GetU64(2) == ctx->GetU64(0);
            // Status 9 is staged in register 3 and stored at 308 only on the path that reaches
            // sub_002D7798.
            ctx->SetS32(3, 9);
            if (!bit64Clear)
            {
                ctx->SetU64(31, 2977484ul);
                ctx->SetS32(4, ctx->GetS32(16) + 136);
                sub_002BB5E0(ctx, ram);
                ctx->SetS32(2, 1);
                ctx->SetS32(3, 21);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 312u, ctx->GetU32(2));
                StoreStatus(ctx, ram);
                return;
            }
            // Slot +20 picks sub_002D7798's second argument: 1 passes 1, 2 passes 2, and any other
            // value such as 5 passes 0.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
            ctx->SetS32(2, 1);
            bool isOne = ctx->GetU64(4) == ctx->GetU64(2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 308u, ctx->GetU32(3));
            if (isOne)
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2977556ul);
                ctx->SetS32(5, 1);
                sub_002D7798(ctx, ram);
            }
            else
            {
                ctx->SetS32(2, 2);
                bool isTwo = ctx->GetU64(4) == ctx->GetU64(2);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (isTwo)
                {
                    ctx->SetU64(31, 2977572ul);
                    ctx->SetS32(5, 2);
                    sub_002D7798(ctx, ram);
                }
                else
                {
                    ctx->SetU64(31, 2977588ul);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_002D7798(ctx, ram);
                }
            }
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
    }
    /// <summary>
    /// Resets the structure passed in register 4, kept in register 17. It calls sub_002BD978 and
    /// sub_002BB5E0, then picks a field-180 lookup from sub_002BD7E0's answer. It refills fields
    /// 188 to 196 and rewrites the flag words near +136.
    /// </summary>
    public static void sub_002D6F58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2977624u, ctx, ram))
        {
            return;
        }
        // 48-byte frame: register 17 at +16, register 16 at +32, return value at +0.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2977652ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 296u));
        sub_002BD978(ctx, ram);
        ctx->SetU64(31, 2977660ul);
        ctx->SetS32(4, ctx->GetS32(17) + 136);
        sub_002BB5E0(ctx, ram);
        ctx->SetU64(31, 2977668ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 296u));
        sub_002BD7E0(ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        // A negative answer skips both lookups. Otherwise register 2 is 1 for answers below 2, so
        // 0 and 1 take the first lookup, 2 the second, and 3 or more neither.
        bool negative = ctx->GetS64(3) < 0L;
        ctx->SetU64(2, ctx->GetS64(3) < 2L ? 1ul : 0ul);
        if (!negative)
        {
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, 5308416);
                ctx->SetS32(5, 5046272);
                ctx->SetS32(5, ctx->GetS32(5) + -384);
                ctx->SetU64(31, 2977724ul);
                ctx->SetS32(4, ctx->GetS32(4) + 19760);
                // sub_0034A9E8 gets two computed addresses. A nonzero result is treated as an
                // address whose word becomes the value; zero means the value passed is 0.
                sub_0034A9E8(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(17) + 180);
                bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!notFound)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
                ctx->SetU64(31, 2977748ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // sub_00261738 receives the field-180 address and the looked-up value.
                sub_00261738(ctx, ram);
            }
            else
            {
                ctx->SetS32(2, 2);
                bool isTwo = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(16, 5046272);
                if (isTwo)
                {
                    ctx->SetS32(4, 5308416);
                    ctx->SetS32(5, 5046272);
                    ctx->SetS32(5, ctx->GetS32(5) + 544);
                    ctx->SetU64(31, 2977776ul);
                    ctx->SetS32(4, ctx->GetS32(4) + 19760);
                    sub_0034A9E8(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(17) + 180);
                    bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!notFound)
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    }
                    ctx->SetU64(31, 2977800ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00261738(ctx, ram);
                }
            }
        }
        // Fields 188, 192 and 196 each get the same computed value through sub_00261738,
        // independent of the earlier branch.
        ctx->SetS32(16, 5046272);
        ctx->SetS32(4, ctx->GetS32(17) + 188);
        ctx->SetS32(16, ctx->GetS32(16) + -1896);
        ctx->SetU64(31, 2977820ul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(17) + 192);
        ctx->SetU64(31, 2977832ul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2977844ul);
        ctx->SetS32(4, ctx->GetS32(17) + 196);
        sub_00261738(ctx, ram);
        // Words 164, 136 and 140 are zeroed and 148 set to 1 before sub_002BB5B8 is given the +136
        // address.
        ctx->SetS32(3, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 164u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 136u, ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(17) + 136);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 140u, ctx->GetU32(0));
        ctx->SetU64(31, 2977872ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 148u, ctx->GetU32(3));
        sub_002BB5B8(ctx, ram);
        // Restores the saved registers and releases the frame in reverse of the prologue.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same shape as sub_002D6F58 but without the sub_002BD978 call, with different lookup offsets,
    /// and with field 188 also filled by lookup. Its flag writes are inverted: 136 and 164 become 1
    /// while 140 and 148 are zeroed.
    /// </summary>
    public static void sub_002D7068(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2977896u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetS32(4, ctx->GetS32(17) + 136);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2977932ul);
        // Register 18 holds the lookup base across all calls, so it is saved at +16 of this
        // 64-byte frame.
        ctx->SetS32(18, 5308416);
        sub_002BB5E0(ctx, ram);
        ctx->SetU64(31, 2977940ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 296u));
        sub_002BD7E0(ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        bool negative = ctx->GetS64(3) < 0L;
        ctx->SetU64(2, ctx->GetS64(3) < 2L ? 1ul : 0ul);
        if (!negative)
        {
            // Answers 0 or 1 use the +624 lookup, 2 uses +648, and negatives or values above 2
            // skip field 180.
            bool belowTwo = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(5, 5046272);
            if (belowTwo)
            {
                ctx->SetS32(4, ctx->GetS32(18) + 19760);
                ctx->SetS32(5, ctx->GetS32(5) + 624);
                ctx->SetU64(31, 2977996ul);
                // Register 16 is set before the call so the field-180 address survives for
                // sub_00261738.
                ctx->SetS32(16, ctx->GetS32(17) + 180);
                sub_0034A9E8(ctx, ram);
                bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!notFound)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
                ctx->SetU64(31, 2978016ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00261738(ctx, ram);
            }
            else
            {
                ctx->SetS32(2, 2);
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    ctx->SetS32(5, 5046272);
                    ctx->SetS32(4, ctx->GetS32(18) + 19760);
                    ctx->SetS32(5, ctx->GetS32(5) + 648);
                    ctx->SetU64(31, 2978040ul);
                    ctx->SetS32(16, ctx->GetS32(17) + 180);
                    sub_0034A9E8(ctx, ram);
                    bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!notFound)
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    }
                    ctx->SetU64(31, 2978060ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00261738(ctx, ram);
                }
            }
        }
        // Field 188 is always filled by lookup here; a zero result from sub_0034A9E8 passes 0.
        ctx->SetS32(5, 5046272);
        ctx->SetS32(4, ctx->GetS32(18) + 19760);
        ctx->SetS32(5, ctx->GetS32(5) + -544);
        ctx->SetU64(31, 2978080ul);
        ctx->SetS32(16, ctx->GetS32(17) + 188);
        sub_0034A9E8(ctx, ram);
        bool missing = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!missing)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 2978100ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        // Fields 192 and 196 share one computed value passed directly, with no lookup.
        ctx->SetS32(16, 5046272);
        ctx->SetS32(4, ctx->GetS32(17) + 192);
        ctx->SetS32(16, ctx->GetS32(16) + -1896);
        ctx->SetU64(31, 2978120ul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2978132ul);
        ctx->SetS32(4, ctx->GetS32(17) + 196);
        sub_00261738(ctx, ram);
        // Register 3 = 1 is written to offsets 164 and 136 after 140 and 148 are cleared, then
        // sub_002BB5B8 receives +136.
        ctx->SetS32(3, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 140u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 148u, ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(17) + 136);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 164u, ctx->GetU32(3));
        ctx->SetU64(31, 2978160ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 136u, ctx->GetU32(3));
        sub_002BB5B8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
