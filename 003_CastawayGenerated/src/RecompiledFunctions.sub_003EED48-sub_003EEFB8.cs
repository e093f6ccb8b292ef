/*
 * Three routines that run on MIPS-style register state in CpuContext and on the ram block through
 * Ps2Memory, with register 29 as the stack pointer, 31 as the return address handed to
 * RuntimeDispatcher.OnReturn, 4 to 8 as arguments, 2 as a result and register 0 read as zero.
 * sub_003EEFB8 first runs sub_003EED48 on the same object, then walks the object's entries and
 * folds three floats from each accepted entry into a component-wise minimum and maximum.
 * sub_003EED48 gets a value through sub_00404910, checks it against a limit at offset 72, and then
 * drives a fixed series of helper calls and up to two indirect callbacks. sub_003EEF10 refreshes
 * the word at offset 24 only when a global word at 0x49FDB8 differs from the copy cached at offset
 * 52. Each routine saves the callee registers it uses in its own stack frame and restores them
 * before returning.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object in register 4 and a second argument in register 5, kept in 18. Beyond the
    /// first lookup nothing happens unless sub_00404910 returns nonzero and the value it leaves at
    /// sp+16 is below the signed limit at object+72.
    /// </summary>
    public static unsafe void sub_003EED48(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry address, return at once; no frame has been built
        // yet, so nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x3EED48u, ctx, ram))
            return;
        // Builds a 112-byte frame with 128-bit saves of registers 16 to 19 at offsets 96, 80, 64
        // and 48 and the return address at 32; the low 32 bytes hold scratch slots at sp+0..11,
        // sp+16, sp+20 and sp+24.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        // Register 16 keeps the object and register 18 keeps the second argument across all later
        // calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetS32(5, ctx->GetS32(29) + 16);
        ctx->SetU64(31, 0x3EED74ul);
        // The slot at sp+24 is cleared before any call; sub_003F4DE8 later gets its address, and a
        // nonzero value left there triggers sub_003EF548.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(0));
        sub_00404910(ctx, ram);
        bool found = ctx->GetU64(2) != ctx->GetU64(0);
        // The value at sp+16 is loaded before the branch, so it is read even on the not-found
        // path, where it goes unused.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        if (found)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72u));
            // Signed compare: with a limit of 4, values 0 to 3 enter the body, while 4 or more
            // skip it and go straight to the restore.
            ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1UL : 0UL);
            bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (inRange)
            {
                // Calls sub_0047C480 with the word at object+20, zero and 96; register 19 keeps
                // object+12 for later calls.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                ctx->SetS32(6, 96);
                ctx->SetU64(31, 0x3EED9Cul);
                ctx->SetS32(19, ctx->GetS32(16) + 12);
                sub_0047C480(ctx, ram);
                ctx->SetS32(5, ctx->GetS32(29) + 20);
                // Zeroes the 12 bytes at sp+0..11, which sub_003F4DE8, sub_003EF548 and
                // sub_00404790 later receive as a pointer.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x3EEDB4ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
                // sub_004046E0(object, sp+20) returns an entry pointer, kept in register 17; the
                // word it leaves at sp+20 is then passed with that entry to sub_004045C8.
                sub_004046E0(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x3EEDC8ul);
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                sub_004045C8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 100u, ctx->GetU32(0));
                // If bit 0x10000000 of the word at entry+56 is set, all callback selection is
                // skipped and control goes to L0 with register 5 already holding the entry.
                ctx->SetS32(3, 0x10000000);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56u));
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                bool flagged = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                if (!flagged)
                {
                    // Picks a code address: when entry+196 is not 1 it is entry+44; when it is 1,
                    // a nonzero entry+140 hands the choice to the float at entry+96, and a zero
                    // entry+140 again means entry+44.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196u));
                    ctx->SetS32(2, 1);
                    if (ctx->GetU64(3) != ctx->GetU64(2))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140u));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
                        }
                        else
                        {
                            // Register 0's bits put 0.0f in F0, so the condition is 0.0 < the
                            // float at entry+96; zero or negative values fall back to entry+44.
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96u));
                            ctx->SetFpuBits(0, ctx->GetU32(0));
                            ctx->Cop1Condition = Ps2Float.CompareLt(ref ctx->F[0], ref ctx->F[1]);
                            bool positive = ctx->Cop1Condition;
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            if (positive)
                            {
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x3EEE24ul);
                                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                                // Called with (object, entry, object+12); afterwards bit
                                // 0x02000000 of entry+56 decides whether sub_003F49E0 also runs
                                // with the word at object+12, and either way the indirect callback
                                // is skipped.
                                sub_003EFA58(ctx, ram);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56u));
                                ctx->SetS32(3, 0x02000000);
                                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                                bool extraFlag = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                if (extraFlag)
                                {
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                                    ctx->SetU64(31, 0x3EEE44ul);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_003F49E0(ctx, ram);
                                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                }
                                goto L0;
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
                        }
                    }
                    // A zero address means no callback; otherwise the call gets entry+52 in
                    // register 4, the entry in 5, zero in 6, the word at object+44 in 7 and the
                    // word at object+12 in 8.
                    bool hasCallback = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    if (hasCallback)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52u));
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        uint callbackAddress = ctx->GetU32(2);
                        ctx->SetU64(31, 0x3EEE6Cul);
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                        RuntimeDispatcher.CallIndirect(callbackAddress, ctx, ram);
                    }
                    // Register 5 is set to the entry again so that sub_003F4C70 receives it on
                    // every path into L0.
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                }
            // Common tail for every in-range path: sub_003F4C70(object, entry), then
            // sub_003F4DE8(object, sp, sp+24).
            L0:
                ctx->SetU64(31, 0x3EEE78ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003F4C70(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x3EEE88ul);
                ctx->SetS32(6, ctx->GetS32(29) + 24);
                sub_003F4DE8(ctx, ram);
                // A nonzero word at sp+24 triggers sub_003EF548(object, that word, sp, object+12);
                // register 7 is loaded before the test, so it is set either way.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                bool hasResult = ctx->GetU64(5) != ctx->GetU64(0);
                ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
                if (hasResult)
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x3EEEA0ul);
                    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_003EF548(ctx, ram);
                }
                ctx->SetU64(31, 0x3EEEA8ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // When sub_004044F0(object) returns nonzero, sub_003F49E0 runs again with the word
                // at object+12; both branches leave sp in register 5 for sub_00404790.
                sub_004044F0(ctx, ram);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                    ctx->SetU64(31, 0x3EEEBCul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003F49E0(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                }
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x3EEECCul);
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                // The caller's second argument from register 18 goes to sub_00404790 as third
                // argument and to sub_003F0A48 as second.
                sub_00404790(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x3EEED8ul);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                sub_003F0A48(ctx, ram);
                // The word at object+108 is an optional handler address; when nonzero it is called
                // with the words at object+112, the caller's second argument, object+44 and
                // object+24 in registers 4 to 7.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 108u));
                bool hasHandler = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                if (hasHandler)
                {
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 112u));
                    uint handlerAddress = ctx->GetU32(2);
                    ctx->SetU64(31, 0x3EEEF4ul);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
                    RuntimeDispatcher.CallIndirect(handlerAddress, ctx, ram);
                }
            }
        }
        // Restores registers 16 to 19 and the return address and pops 112 bytes, so both the found
        // and not-found paths return with the caller's saved registers back in place.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Keeps the word at object+24 in step with the global word at 0x49FDB8, using object+52 as the
    /// last value seen; when the two match, it returns without writing.
    /// </summary>
    public static unsafe void sub_003EEF10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3EEF10u, ctx, ram))
            return;
        // 32-byte frame: register 16 is saved at sp+16 and the return address at sp+0.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(2, 0x4A0000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x4A0000 plus 0xFFFFFDB8 wraps in 32-bit arithmetic to 0x49FDB8; the later read at
        // offset 0xFFFFFDB4 lands on 0x49FDB4 the same way.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFFDB8u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52u));
        bool unchanged = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(3, 0x4A0000);
        if (!unchanged)
        {
            // The new value is cached before the lookup, so a later call with the same global
            // value does nothing even if every lookup below yields zero.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52u, ctx->GetU32(2));
            // The word at 0x49FDB4 indexes a table of words starting at object+36; for example,
            // index 3 reads object+48.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFFDB4u));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36u));
            // A nonzero table entry is stored directly at object+24.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(2));
            }
            else
            {
                // With no table entry, the fallback is the word at offset 24 of the object pointed
                // to by object+44; a null pointer or a zero word there makes object+24 zero.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
                bool hasOwner = ctx->GetU64(5) != ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (hasOwner)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 24u));
                }
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(0));
                }
                else
                {
                    if (ctx->GetU64(5) == ctx->GetU64(0))
                    {
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 24u));
                    }
                    // Register 2 becomes 0x5B0000 - 31032 = 0x5A86C8; sub_003BE2A8 gets 0x5A86C8 +
                    // 4 + 24 times the word at 0x5A86FC, then the fallback word times 64, then 16.
                    ctx->SetS32(2, 0x5B0000);
                    ctx->SetS32(3, 24);
                    ctx->SetS32(2, ctx->GetS32(2) + -31032);
                    ctx->SetS32(5, (int)ctx->GetU32(5) << 6);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52u));
                    ctx->SetS32(6, 16);
                    // The product is also written to LO and HI; only its low 32 bits feed the
                    // address. For example, a word of 3 at 0x5A86FC gives 72, plus 4 gives 76, so
                    // 0x5A8714; a fallback word of 5 gives 320.
                    long product = (long)ctx->GetS32(4) * (long)ctx->GetS32(3);
                    ctx->LO = (ulong)(int)product;
                    ctx->HI = (ulong)(int)(product >> 32);
                    ctx->SetS32(4, (int)product);
                    ctx->SetS32(4, ctx->GetS32(4) + 4);
                    ctx->SetU64(31, 0x3EEFA0ul);
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
                    sub_003BE2A8(ctx, ram);
                    // The result of sub_003BE2A8 becomes the new word at object+24.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(2));
                }
            }
        }
        // Restore register 16 and the return address, then release the 32-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object, a second argument, a 24-byte output in register 6 and an optional word
    /// array in register 7. It writes the component-wise minimum to output bytes 0-11 and the
    /// maximum to bytes 12-23 over each accepted entry, or 24 zero bytes when no entry is accepted.
    /// </summary>
    public static unsafe void sub_003EEFB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3EEFB8u, ctx, ram))
            return;
        // 112-byte frame: registers 16 to 20 are saved at 96, 80, 64, 48 and 32 and the return
        // address at 16; sp+0..11 receives each entry's three values.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        ctx->SetS32(2, 0x4A0000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        // Register 6 gets the global word at 0x49FDB8 just before the call, so sub_003EED48
        // receives it as third argument; the output pointer has already moved to register 17.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFFDB8u));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        // Register 16 is the entry index, starting at 0, and register 20 is a first-entry flag,
        // starting at 1.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(31, 0x3EEFF4ul);
        ctx->SetS32(20, 1);
        sub_003EED48(ctx, ram);
        // Zeroes sp+0..11, then copies those 12 bytes to output+12..23 and from there to
        // output+0..11 with unaligned left/right 64-bit pairs plus one word, so the output starts
        // as 24 zero bytes.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0u);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 19u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 12u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20u, ctx->GetU32(3));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(17) + 19u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(17) + 12u);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(17) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(17) + 0u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
        // The count is read through the pointer at object+44, with a null pointer counting as 0,
        // and is read again after every entry, so the loop bound follows changes made by calls
        // inside the loop.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44u));
        while (true)
        {
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
            }
            ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1UL : 0UL);
            bool more = ctx->GetU64(2) != ctx->GetU64(0);
            // The saved return address is reloaded at each test because calls in the loop
            // overwrite register 31; the reload before the final exit is the one OnReturn uses.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            if (!more)
                break;

            // With a filter array in register 19, index i is processed only when the word at
            // filter + 4*i is nonzero; with no array, every index is processed.
            bool noFilter = ctx->GetU64(19) == ctx->GetU64(0);
            ctx->SetS32(2, (int)ctx->GetU32(16) << 2);
            if (!noFilter)
            {
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
                ctx->SetS32(5, ctx->GetS32(16) + 1);
            }
            if (noFilter || ctx->GetU64(3) != ctx->GetU64(0))
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x3EF060ul);
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                // sub_003F43F8(sp, object, index) leaves at sp+0..11 the three values that are
                // folded into the output.
                sub_003F43F8(ctx, ram);
                bool first = ctx->GetU64(20) != ctx->GetU64(0);
                ctx->SetS32(5, ctx->GetS32(16) + 1);
                // The first accepted entry is copied into the maximum half and from there into the
                // minimum half, then the flag is cleared, so later comparisons start from real
                // values rather than the initial zeros.
                if (first)
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 0u);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(17) + 19u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(17) + 12u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20u, ctx->GetU32(6));
                    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(17) + 19u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(17) + 12u);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(17) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(17) + 0u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(6));
                    ctx->SetS32(5, ctx->GetS32(16) + 1);
                }
                else
                {
                    // Three passes, with the counter going 2, 1, 0 and stopping at -1, compare
                    // each float against output[k] and output[k+3]: a smaller value replaces the
                    // minimum, or else a larger one replaces the maximum. For example, (1,5,2)
                    // then (3,0,4) gives minimum (1,0,2) and maximum (3,5,4).
                    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(3, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(4, 2);
                    bool again;
                    do
                    {
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ref ctx->F[1], ref ctx->F[0]);
                        if (!ctx->Cop1Condition)
                        {
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                            ctx->Cop1Condition = Ps2Float.CompareLt(ref ctx->F[0], ref ctx->F[1]);
                            if (ctx->Cop1Condition)
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(1));
                            }
                        }
                        else
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0u, ctx->GetFpuBits(1));
                        }
                        ctx->SetS32(2, ctx->GetS32(2) + 4);
                        ctx->SetS32(4, ctx->GetS32(4) + -1);
                        again = ctx->GetS64(4) >= 0L;
                        ctx->SetS32(3, ctx->GetS32(3) + 4);
                    } while (again);
                }
            }
            // Register 5 holds index+1 on every path, skipped entries included, so the index
            // always advances.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44u));
        }
        // Restore registers 16 to 20 and pop the frame; register 31 was already reloaded inside
        // the loop.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
