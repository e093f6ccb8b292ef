/*
 * Three routines work on one object layout in emulated memory. Each receives that object in
 * register 4 and a second argument in register 5. Each reserves a frame below register 29, spills
 * the callee-saved registers it uses and register 31, restores them on exit and passes the saved
 * return address to RuntimeDispatcher.OnReturn. sub_0033E508 and sub_0033E770 do nothing unless
 * the words at offset 12 (and, for the latter, offset 16) are nonzero; sub_0033E620 makes indirect
 * calls on the objects at offsets 140 and 28, releases and clears offsets 140, 16 and 36, and
 * calls sub_003C0480 when bit 0 of its second argument is set. Arguments and results move through
 * CpuContext registers and the ram buffer; before every call, register 31 is loaded with the
 * address that follows the call site.
 */
#nullable disable
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions {
    // --- sub_0033E508 ---
    public static void sub_0033E508(CpuContext* ctx, byte* ram) {
    // CheckEntry gets 3400968, which is 0x33E508, the address in this method's name; when it
    // returns true the method leaves before register 29 changes, so no frame is left half-built.
    if (RuntimeDispatcher.CheckEntry(3400968u, ctx, ram)) return;
    // A 112-byte frame: register 16 is saved at +96, register 17 at +80 and register 31 at +64,
    // leaving bytes 0 to 63 as the scratch buffer the fallback path hands to sub_003DB2C8.
    ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)(-112)));
    Ps2Memory.Write128(ctx, ram, ((uint)((uint)ctx->GetU32(29) + (uint)96)), ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, ((uint)((uint)ctx->GetU32(29) + (uint)80)), ctx->GetVec(17));
    // Register 16 keeps the first argument and register 17 the second across every call below;
    // adding register 0, the zero register, makes this a plain copy.
    ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
    Ps2Memory.Write64(ctx, ram, ((uint)((uint)ctx->GetU32(29) + (uint)64)), ctx->GetU64(31));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + (uint)12))));
    // A zero word at offset 12 skips the whole body, so offset 124 is left untouched.
    bool inactive = ctx->GetU64(2) == ctx->GetU64(0);
    ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
    if (!inactive) {
        // The direct path runs only when offset 128 is zero and offset 16 is nonzero; every other
        // case falls to the !handled block.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + (uint)128))));
        bool handled = false;
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + (uint)16))));
            bool noChild = ctx->GetU64(4) == ctx->GetU64(0);
            // Set before the branch; when offset 16 is zero the fallback replaces register 2 with
            // the result of sub_00453B88.
            ctx->SetS32(2, (int)4849664);
            if (!noChild) {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + (uint)36))));
                // Example of the return address rule: 3401036 is 3400968 + 68, the address just
                // past this call site.
                ctx->SetU64(31, (ulong)3401036u);
                // The offset 4294966712 wraps to -584 in 32-bit arithmetic, so this reads the word
                // 584 bytes below 4849664.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(2) + (uint)4294966712))));
                sub_003EED48(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + (uint)16))));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(2) + (uint)44))));
                // Register 6 becomes the word at offset 24 of the object referenced at offset 44,
                // or 0 when that reference is 0, so no read goes through address 0.
                if (ctx->GetU64(6) == ctx->GetU64(0)) {
                    ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                } else {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(6) + (uint)24))));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + (uint)28))));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + (uint)16))));
                // Chain: offset 28 object, its word at 380, that object's word at 156; a nonzero
                // result picks table entries 224/228, zero picks 240/244.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(2) + (uint)380))));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(4) + (uint)156))));
                bool useAlternate = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(3) + (uint)24))));
                if (!useAlternate) {
                    // The table address sits at offset 96 of the second argument; the signed
                    // halfword at 224 is added to register 17 to form register 4, and the word at
                    // 228 is the target. A halfword of -8 would pass an address 8 below the second
                    // argument.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(17) + (uint)96))));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ((uint)((uint)ctx->GetU32(2) + (uint)224))));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(2) + (uint)228))));
                    ctx->SetU64(31, (ulong)3401100u);
                    ctx->SetS32(4, (int)((int)ctx->GetS32(17) + (int)ctx->GetS32(4)));
                    {
                        uint target = ctx->GetU32(3);
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }
                    // Register 4 is reloaded after the call because it carried the adjusted
                    // address; it becomes the first argument to sub_0017FB18.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + (uint)28))));
                } else {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(17) + (uint)96))));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ((uint)((uint)ctx->GetU32(2) + (uint)240))));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(2) + (uint)244))));
                    ctx->SetU64(31, (ulong)3401128u);
                    ctx->SetS32(4, (int)((int)ctx->GetS32(17) + (int)ctx->GetS32(4)));
                    {
                        uint target = ctx->GetU32(3);
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + (uint)28))));
                }
                // sub_0017FB18 receives the offset-28 object, the second argument and the
                // offset-16 object in registers 4, 5 and 6.
                ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)3401144u);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + (uint)16))));
                sub_0017FB18(ctx, ram);
                // Both paths end with register 2 = 1, so offset 124 receives 1 whenever offset 12
                // is nonzero.
                ctx->SetS32(2, (int)((int)0 + (int)1));
                handled = true;
            }
        }
        if (!handled) {
            ctx->SetU64(31, (ulong)3401160u);
            // sub_00453B88 gets the word at offset 20; its register-2 result becomes the second
            // argument to sub_003DB2C8, with offset 36 as the third.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + (uint)20))));
            sub_00453B88(ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + (uint)36))));
            ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)3401176u);
            // Register 4 points at the frame base, so sub_003DB2C8 works in the 64 bytes below the
            // saved register 31; the same address goes to the indirect call as register 5.
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            sub_003DB2C8(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(17) + (uint)96))));
            ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            // Register 6 = 1 is an extra argument to the 240/244 entry; the sub_0017FB18 call that
            // follows gets register 6 = 0 where the direct path passed the offset-16 object.
            ctx->SetS32(6, (int)((int)0 + (int)1));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ((uint)((uint)ctx->GetU32(2) + (uint)240))));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(2) + (uint)244))));
            ctx->SetU64(31, (ulong)3401204u);
            ctx->SetS32(4, (int)((int)ctx->GetS32(17) + (int)ctx->GetS32(4)));
            {
                uint target = ctx->GetU32(3);
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + (uint)28))));
            ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)3401220u);
            ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            sub_0017FB18(ctx, ram);
            ctx->SetS32(2, (int)((int)0 + (int)1));
        }
        Ps2Memory.Write32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + (uint)124)), ctx->GetU32(2));
    }
    // Restores mirror the saves, then register 29 grows by 112 before OnReturn receives the saved
    // return address.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((uint)ctx->GetU32(29) + (uint)96))));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)((uint)ctx->GetU32(29) + (uint)80))));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)((uint)ctx->GetU32(29) + (uint)64))));
    ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)112));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    
    }

    // --- sub_0033E620 ---
    public static void sub_0033E620(CpuContext* ctx, byte* ram) {
    // 3401248 is 0x33E620, the address in the method name.
    if (RuntimeDispatcher.CheckEntry(3401248u, ctx, ram)) return;
    // A 64-byte frame: register 31 at +0, 18 at +16, 17 at +32, 16 at +48.
    ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)(-64)));
    ctx->SetS32(2, (int)5111808);
    Ps2Memory.Write128(ctx, ram, ((uint)((uint)ctx->GetU32(29) + (uint)48)), ctx->GetVec(16));
    ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)(-23928)));
    Ps2Memory.Write128(ctx, ram, ((uint)((uint)ctx->GetU32(29) + (uint)16)), ctx->GetVec(18));
    ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
    Ps2Memory.Write128(ctx, ram, ((uint)((uint)ctx->GetU32(29) + (uint)32)), ctx->GetVec(17));
    // Register 18 keeps the second argument until the end, where its bit 0 decides whether
    // sub_003C0480 runs.
    ctx->SetU64(18, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
    Ps2Memory.Write64(ctx, ram, ((uint)((uint)ctx->GetU32(29) + (uint)0)), ctx->GetU64(31));
    Ps2Memory.Write32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + (uint)132)), ctx->GetU32(2));
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + (uint)140))));
    bool noFirst = ctx->GetU64(6) == ctx->GetU64(0);
    // Offset 16 is cleared whether or not offset 140 is null.
    Ps2Memory.Write32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + (uint)16)), ctx->GetU32(0));
    if (!noFirst) {
        // The word at +0 of the offset-140 object points to a table: the signed halfword at 48
        // adjusts the object address into register 4 and the word at 52 is the target; register 5
        // = 3 is passed along.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(6) + (uint)0))));
        ctx->SetS32(5, (int)((int)0 + (int)3));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ((uint)((uint)ctx->GetU32(2) + (uint)48))));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(2) + (uint)52))));
        ctx->SetU64(31, (ulong)3401324u);
        ctx->SetS32(4, (int)((int)ctx->GetS32(6) + (int)ctx->GetS32(4)));
        {
            uint target = ctx->GetU32(3);
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // Offset 140 is cleared after its call; offset 28 gets the same call with 3 below but is
        // not cleared.
        Ps2Memory.Write32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + (uint)140)), ctx->GetU32(0));
    }
    ctx->SetS32(2, (int)5111808);
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + (uint)28))));
    ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)(-23880)));
    bool noSecond = ctx->GetU64(6) == ctx->GetU64(0);
    Ps2Memory.Write32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + (uint)132)), ctx->GetU32(2));
    if (!noSecond) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(6) + (uint)0))));
        ctx->SetS32(5, (int)((int)0 + (int)3));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ((uint)((uint)ctx->GetU32(2) + (uint)48))));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(2) + (uint)52))));
        ctx->SetU64(31, (ulong)3401372u);
        ctx->SetS32(4, (int)((int)ctx->GetS32(6) + (int)ctx->GetS32(4)));
        {
            uint target = ctx->GetU32(3);
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
    }
    // Offset 16 was zeroed above, so it is nonzero here only if one of the indirect calls stored
    // into it.
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + (uint)8))));
    if (ctx->GetU64(2) == ctx->GetU64(0)) {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + (uint)16))));
    } else {
        // Nonzero offset 20 calls sub_004525B8 with it; zero calls sub_0040DE70 with 5832704 -
        // 16576 = 5816128, the word at offset 44, and 1.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + (uint)20))));
        bool released = false;
        if (ctx->GetU64(4) == ctx->GetU64(0)) {
            ctx->SetS32(4, (int)5832704);
        } else {
            ctx->SetU64(31, (ulong)3401404u);
            sub_004525B8(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + (uint)128))));
            released = true;
        }
        if (!released) {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + (uint)44))));
            ctx->SetS32(4, (int)((int)ctx->GetS32(4) + (int)(-16576)));
            ctx->SetU64(31, (ulong)3401428u);
            ctx->SetS32(6, (int)((int)0 + (int)1));
            sub_0040DE70(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + (uint)128))));
        }
        // With offset 128 zero, sub_0040DE70 runs again with 5767168 + 21856 = 5789024, offset 52
        // and 1; either way register 4 ends up holding offset 16.
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + (uint)16))));
        } else {
            ctx->SetS32(4, (int)5767168);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + (uint)52))));
            ctx->SetS32(4, (int)((int)ctx->GetS32(4) + (int)21856));
            ctx->SetU64(31, (ulong)3401460u);
            ctx->SetS32(6, (int)((int)0 + (int)1));
            sub_0040DE70(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + (uint)16))));
        }
    }
    // A nonzero offset 16 goes to sub_00403390, is read again, goes to sub_00403270 with 3 if
    // still nonzero, and is then cleared.
    if (ctx->GetU64(4) == ctx->GetU64(0)) {
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + (uint)36))));
    } else {
        ctx->SetU64(31, (ulong)3401480u);
        sub_00403390(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + (uint)16))));
        if (ctx->GetU64(4) != ctx->GetU64(0)) {
            ctx->SetU64(31, (ulong)3401500u);
            ctx->SetS32(5, (int)((int)0 + (int)3));
            sub_00403270(ctx, ram);
        }
        Ps2Memory.Write32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + (uint)16)), ctx->GetU32(0));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + (uint)36))));
    }
    // Register 2 is computed here and again at 221 because sub_003BD250 returns its result in
    // register 2.
    bool noAttachment = ctx->GetU64(17) == ctx->GetU64(0);
    ctx->SetU64(2, (ulong)(ctx->GetU64(18) & 1UL));
    if (!noAttachment) {
        ctx->SetU64(31, (ulong)3401524u);
        // sub_003BD250's result becomes the first argument to sub_003BFF60, with the offset-36
        // value as the second; offset 36 is then cleared.
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)3401536u);
        ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_003BFF60(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + (uint)36)), ctx->GetU32(0));
        ctx->SetU64(2, (ulong)(ctx->GetU64(18) & 1UL));
    }
    // Example: a second argument of 3 has bit 0 set, so sub_003C0480 runs with the object; 2 skips
    // it.
    if (ctx->GetU64(2) != ctx->GetU64(0)) {
        ctx->SetU64(31, (ulong)3401560u);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_003C0480(ctx, ram);
    }
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((uint)ctx->GetU32(29) + (uint)48))));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)((uint)ctx->GetU32(29) + (uint)32))));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)((uint)ctx->GetU32(29) + (uint)16))));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)((uint)ctx->GetU32(29) + (uint)0))));
    ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)64));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    
    }

    // --- sub_0033E770 ---
    public static void sub_0033E770(CpuContext* ctx, byte* ram) {
    // 3401584 is 0x33E770, the address in the method name.
    if (RuntimeDispatcher.CheckEntry(3401584u, ctx, ram)) return;
    // A 160-byte frame: register 16 at +144, 17 at +128, 18 at +112, 31 at +96; +80 to +88 and the
    // area from +16 are scratch, and +0 holds an extra argument.
    ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)(-160)));
    Ps2Memory.Write128(ctx, ram, ((uint)((uint)ctx->GetU32(29) + (uint)128)), ctx->GetVec(17));
    Ps2Memory.Write128(ctx, ram, ((uint)((uint)ctx->GetU32(29) + (uint)112)), ctx->GetVec(18));
    // Register 17 keeps the first argument; register 18 keeps the second, which later reaches
    // sub_0034EE78 as register 4.
    ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
    Ps2Memory.Write128(ctx, ram, ((uint)((uint)ctx->GetU32(29) + (uint)144)), ctx->GetVec(16));
    Ps2Memory.Write64(ctx, ram, ((uint)((uint)ctx->GetU32(29) + (uint)96)), ctx->GetU64(31));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(17) + (uint)12))));
    bool inactive = ctx->GetU64(2) == ctx->GetU64(0);
    ctx->SetU64(18, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
    bool restored = false;
    if (!inactive) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(17) + (uint)16))));
        bool noTarget = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)4849664);
        if (!noTarget) {
            // The offset-140 object is taken before sub_003E24E0, which gets the word 592 bytes
            // below 4849664 (4294966704 wraps to -592).
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(17) + (uint)140))));
            ctx->SetU64(31, (ulong)3401644u);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(2) + (uint)4294966704))));
            sub_003E24E0(ctx, ram);
            // A set flag at 1928 is cleared when the signed count at 1900 is zero or negative;
            // count 0 with flag 1 leaves flag 0.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + (uint)1928))));
            if (ctx->GetU64(3) != ctx->GetU64(0)) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + (uint)1900))));
                if (!(ctx->GetS64(2) > 0L)) {
                    Ps2Memory.Write32(ctx, ram, ((uint)((uint)ctx->GetU32(16) + (uint)1928)), ctx->GetU32(0));
                }
            }
            // Register 4 is 1 when the count is positive, else the flag, so the method stops when
            // either holds. Count 3 stops it regardless of flag; count 0 with the flag just
            // cleared continues, provided offset 140 still names the object in register 16.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(17) + (uint)140))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(3) + (uint)1900))));
            bool positive = ctx->GetS64(2) > 0L;
            ctx->SetS32(4, (int)((int)0 + (int)1));
            if (!positive) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(3) + (uint)1928))));
            }
            bool busy = ctx->GetU64(4) != ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((uint)ctx->GetU32(29) + (uint)144))));
            if (busy) {
                restored = true;
            } else {
                // Three zeroed words at +80 are passed by address in register 6, with the first
                // argument +60 and +72 in registers 4 and 5 and frame area +16 in register 7.
                ctx->SetS32(6, (int)((int)ctx->GetS32(29) + (int)80));
                Ps2Memory.Write32(ctx, ram, ((uint)((uint)ctx->GetU32(29) + (uint)80)), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ((uint)((uint)ctx->GetU32(29) + (uint)84)), ctx->GetU32(0));
                ctx->SetS32(4, (int)((int)ctx->GetS32(17) + (int)60));
                Ps2Memory.Write32(ctx, ram, ((uint)((uint)ctx->GetU32(29) + (uint)88)), ctx->GetU32(0));
                ctx->SetS32(5, (int)((int)ctx->GetS32(17) + (int)72));
                ctx->SetU64(31, (ulong)3401728u);
                ctx->SetS32(7, (int)((int)ctx->GetS32(29) + (int)16));
                sub_00403470(ctx, ram);
                ctx->SetS32(2, (int)4849664);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(17) + (uint)16))));
                // The same word 584 below 4849664 used in sub_0033E508; sub_003EED48 gets the
                // offset-16 object, the +16 frame area and that word.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(2) + (uint)4294966712))));
                ctx->SetU64(31, (ulong)3401748u);
                ctx->SetS32(5, (int)((int)ctx->GetS32(29) + (int)16));
                sub_003EED48(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(17) + (uint)16))));
                // Register 9 is offset 24 of the object at offset 44 of the offset-16 object, or 0
                // when that reference is 0.
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(2) + (uint)44))));
                if (ctx->GetU64(9) == ctx->GetU64(0)) {
                    ctx->SetU64(9, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                } else {
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(9) + (uint)24))));
                }
                // sub_0034EE78 gets: register 5 the word at 1832 and register 6 the address +924
                // of the offset-140 object, 7 = 0, 8 offset 24 of the offset-16 object, 9 as
                // above, 10 = 0, 11 = 1, and 1 stored at frame +0.
                ctx->SetS32(3, (int)((int)0 + (int)1));
                ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(17) + (uint)140))));
                ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(2) + (uint)24))));
                ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, ((uint)((uint)ctx->GetU32(29) + (uint)0)), ctx->GetU32(3));
                ctx->SetS32(6, (int)((int)ctx->GetS32(10) + (int)924));
                ctx->SetS32(11, (int)((int)0 + (int)1));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)((uint)ctx->GetU32(10) + (uint)1832))));
                ctx->SetU64(31, (ulong)3401812u);
                ctx->SetU64(10, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                sub_0034EE78(ctx, ram);
            }
        }
    }
    if (!restored) {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((uint)ctx->GetU32(29) + (uint)144))));
    }
    // The remaining restores and the 160-byte pop run on every path before OnReturn.
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)((uint)ctx->GetU32(29) + (uint)128))));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)((uint)ctx->GetU32(29) + (uint)112))));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)((uint)ctx->GetU32(29) + (uint)96))));
    ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)160));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    
    }
}
