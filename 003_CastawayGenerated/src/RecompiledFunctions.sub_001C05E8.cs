/*
 * Runs one guest routine on a CpuContext and the ram bytes: general registers are accessed by
 * number, and memory goes through Ps2Memory. It saves callee-saved registers in a 160-byte stack
 * frame. It copies its incoming arguments into registers 17, 19, 21, 23 and 30, and it clears the
 * word that register 30 points to. When register 7 is nonzero, it checks an object through
 * sub_0024D720 and sub_0024D730, then scans a table of 8-byte entries for a one-byte key built
 * from two sub_002513A8 results. Otherwise, or when that finds nothing, it tries sub_0019EFD8 and
 * then sub_0019F0A8, each retried with key 3 when the key is 4. It returns 1 in register 2 with
 * the result stored through register 19, or records status 66 and returns -1.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    // Static class holding all recompiled functions from the PS2 binary.
    // Uses static partial class, performs static linkage via function calls.
    public static partial class RecompiledFunctions
    {
                // Function: sub_001C05E8
        public static unsafe void sub_001C05E8(CpuContext* ctx, byte* ram)
        {
            // When RuntimeDispatcher.CheckEntry returns true for this function's address, the
            // whole body is skipped, including the register restore and the OnReturn call.
            if (RuntimeDispatcher.CheckEntry(0x1C05E8u, ctx, ram)) goto return_target;
            // prologue
            ctx->SetS32(29, ctx->GetS32(29) + -160);
            // Saves are interleaved with argument copies. Each callee-saved register is stored
            // before it is overwritten (30, 17, 19, 21, 23 in turn), so these pairs must keep
            // their order.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(30));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80u, ctx->GetVec(17));
            // Adding register 0, which reads as zero, is a plain register copy. This line and the
            // following ones copy register 9 to 30, 5 to 17, 8 to 19, 4 to 21 and 6 to 23, so the
            // arguments survive the calls below.
            ctx->SetU64(30, ctx->GetU64(9) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(19));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(21));
            ctx->SetU64(19, ctx->GetU64(8) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(23));
            ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90u, ctx->GetVec(16));
            ctx->SetU64(23, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(22));
            // The return address in register 31 is saved as 64 bits at the bottom of the frame,
            // because each call below reloads it.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // A zero register 7 skips the whole first block and goes straight to the lookup path
            // that starts with sub_0019EFD8.
            var f = ctx->GetU64(7) == ctx->GetU64(0);
            // The word at the register 30 pointer starts at 0. It is later set to 1 only on the
            // two retry paths that call a lookup with 3 and get an object back.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(30), ctx->GetU32(0));
            if (!(f))
            {
                // Chooses the argument for sub_0024D720. If the word at offset 0x538 of the
                // register 17 object is nonzero, a slot inside that object is used; otherwise the
                // fixed address 0x510440 is used.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x538u)));
                var g = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, ctx->GetS32(17) + 540);
                if (!(g))
                {
                    ctx->SetS32(3, unchecked((int)12));
                    // The index is read from 540 + 0x300 = 0x21C + 0x300 = 0x51C past the object
                    // base.
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x300u)));
                    // The divisor is the constant 12, so neither Break nor the zero-divisor branch
                    // is taken. The block follows MIPS divu semantics, with the quotient in LO and
                    // the remainder in HI.
                    if (ctx->GetU64(3) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7u);
                    {
                        uint __rhs = ctx->GetU32(4);
                        uint __den = ctx->GetU32(3);
                        if (__den == 0u) { ctx->LO = 0xFFFFFFFFFFFFFFFF; ctx->HI = (ulong)(int)(__rhs); }
                        else { ctx->LO = (ulong)(int)(__rhs / __den); ctx->HI = (ulong)(int)(__rhs % __den); }
                    }
                    ctx->SetU64(2, ctx->HI);
                    // The remainder times 64 picks one of 12 slots of 64 bytes each, starting at
                    // offset 540. For example, index 29 gives 29 % 12 = 5 and 5 << 6 = 320, so
                    // register 4 becomes base + 860.
                    ctx->SetS32(2, unchecked(((int)(ctx->GetU32(2) << 0x6))));
                    {
                        // The assignment inside this block always runs before the jump, so
                        // register 4 holds the slot address at L0 and the fixed-address fallback
                        // is skipped.
                        var done = 1;
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(2));
                        if (done != 0) goto L0;
                    }
                }
                // Fallback used when the word at 0x538 is zero: 0x510000 + 0x440 = 0x510440.
                ctx->SetS32(2, unchecked((int)0x510000u));
                ctx->SetS32(4, ctx->GetS32(2) + 0x440);
                L0:;
                // Before each direct or indirect call, register 31 is loaded with the guest
                // address that follows the call, as a jump-and-link would do.
                ctx->SetU64(31, 0x1c0670u);
                RecompiledFunctions.sub_0024D720(ctx, ram);
                // The table scan continues only when sub_0024D720 returns the pointer that arrived
                // in register 4 (kept in register 21). Any other result jumps to L3 with register
                // 4 loaded from offset 0x590, the same state as falling through to the lookup
                // path.
                if (!(ctx->GetU64(2) == ctx->GetU64(21)))
                {
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x590u)));
                    goto L3;
                }
                // Recomputes the same slot address for sub_0024D730, because register 4 was reused
                // as the previous call's argument.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x538u)));
                var i = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, ctx->GetS32(17) + 540);
                if (!(i))
                {
                    ctx->SetS32(3, unchecked((int)12));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x300u)));
                    if (ctx->GetU64(3) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7u);
                    {
                        uint __rhs = ctx->GetU32(4);
                        uint __den = ctx->GetU32(3);
                        if (__den == 0u) { ctx->LO = 0xFFFFFFFFFFFFFFFF; ctx->HI = (ulong)(int)(__rhs); }
                        else { ctx->LO = (ulong)(int)(__rhs / __den); ctx->HI = (ulong)(int)(__rhs % __den); }
                    }
                    ctx->SetU64(2, ctx->HI);
                    ctx->SetS32(2, unchecked(((int)(ctx->GetU32(2) << 0x6))));
                    {
                        var done = 1;
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(2));
                        if (done != 0) goto L1;
                    }
                }
                ctx->SetS32(2, unchecked((int)0x510000u));
                ctx->SetS32(4, ctx->GetS32(2) + 0x440);
                L1:;
                ctx->SetU64(31, 0x1c06b8u);
                // Register 20 is cleared before the call, so each early failure below reaches the
                // check after this block with a zero there and ends in the failure path with
                // status 66.
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                RecompiledFunctions.sub_0024D730(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                // A zero from sub_0024D730 skips all nested work.
                if (!(ctx->GetU64(16) == ctx->GetU64(0)))
                {
                    ctx->SetU64(31, 0x1c06ccu);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // sub_00254090 receives the object from sub_0024D730, and a zero result skips
                    // the table call below.
                    RecompiledFunctions.sub_00254090(ctx, ram);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        // Indirect call shape used throughout: a word of the object points to a
                        // table whose entry holds a signed 16-bit adjustment and a function
                        // address. The adjustment is added to the object pointer to form register
                        // 4, and the address is called through CallIndirect. Here the table comes
                        // from offset 0x50 and the entry sits at 0x10/0x14.
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x50u)));
                        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x10u)));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14u)));
                        var k = ctx->GetU32(2);
                        ctx->SetU64(31, 0x1c06e8u);
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(k, ctx, ram);
                        ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
                        // Register 22 keeps the object returned by that call. Its word at offset
                        // 0x590 later supplies the low part of the scan key.
                        if (!(ctx->GetU64(22) == ctx->GetU64(0)))
                        {
                            // Register 16 is reused for the object at offset 0xEC of the register
                            // 21 pointer. Offset 0x54 of that object holds a cached pointer.
                            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0xecu)));
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x54u)));
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x54u)));
                            }
                            else
                            {
                                ctx->SetU64(31, 0x1c070cu);
                                // With no cached pointer, sub_00245F08 supplies one, which is
                                // cached at 0x54 immediately. It is then set up by a table call
                                // (entry 0x10/0x14) with register 5 taken from offset 4 and
                                // register 6 = 134.
                                RecompiledFunctions.sub_00245F08(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x54u, ctx->GetU32(2));
                                ctx->SetS32(6, unchecked((int)134));
                                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4u)));
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x10u)));
                                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14u)));
                                var l = ctx->GetU32(7);
                                ctx->SetU64(31, 0x1c072cu);
                                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(l, ctx, ram);
                                // A zero result keeps the new pointer. A nonzero result passes it
                                // to sub_00245F30, clears the cache, and leaves register 6 as 0 so
                                // the next step is skipped.
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x54u)));
                                }
                                else
                                {
                                    ctx->SetU64(31, 0x1c073cu);
                                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x54u)));
                                    RecompiledFunctions.sub_00245F30(ctx, ram);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x54u, ctx->GetU32(0));
                                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x54u)));
                                }
                            }
                            // A pointer in register 6 has its table entry 0x20/0x24 called, with
                            // register 5 set to the incoming register 6 argument kept in register
                            // 23. Every later lookup makes the same call.
                            if (!(ctx->GetU64(6) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
                                ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x20u)));
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x24u)));
                                var m = ctx->GetU32(2);
                                ctx->SetU64(31, 0x1c0764u);
                                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(m, ctx, ram);
                                var n = ctx->GetU64(2) == ctx->GetU64(0);
                                // The result is stored through the register 19 pointer before it
                                // is tested, so the word holds it even when it is zero.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
                                if (!(n))
                                {
                                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                                    // 0x590000 - 3000 = 0x58F448 is passed as register 4, with the
                                    // first word of the result as register 5.
                                    ctx->SetS32(4, unchecked((int)0x590000u));
                                    ctx->SetU64(31, 0x1c077cu);
                                    ctx->SetS32(4, ctx->GetS32(4) + -3000);
                                    RecompiledFunctions.sub_0040D9C0(ctx, ram);
                                    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                                    var o = ctx->GetU64(20) == ctx->GetU64(0);
                                    ctx->SetS32(2, unchecked((int)66));
                                    // Register 2 is set to 66 before the test, so the jump to L10
                                    // carries the failure status.
                                    if (o) goto L10;
                                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x18u)));
                                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x14u)));
                                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x590u)));
                                    // The words at 0x18 and 0x14 act as end and start addresses,
                                    // and their difference shifted right by 3 counts 8-byte
                                    // entries. For example, start 0x1000 and end 0x1028 give 0x28
                                    // >> 3 = 5.
                                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                                    var p = ctx->GetU64(4) == ctx->GetU64(0);
                                    ctx->SetS32(16, ctx->GetS32(2) >> 3);
                                    // sub_002513A8, applied to the offset 0x590 word of the
                                    // register 17 object, gives the high part of the key, or 0
                                    // when that word is zero.
                                    if (!(p))
                                    {
                                        ctx->SetU64(31, 0x1c07a8u);
                                        RecompiledFunctions.sub_002513A8(ctx, ram);
                                        {
                                            var done = 1;
                                            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                                            if (done != 0) goto L2;
                                        }
                                    }
                                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                                    L2:;
                                    // The low part of the key comes the same way from the register
                                    // 22 object, also defaulting to 0.
                                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 0x590u)));
                                    var r = ctx->GetU64(4) == ctx->GetU64(0);
                                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (!(r))
                                    {
                                        ctx->SetU64(31, 0x1c07c8u);
                                        RecompiledFunctions.sub_002513A8(ctx, ram);
                                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                                    }
                                    ctx->SetS32(2, unchecked(((int)(ctx->GetU32(18) << 0x3))));
                                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                    // A count of zero or less skips the scan.
                                    var s = ctx->GetS64(16) <= 0L;
                                    // The key is high * 8 + low, and only its low 8 bits are
                                    // compared. For example, high 2 and low 3 give 19.
                                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                                    if (!(s))
                                    {
                                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x14u)));
                                        ctx->SetU64(7, ctx->GetU64(2) & 0xFFul);
                                        ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                                        bool u;
                                        do
                                        {
                                            // Registers 5 and 3 both step through the entries 8
                                            // bytes apart, and each entry's first byte is compared
                                            // with the key. On a match, register 3 has not yet
                                            // advanced, so it still holds the matching entry's
                                            // address at L8.
                                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                            var t = ctx->GetU64(2) == ctx->GetU64(7);
                                            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                                            if (t) goto L8;
                                            ctx->SetS32(6, ctx->GetS32(6) + 1);
                                            ctx->SetS32(3, ctx->GetS32(4) + 8);
                                            // Once register 6 reaches the count without a match,
                                            // the loop ends. Registers 20 and the result word are
                                            // both nonzero then, so control falls past the checks
                                            // below into the lookup path.
                                            ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(16) ? 1 : 0));
                                            u = !(ctx->GetU64(2) == ctx->GetU64(0));
                                            ctx->SetS32(5, ctx->GetS32(5) + 8);
                                        } while (u);
                                    }
                                }
                            }
                        }
                    }
                }
                // Reached when a nested step failed or the scan found nothing. A zero register 20
                // or a zero result word fails with status 66; otherwise control continues to the
                // lookup path.
                var v = ctx->GetU64(20) == ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)66));
                if (v) goto L10;
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                var w = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)66));
                if (w) goto L10;
            }
            // Register 4 gets the word at offset 0x590, the same value that L3 is entered with
            // from the mismatch branch.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x590u)));
            L3:;
            var x = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 16 holds the object at offset 0xEC of the register 21 pointer, which
            // becomes register 4 for the lookup function.
            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0xecu)));
            if (!x)
            {
                ctx->SetU64(31, 0x1c0830u);
                // The sub_002513A8 result, or 0 when the 0x590 word is zero, becomes register 5
                // for sub_0019EFD8.
                RecompiledFunctions.sub_002513A8(ctx, ram);
                {
                    var done = 1;
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    if (done != 0) goto L4;
                }
            }
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            L4:;
            ctx->SetU64(31, 0x1c0848u);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            RecompiledFunctions.sub_0019EFD8(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            var z = ctx->GetU64(6) == ctx->GetU64(0);
            // The result word is cleared before the table call, so a missing object leaves zero
            // there.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(0));
            if (!(z))
            {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
                ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x20u)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x24u)));
                var aa = ctx->GetU32(2);
                ctx->SetU64(31, 0x1c086cu);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(aa, ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
            }
            // A nonzero result word returns 1 immediately.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
            var ab = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, unchecked((int)1));
            if (ab) goto L11;
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x590u)));
            var ac = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (!(ac))
            {
                ctx->SetU64(31, 0x1c0890u);
                RecompiledFunctions.sub_002513A8(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            }
            // Only a key equal to 4 retries the lookup with 3 in register 5. Any other key goes on
            // to sub_0019F0A8 with register 4 reloaded from offset 0x590.
            ctx->SetS32(2, unchecked((int)4));
            if (!(ctx->GetU64(3) == ctx->GetU64(2)))
            {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x590u)));
            }
            else
            {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0xecu)));
                ctx->SetU64(31, 0x1c08acu);
                ctx->SetS32(5, unchecked((int)3));
                RecompiledFunctions.sub_0019EFD8(ctx, ram);
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                var ad = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                if (!(ad))
                {
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
                    ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x20u)));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x24u)));
                    var ae = ctx->GetU32(2);
                    ctx->SetU64(31, 0x1c08ccu);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(ae, ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
                    ctx->SetS32(2, unchecked((int)1));
                    // A retry that finds an object sets the register 30 word to 1, whatever the
                    // table call returned.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(30), ctx->GetU32(2));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                    var af = !(ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetS32(2, unchecked((int)1));
                    if (af) goto L11;
                }
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x590u)));
            }
            // Second lookup round, with the same shape as the first but through sub_0019F0A8.
            var ag = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0xecu)));
            if (!(ag))
            {
                ctx->SetU64(31, 0x1c08f8u);
                RecompiledFunctions.sub_002513A8(ctx, ram);
                {
                    var done = 1;
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    if (done != 0) goto L5;
                }
            }
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            L5:;
            ctx->SetU64(31, 0x1c0910u);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            RecompiledFunctions.sub_0019F0A8(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            var ai = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
            if (!(ai))
            {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x20u)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x24u)));
                var aj = ctx->GetU32(2);
                ctx->SetU64(31, 0x1c0930u);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(aj, ctx, ram);
                var ak = !(ctx->GetU64(2) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
                // A nonzero result jumps to the block that returns 1. A zero result tries the same
                // key-4-to-3 retry as the first round.
                if (!(ak))
                {
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x590u)));
                    var al = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!(al))
                    {
                        ctx->SetU64(31, 0x1c094cu);
                        RecompiledFunctions.sub_002513A8(ctx, ram);
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    }
                    ctx->SetS32(2, unchecked((int)4));
                    // Key not 4: the result word, just written as zero, is loaded into register 2
                    // and tested at L7.
                    if (!(ctx->GetU64(3) == ctx->GetU64(2)))
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                        goto L7;
                    }
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0xecu)));
                    ctx->SetU64(31, 0x1c0968u);
                    ctx->SetS32(5, unchecked((int)3));
                    RecompiledFunctions.sub_0019F0A8(ctx, ram);
                    ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                    var am = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                    if (am) goto L6;
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
                    ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x20u)));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x24u)));
                    var an = ctx->GetU32(2);
                    ctx->SetU64(31, 0x1c0988u);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(an, ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
                    ctx->SetS32(2, unchecked((int)1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(30), ctx->GetU32(2));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                    var ao = ctx->GetU64(3) == ctx->GetU64(0);
                    // A zero result after the retry fails with status 66; a nonzero one falls to
                    // the block that returns 1.
                    ctx->SetS32(2, unchecked((int)66));
                    if (ao) goto L10;
                }
                {
                    var done = 1;
                    ctx->SetS32(2, unchecked((int)1));
                    if (done != 0) goto L11;
                }
            }
            // L6 is reached when the retried sub_0019F0A8 gives no object. The result word then
            // chooses between returning 1 and the failure path.
            L6:;
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
            L7:;
            var aq = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)1));
            if (aq) goto L9;
            {
                var done = 1;
                // Restores register 16 before jumping past the L11 restore, so the routine returns
                // with register 2 = 1.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90u));
                if (done != 0) goto L12;
            }
            // Match from the scan: the result word receives the entry address + 4, so an entry at
            // 0x1010 gives 0x1014, and the routine returns 1.
            L8:;
            ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + 4)));
            ctx->SetS32(2, unchecked((int)1));
            {
                var done = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(3));
                if (done != 0) goto L11;
            }
            L9:;
            ctx->SetS32(2, unchecked((int)66));
            L10:;
            // Each jump to L10 carries 66 in register 2. So the halfword at offset 0x48 of the
            // register 17 object becomes 66, and that object's table entry 0x38/0x3C is called
            // with register 5 = 66.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x50u)));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 0x48u, unchecked((ushort)(ctx->GetU32(2))));
            ctx->SetS32(5, unchecked((int)66));
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x38u)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x3cu)));
            var at = ctx->GetU32(2);
            ctx->SetU64(31, 0x1c09ecu);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(at, ctx, ram);
            // The return value on the failure path is -1.
            ctx->SetS32(2, unchecked((int)-1));
            L11:;
            // L11 restores register 16; L12 is entered by the path that already restored it.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90u));
            L12:;
            // Restores the remaining callee-saved registers and the return address from their save
            // offsets, then frees the 160-byte frame before OnReturn.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 160);
            // return
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return_target:;
        }
    }
}
