/*
 * Looks up and manages fields of a structure in emulated memory. Each routine works through a
 * CpuContext register file and the byte array ram, and returns through RuntimeDispatcher.OnReturn
 * to the address in register 31. Register 29 acts as the stack pointer: routines that call others
 * carve a frame, save registers 16–18 and 31 there, and restore them before returning. Arguments
 * arrive in registers 4–7 and results leave in register 2. sub_00455318 fills an object's fields
 * and sub_004553F0 tears the same layout down in reverse order. sub_004554D0 and sub_004555B8
 * search that object's byte-key table, which the constructor leaves empty.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions {
    /// <summary>
    /// Takes an object in register 4, a value in register 5 and an output address in register 6.
    /// sub_00445050 returns an index, and the routine returns a pointer derived from that index, or
    /// 0. A pointer comes back only when the value minus an entry field divides evenly by another
    /// entry field.
    /// </summary>
    public static void sub_00455258(CpuContext* ctx, byte* ram) {
        // When CheckEntry reports true, the body is skipped entirely and no registers or memory
        // are touched here.
        if (RuntimeDispatcher.CheckEntry(0x455258u, ctx, ram)) return;
        // The 64-byte frame holds registers 16, 17 and 18 at +48, +32 and +16 and the return
        // address at +0. They are saved because this routine reuses them to keep its arguments
        // alive across the call.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // The arguments are copied into registers 16–18 because sub_00445050 receives new argument
        // registers and may overwrite the originals.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
        // The upper bound passed to sub_00445050 is one less than the word at +8 of the object
        // that +20 points to. For example, a stored 5 passes 4.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        // Register 31 is loaded with the address after the call, which the callee hands to
        // OnReturn.
        ctx->SetU64(31, 0x455290u);
        ctx->SetS32(6, ctx->GetS32(6) + -1);
        sub_00445050(ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        // A negative result from sub_00445050 skips everything, leaving register 9 at zero, so the
        // routine returns 0.
        var alive = !(ctx->GetS64(3) < 0);
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        if (alive) {
            ctx->SetS32(2, 20);
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            // Entries are 20 bytes apart from the base at +20. For example, index 2 with base
            // 0x1000 gives entry address 0x1028; the high half of the product goes to HI.
            var tmp64 = (long)ctx->GetS32(3) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)tmp64; ctx->HI = (ulong)(int)(tmp64 >> 32);
            ctx->SetS32(7, (int)tmp64);
            ctx->SetS32(6, 1);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(7));
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 40u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 28u));
            // A zero divisor at entry +40 is replaced by register 6, which is 1 here, so the
            // division below always has a nonzero divisor.
            if (ctx->GetU64(2) == (ulong)(0)) ctx->SetU64(2, ctx->GetU64(6));
            ctx->SetS32(3, ctx->GetS32(17) - ctx->GetS32(3));
            if (ctx->GetU64(2) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 0x7u);
            { var n = ctx->GetU32(3); var d = ctx->GetU32(2); if (d == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)n; } else { ctx->LO = (ulong)(int)(n / d); ctx->HI = (ulong)(int)(n % d); } }
            ctx->SetU64(3, ctx->LO);
            ctx->SetU64(4, ctx->HI);
            var brRem0 = !(ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            // Only an exact division writes the quotient to the output address and sets the result
            // to entry address + 24. In the example above, that is 0x1028 + 24 = 0x1040.
            if (!brRem0) {
                ctx->SetS32(2, ctx->GetS32(7) + 24);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
                ctx->SetS32(9, ctx->GetS32(8) + ctx->GetS32(2));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            }
        } else {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        }
        // Register 2 returns either the computed pointer or 0.
        ctx->SetU64(2, ctx->GetU64(9) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Initializes the object at register 4 and returns its address in register 2. It sets fixed
    /// header words and initializes the sub-objects at +32 and +44 through calls. All other listed
    /// fields start at zero, except +68, which starts at −1.
    /// </summary>
    public static void sub_00455318(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x455318u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(6, -0x1000000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetS32(5, 0x1000000);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(4, 0x1);
        ctx->SetS32(3, 0x1FF0000);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
        ctx->SetU64(3, ctx->GetU64(3) | 0xFFFFu);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 12u, (ushort)ctx->GetU32(4));
        // Masking with 0xFF000000, OR-ing 0x01000000 and then masking with 0x01FFFFFF always
        // leaves 0x01000000. For example, 0xABCDEF12 becomes 0xAB000000, and the final mask leaves
        // 0x01000000.
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
        ctx->SetS32(5, 0x500000);
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        // 0x500000 + 0x5B70 gives 0x505B70, stored at +0. sub_004553F0 writes the same value
        // first.
        ctx->SetS32(5, ctx->GetS32(5) + 0x5B70);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 14u, (ushort)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(16) + 32);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(5));
        ctx->SetU64(31, 0x455380u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
        // The sub-object at +32 is initialized first, then the one at +44. Register 16 keeps the
        // object address across both calls.
        sub_004580C8(ctx, ram);
        ctx->SetU64(31, 0x455388u);
        ctx->SetS32(4, ctx->GetS32(16) + 44);
        sub_00198AD8(ctx, ram);
        ctx->SetS32(4, -0x1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, ctx->GetU32(0));
        // The block at +68 starts at −1, with +72, +76 (byte), +80 and +84 zeroed. Those are the
        // count and table pointers that the key searches read.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68u, ctx->GetU32(4));
        ctx->SetS32(3, ctx->GetS32(16) + 68);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 60u, ctx->GetU32(0));
        // The object address is returned in register 2, and the remaining stores do not change it.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 8u, (byte)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 88u, (byte)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 92u, ctx->GetU32(0));
        // Zeroing the word at +96 clears its bit 1. Until that bit is set, sub_004554D0 and
        // sub_004555B8 both return 0 for this object.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 100u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 104u, ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 108u, (byte)ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 109u, (byte)ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 110u, (byte)ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 111u, (byte)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 112u, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Takes an object in register 4 and flags in register 5 and tears the object down. Word +0 is
    /// rewritten three times, each time before the following group of calls. Bit 0 of the flags
    /// decides the final call.
    /// </summary>
    public static void sub_004553F0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x4553F0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 0x500000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 0x5B70);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(31, 0x455418u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(2));
        // sub_00445830 receives the unchanged object address still in register 4.
        sub_00445830(ctx, ram);
        ctx->SetU64(31, 0x455420u);
        // Sub-objects are handled in the reverse order of sub_00455318: +68, then +44, then +32.
        // The last two receive 2 in register 5.
        ctx->SetS32(4, ctx->GetS32(16) + 68);
        sub_0044FD00(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(16) + 44);
        ctx->SetU64(31, 0x45542Cu);
        ctx->SetS32(5, 2);
        sub_00198AF0(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(16) + 32);
        ctx->SetU64(31, 0x455438u);
        ctx->SetS32(5, 2);
        sub_004580E0(ctx, ram);
        ctx->SetS32(2, 0x500000);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetS32(2, ctx->GetS32(2) + 0x5C08);
        // A nonzero word at +4 is passed with the object to sub_00412B00. A zero word skips that
        // call.
        var cond = !(ctx->GetU64(4) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(2));
        if (cond) {
            ctx->SetU64(31, 0x455454u);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00412B00(ctx, ram);
        }
        ctx->SetS32(2, 0x4B0000);
        // Bit 0 of the saved flags selects the call to sub_00412CE0 with 0x590000 − 0x18F0 =
        // 0x58E710 and the object. For example, flags 2 skip it and flags 3 run it.
        ctx->SetU64(3, ctx->GetU64(17) & 0x1u);
        ctx->SetS32(2, ctx->GetS32(2) + 0x36E0);
        var cond2 = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(2));
        if (cond2) {
            ctx->SetS32(4, 0x590000);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x455478u);
            ctx->SetS32(4, ctx->GetS32(4) + -0x18F0);
            sub_00412CE0(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// When register 5 is nonzero, this makes an indirect call through the table whose address is
    /// stored at the object's +0. When register 5 is zero, it only returns.
    /// </summary>
    public static void sub_00455490(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x455490u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        var cond = !(ctx->GetU64(5) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (cond) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0u));
            // The signed halfword at +72 of the table is an adjustment added to the object address
            // to form the callee's first argument. The word at +76 is the call target.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 72u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76u));
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x4554B4u);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Stores the low byte of register 4 at 0x4A0000 + 16776 = 0x4A4188. It calls nothing, so it
    /// needs no frame.
    /// </summary>
    public static void sub_004554C0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x4554C0u, ctx, ram)) return;
        ctx->SetS32(2, 0x4A0000);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 16776u, (byte)ctx->GetU32(4));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Searches the object's key table for the byte in register 5. On a match it records the match
    /// and passes the paired word through two calls, returning 1; otherwise it returns 0.
    /// </summary>
    public static void sub_004554D0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x4554D0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96u));
        // Bit 1 of the word at +96 enables the table. When the bit is clear, the routine returns 0
        // without reading the table.
        ctx->SetS32(2, ctx->GetS32(2) >> 1);
        ctx->SetU64(2, ctx->GetU64(2) & 0x1u);
        var cond = !(ctx->GetU64(2) == ctx->GetU64(0));
        // The key is reduced to its low byte because the table bytes are zero-extended before
        // comparison.
        ctx->SetU64(5, ctx->GetU64(5) & 0xFFu);
        if (cond) {
            ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 76u)));
            // The byte at +76 is the entry count, and the word at +80 points to the key bytes.
            // Register 16 holds the index, and a count of zero leaves the index at 0, which reads
            // as not found.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            var cond2 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            if (cond2) {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
                ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 0u)));
                var cond3 = !(ctx->GetU64(2) == ctx->GetU64(5));
                // Element 0 is tested before the loop, which then continues from index 1. For
                // example, with keys [5,7,9] and key 9 the index stops at 2; with key 4 it runs to
                // 3, which equals the count.
                if (cond3) {
                    ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
                    ctx->SetS32(16, ctx->GetS32(16) + 0x1);
                    while (true) {
                        ctx->SetU64(2, ((ctx->GetS64(16) < ctx->GetS64(4)) ? (ulong)(int)(1) : (ulong)(int)0));
                        var loopEnd1 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(16));
                        if (loopEnd1) break;
                        ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 0u)));
                        if (ctx->GetU64(3) == ctx->GetU64(5)) break;
                        ctx->SetS32(16, ctx->GetS32(16) + 0x1);
                    }
                }
            }
            // An index different from the count means a match was found.
            var brRem1 = !(ctx->GetU64(16) == ctx->GetU64(7));
            if (brRem1) {
                ctx->SetU64(31, 0x455550u);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // Index and object stay in registers 16 and 17 across the calls, which is why the
                // frame saves them. The key pointer at +80 is reloaded afterwards because register
                // 2 does not survive the call.
                sub_00445BE8(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
                ctx->SetS32(3, (int)ctx->GetU32(16)<<2);
                // Byte +108 gets the matched index and byte +88 gets the matched key byte.
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 108u, (byte)ctx->GetU32(16));
                ctx->SetS32(4, 0x590000);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 84u));
                ctx->SetZ32(8, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 0u)));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                // The word array at +84 is indexed by index × 4. That word goes to sub_004127D8
                // with 0x58E710 and zeros in registers 6 and 7, and its result goes to
                // sub_004473C8 with the object.
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 88u, (byte)ctx->GetU32(8));
                ctx->SetS32(4, ctx->GetS32(4) + -0x18F0);
                ctx->SetU64(31, 0x455588u);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
                sub_004127D8(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x455594u);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_004473C8(ctx, ram);
                ctx->SetS32(2, 0x1);
            } else {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
        } else {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Runs the same enabled-flag check and byte-key search as sub_004554D0 on the object in
    /// register 4. It returns the matching word from the +84 array, or 0, and calls nothing, so it
    /// uses no frame.
    /// </summary>
    public static void sub_004555B8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x4555B8u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 96u));
        ctx->SetS32(2, ctx->GetS32(2) >> 1);
        ctx->SetU64(2, ctx->GetU64(2) & 0x1u);
        var cond = !(ctx->GetU64(2) == ctx->GetU64(0));
        if (cond) {
            ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 76u)));
        } else {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        var cond2 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(9, ctx->GetU64(2) + ctx->GetU64(0));
        if (cond2) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 80u));
            ctx->SetU64(5, ctx->GetU64(5) & 0xFFu);
            ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 0u)));
            var cond3 = !(ctx->GetU64(2) == ctx->GetU64(5));
            if (cond3) {
                ctx->SetU64(8, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(9) + ctx->GetU64(0));
                ctx->SetS32(6, ctx->GetS32(6) + 0x1);
                while (true) {
                    // Same bounds-then-compare loop as sub_004554D0, with register 6 as the index
                    // and register 7 as the count.
                    ctx->SetU64(2, ((ctx->GetS64(6) < ctx->GetS64(7)) ? (ulong)(int)(1) : (ulong)(int)0));
                    var loopEnd2 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(6));
                    if (loopEnd2) break;
                    ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 0u)));
                    if (ctx->GetU64(3) == ctx->GetU64(5)) break;
                    ctx->SetS32(6, ctx->GetS32(6) + 0x1);
                }
            }
        }
        var cond4 = !(ctx->GetU64(6) == ctx->GetU64(9));
        // The byte offset index × 4 is computed before the branch but used only on a match. For
        // example, index 2 reads the word at array + 8.
        ctx->SetS32(3, (int)ctx->GetU32(6)<<2);
        if (cond4) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 84u));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        } else {
            // A count of zero or no matching key returns 0.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
