// PS2 MIPS -> C# recompilation
#pragma warning disable CS0675
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Reads the header word of the object in register 4. Only when its top seven bits equal 0x15
    /// and its bit 4 is set does it make an indirect call through the function pointer stored at
    /// 0x52987C, passing the object's words at +0x28 and +0x2c. The call is also skipped when the
    /// +0x28 word is zero. Every path returns in register 2 the word at 0x52ABEC, the same value
    /// sub_003A4350 returns. For example, a header of 0x2A000010 gives 0x2A000010 &gt;&gt; 25 =
    /// 0x15 and (0x2A000010 &gt;&gt; 4) &amp; 1 = 1, so the call is attempted.
    /// </summary>
    public static void sub_003A42F0(CpuContext* ctx, byte* ram) {
    // When RuntimeDispatcher.CheckEntry returns true for this address the whole body is skipped,
    // so no stack or register changes are made here.
    if (RuntimeDispatcher.CheckEntry(0x003A42F0, ctx, ram)) return;
    // Reserves 16 bytes on the MIPS stack (register 29) and saves the return address register 31
    // there, because the indirect call below overwrites register 31.
    ctx->SetS32(29, ctx->GetS32(29) + -0x10);
    Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
    ctx->SetS32(3, 0x00000015);
    ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)) + 0x0)));
    // The unsigned right shift by 25 keeps only the top seven bits of the header, a value from 0
    // to 127 compared against 0x15 in register 3.
    ctx->SetS32(2, (int)(ctx->GetU32(5) >> 0x19));
    bool kindDiffers = ctx->GetU64(2) != ctx->GetU64(3);
    // Register 6 defaults to zero (register 0 added to itself), so the flag test fails for any
    // header whose top bits are not 0x15.
    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
    if (!kindDiffers) {
        // Bit 4 of the header becomes the flag; it is only examined for the 0x15 kind.
        ctx->SetS32(2, ctx->GetS32(5) >> 0x4);
        ctx->SetU64(6, ctx->GetU64(2) & 0x1);
    }
    bool flagClear = ctx->GetU64(6) == ctx->GetU64(0);
    // Register 3 holds the 0x530000 base on every path to the final load, which reads 0x530000 +
    // 0xffffabec, wrapping in 32 bits to 0x52ABEC.
    ctx->SetS32(3, 0x00530000);
    if (!flagClear) {
        ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)) + 0x28)));
        bool noTarget = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetS32(2, 0x00530000);
        if (!noTarget) {
            ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)) + 0x2c)));
            // The call target is the word at 0x530000 + 0xffff987c, which wraps to 0x52987C.
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)) + 0xffff987c)));
            uint target = ctx->GetU32(3);
            // Register 31 is given the address just after the call site, as a MIPS jal would,
            // before control passes to the dispatcher.
            ctx->SetU64(31, 0x003a4338);
            // Register 4 gets the +0x28 word tested above; register 5 already holds the +0x2c
            // word.
            ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            // The callee may change register 3, so the base is set again for the final load.
            ctx->SetS32(3, 0x00530000);
        }
    }
    // Restores register 31, releases the 16-byte frame and returns through the dispatcher to that
    // address.
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)) + 0xffffabec)));
    ctx->SetS32(29, ctx->GetS32(29) + 0x10);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
    /// <summary>
    /// Returns in register 2 the word at 0x530000 + 0xffffabec (0x52ABEC) without using the stack;
    /// sub_003A42F0 ends with the same load.
    /// </summary>
    public static void sub_003A4350(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(0x003A4350, ctx, ram)) return;
    ctx->SetS32(3, 0x00530000);
    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)) + 0xffffabec)));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
    /// <summary>
    /// Looks up a record through sub_003A3EF0 and uses the word at record+4 to pick kind 1, 2 or 3.
    /// For that kind it returns a cached object, creating it on first use; any other kind, a zero
    /// register 5, or a zero lookup result returns 0 in register 2. Each kind has its own global
    /// slot: 0x49EB88 for kind 1, 0x49EB8C for kind 2 and 0x49EB90 for kind 3, each 0x4A0000 plus a
    /// wrapping negative offset. The three creation blocks differ only in their slot, the function
    /// address written at +0x24, and the constant passed in register 7.
    /// </summary>
    public static void sub_003A4360(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(0x003A4360, ctx, ram)) return;
    // Builds a 0x40-byte frame: registers 16, 17 and 18 are saved as full 128-bit values at +0x30,
    // +0x20 and +0x10, and register 31 at +0. The creation paths keep values in 16 to 18 across
    // calls.
    ctx->SetS32(29, ctx->GetS32(29) + -0x40);
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x30), ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x20), ctx->GetVec(17));
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x10), ctx->GetVec(18));
    // Register 5 is only tested against zero; when it is zero the lookup is skipped and register 2
    // is set to zero, which yields a zero result.
    bool noName = ctx->GetU64(5) == ctx->GetU64(0);
    Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
    if (!noName) {
        // The word at register 6 points to a structure whose address plus 8 becomes the first
        // argument of sub_003A3EF0, and whose halfword at +2, zero-extended, becomes the second.
        ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6)) + 0x0)));
        ctx->SetZ32(5, (uint)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(4)) + 0x2)));
        ctx->SetU64(31, 0x003a4388);
        ctx->SetS32(4, ctx->GetS32(4) + 0x8);
        sub_003A3EF0(ctx, ram);
    } else {
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    }
    // When the lookup result is zero, including the skipped lookup, the method returns zero
    // without touching any slot.
    if (ctx->GetU64(2) == ctx->GetU64(0)) {
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    } else {
        // The record's word at +4 selects the kind, and register 2 is then reused for the signed
        // test kind < 3. Kind 2 is checked first; other kinds below 3 go to the kind 1 test and
        // the rest to the kind 3 test. For example, kind 0 or -1 fails the kind 1 test and kind 4
        // fails the kind 3 test, and both return zero.
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)) + 0x4)));
        ctx->SetS32(2, 0x2);
        bool isTwo = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(2, ctx->GetS64(3) < 3L ? 1UL : 0UL);
        if (isTwo) {
            ctx->SetS32(18, 0x004a0000);
            // A nonzero slot word is returned as is, so after the first creation the same object
            // comes back on every call for this kind.
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18)) + 0xffffeb8c)));
            bool exists = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(5, 0x28);
            if (!exists) {
                ctx->SetS32(2, 0x00530000);
                ctx->SetU64(31, 0x003a44b8);
                // Register 4 gets the word at 0x530000 + 0xffff991c (0x52991C) and register 5 the
                // size 0x28. The result of sub_003ACFC8 becomes the new object and stays in
                // register 16 through the following calls; sub_003A4640 passes the same word with
                // 0x30.
                ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)) + 0xffff991c)));
                sub_003ACFC8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                // Register 17 becomes 0x3A42F0, the address of sub_003A42F0, which is later stored
                // at object+0x24. The kind 1 and kind 3 paths store 0x3A4188 and 0x3A4350
                // (sub_003A4350) there instead.
                ctx->SetS32(17, 0x003a0000);
                ctx->SetS32(17, ctx->GetS32(17) + 0x42f0);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x003a44d0);
                ctx->SetS32(5, 0x9);
                // sub_003ACB48 gets the object and 9. The word at +8 then holds 0x4F1340 while
                // sub_003A2418 runs on object+0xc with 8, and is replaced by 0x4E15D0 afterwards.
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, 0x004f0000);
                ctx->SetS32(4, ctx->GetS32(16) + 0xc);
                ctx->SetS32(3, ctx->GetS32(3) + 0x1340);
                ctx->SetS32(5, 0x8);
                ctx->SetU64(31, 0x003a44e8);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0x8), ctx->GetU32(3));
                sub_003A2418(ctx, ram);
                // A little-endian byte store clears bits 0 to 7 of the word at +0x20. The masks
                // -0x101 and -0x201 then clear bits 8 and 9 before the word is written back.
                Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16) + 0x20), (byte)ctx->GetU32(0));
                ctx->SetS32(5, -0x101);
                ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)) + 0x0)));
                // -0xfd0000 | 0xffff is 0xFF03FFFF in the low 32 bits, which clears bits 18 to 23
                // of the word at +0. ORing 0x40000 then sets that six-bit field to 1; for example,
                // 0x00FC0000 becomes 0x00040000.
                ctx->SetS32(2, -0xfd0000);
                ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)) + 0x20)));
                ctx->SetS32(6, -0x201);
                ctx->SetU64(2, ctx->GetU64(2) | 0xffff);
                ctx->SetS32(8, 0x004e0000);
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                ctx->SetS32(8, ctx->GetS32(8) + 0x15d0);
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
                ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0x20), (uint)(ctx->GetU32(3)));
                ctx->SetS32(2, 0x40000);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0x24), (uint)(ctx->GetU32(17)));
                ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0x8), ctx->GetU32(8));
                ctx->SetS32(5, 0x004f0000);
                // The slot is filled before the indirect call, so the object is already stored
                // while that call runs.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18)) + 0xffffeb8c, (uint)(ctx->GetU32(16)));
                ctx->SetS32(6, 0x004f0000);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)) + 0x0, (uint)(ctx->GetU32(4)));
                ctx->SetS32(5, ctx->GetS32(5) + -0x3538);
                ctx->SetS32(6, ctx->GetS32(6) + -0x3590);
                // Registers 5, 6 and 7 carry 0x4ECAC8, 0x4ECA70 and a per-kind constant to the
                // indirect call: 0x92 here, 0x8d for kind 1 and 0x97 for kind 3.
                ctx->SetS32(7, 0x92);
                // The table at 0x4E15D0 supplies a signed halfword at +8, which is added to the
                // object address to form register 4, and the call target at +0xc.
                ctx->SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(8)) + 0x8)));
                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8)) + 0xc)));
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 0x003a4558);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                // Register 2 is reloaded from the slot, so the result is the cached object
                // whatever the indirect call returned.
                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18)) + 0xffffeb8c)));
            }
        } else {
            bool atLeastThree = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 0x1);
            if (!atLeastThree) {
                // Register 2 is cleared before the branch, so a kind below 3 that is neither 1 nor
                // 2 returns zero.
                bool isOne = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (isOne) {
                    ctx->SetS32(18, 0x004a0000);
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18)) + 0xffffeb88)));
                    bool exists = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(5, 0x28);
                    if (!exists) {
                        ctx->SetS32(2, 0x00530000);
                        // Runs the same creation sequence as kind 2, using slot 0x49EB88, 0x3A4188
                        // at +0x24 and 0x8d in register 7.
                        ctx->SetU64(31, 0x003a43f4);
                        ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)) + 0xffff991c)));
                        sub_003ACFC8(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(17, 0x003a0000);
                        ctx->SetS32(17, ctx->GetS32(17) + 0x4188);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x003a440c);
                        ctx->SetS32(5, 0x9);
                        sub_003ACB48(ctx, ram);
                        ctx->SetS32(3, 0x004f0000);
                        ctx->SetS32(4, ctx->GetS32(16) + 0xc);
                        ctx->SetS32(3, ctx->GetS32(3) + 0x1340);
                        ctx->SetS32(5, 0x8);
                        ctx->SetU64(31, 0x003a4424);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0x8), ctx->GetU32(3));
                        sub_003A2418(ctx, ram);
                        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16) + 0x20), (byte)ctx->GetU32(0));
                        ctx->SetS32(5, -0x101);
                        ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)) + 0x0)));
                        ctx->SetS32(2, -0xfd0000);
                        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)) + 0x20)));
                        ctx->SetS32(6, -0x201);
                        ctx->SetU64(2, ctx->GetU64(2) | 0xffff);
                        ctx->SetS32(8, 0x004e0000);
                        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                        ctx->SetS32(8, ctx->GetS32(8) + 0x15d0);
                        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
                        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0x20), (uint)(ctx->GetU32(3)));
                        ctx->SetS32(2, 0x40000);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0x24), (uint)(ctx->GetU32(17)));
                        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0x8), ctx->GetU32(8));
                        ctx->SetS32(5, 0x004f0000);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18)) + 0xffffeb88, (uint)(ctx->GetU32(16)));
                        ctx->SetS32(6, 0x004f0000);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)) + 0x0, (uint)(ctx->GetU32(4)));
                        ctx->SetS32(5, ctx->GetS32(5) + -0x3538);
                        ctx->SetS32(6, ctx->GetS32(6) + -0x3590);
                        ctx->SetS32(7, 0x8d);
                        ctx->SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(8)) + 0x8)));
                        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8)) + 0xc)));
                        uint target = ctx->GetU32(2);
                        ctx->SetU64(31, 0x003a4494);
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18)) + 0xffffeb88)));
                    }
                }
            } else {
                // Kinds of 3 or more reach here; only exactly 3 is served, from slot 0x49EB90.
                ctx->SetS32(2, 0x3);
                bool isThree = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (isThree) {
                    ctx->SetS32(18, 0x004a0000);
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18)) + 0xffffeb90)));
                    bool exists = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(5, 0x28);
                    if (!exists) {
                        ctx->SetS32(2, 0x00530000);
                        // Runs the same creation sequence, storing 0x3A4350 at +0x24 and passing
                        // 0x97 in register 7.
                        ctx->SetU64(31, 0x003a457c);
                        ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)) + 0xffff991c)));
                        sub_003ACFC8(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(17, 0x003a0000);
                        ctx->SetS32(17, ctx->GetS32(17) + 0x4350);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x003a4594);
                        ctx->SetS32(5, 0x9);
                        sub_003ACB48(ctx, ram);
                        ctx->SetS32(3, 0x004f0000);
                        ctx->SetS32(4, ctx->GetS32(16) + 0xc);
                        ctx->SetS32(3, ctx->GetS32(3) + 0x1340);
                        ctx->SetS32(5, 0x8);
                        ctx->SetU64(31, 0x003a45ac);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0x8), ctx->GetU32(3));
                        sub_003A2418(ctx, ram);
                        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16) + 0x20), (byte)ctx->GetU32(0));
                        ctx->SetS32(5, -0x101);
                        ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)) + 0x0)));
                        ctx->SetS32(2, -0xfd0000);
                        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)) + 0x20)));
                        ctx->SetS32(6, -0x201);
                        ctx->SetU64(2, ctx->GetU64(2) | 0xffff);
                        ctx->SetS32(8, 0x004e0000);
                        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                        ctx->SetS32(8, ctx->GetS32(8) + 0x15d0);
                        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
                        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0x20), (uint)(ctx->GetU32(3)));
                        ctx->SetS32(2, 0x40000);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0x24), (uint)(ctx->GetU32(17)));
                        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0x8), ctx->GetU32(8));
                        ctx->SetS32(5, 0x004f0000);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18)) + 0xffffeb90, (uint)(ctx->GetU32(16)));
                        ctx->SetS32(6, 0x004f0000);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)) + 0x0, (uint)(ctx->GetU32(4)));
                        ctx->SetS32(5, ctx->GetS32(5) + -0x3538);
                        ctx->SetS32(6, ctx->GetS32(6) + -0x3590);
                        ctx->SetS32(7, 0x97);
                        ctx->SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(8)) + 0x8)));
                        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8)) + 0xc)));
                        uint target = ctx->GetU32(2);
                        ctx->SetU64(31, 0x003a461c);
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18)) + 0xffffeb90)));
                    }
                }
            }
        }
    }
    // Restores registers 16 to 18 and 31 and releases the 0x40 bytes; register 2 still holds the
    // result.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x30)));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x20)));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x10)));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
    ctx->SetS32(29, ctx->GetS32(29) + 0x40);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
    /// <summary>
    /// Adds 0x30 to the stack pointer and goes straight into sub_003A4640, which subtracts 0x30
    /// again. Its frame therefore lands at the stack address this method was entered with, and its
    /// own OnReturn handles the return.
    /// </summary>
    public static void sub_003A4638(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(0x003A4638, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + 0x30);
    sub_003A4640(ctx, ram);
}
    /// <summary>
    /// Sets the word at +8 of the object in register 4 to 0x4F4438, calls sub_003A2478 on
    /// object+0xc with 2, then calls sub_003ACCC8 with the object and 0. When bit 0 of register 5
    /// is set, it then passes the object to sub_003AD028 together with the word at 0x52991C and the
    /// size 0x30.
    /// </summary>
    public static void sub_003A4640(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(0x003A4640, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -0x30);
    ctx->SetS32(2, 0x004f0000);
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x20), ctx->GetVec(16));
    ctx->SetS32(2, ctx->GetS32(2) + 0x00004438);
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x10), ctx->GetVec(17));
    // Register 5 and the object pointer are copied into registers 16 and 17, which were saved in
    // the frame first, so both values survive the calls below.
    ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
    ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0x8), (uint)(ctx->GetU32(2)));
    ctx->SetS32(4, ctx->GetS32(17) + 0xc);
    ctx->SetU64(31, 0x003a4670);
    ctx->SetS32(5, 0x2);
    sub_003A2478(ctx, ram);
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    ctx->SetU64(31, 0x003a467c);
    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
    sub_003ACCC8(ctx, ram);
    // Only bit 0 of the original register 5 matters; when it is clear, sub_003AD028 is not called.
    ctx->SetU64(16, ctx->GetU64(16) & 1);
    bool keep = ctx->GetU64(16) == ctx->GetU64(0);
    ctx->SetS32(2, 0x00530000);
    if (!keep) {
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)) + 0xffff991c)));
        ctx->SetU64(31, 0x003a4698);
        // Arguments for sub_003AD028 are the word at 0x52991C in register 4, the object in
        // register 5 and 0x30 in register 6.
        ctx->SetS32(6, 0x30);
        sub_003AD028(ctx, ram);
    }
    // Restores registers 16, 17 and 31 and releases the 0x30-byte frame before returning.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x20)));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x10)));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
    ctx->SetS32(29, ctx->GetS32(29) + 0x30);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
}
