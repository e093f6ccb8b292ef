/*
 * Two MIPS routines run on a shared CpuContext register file and emulated RAM, with the usual
 * register roles: 29 stack pointer, 31 return address, 4-8 arguments, 2 result, 16-20
 * callee-saved, 0 always zero. sub_0013F458 takes a structure pointer, builds a local block on the
 * stack and passes it to sub_00136350. It then tries a lookup-and-match path whose result decides
 * whether a fallback call to sub_00147370 is needed, and passes the block to sub_00136350 again.
 * sub_0013F720 hands several pointer fields of an object to helper calls and zeroes them in a
 * fixed order. Each routine saves and restores its own callee-saved registers and ends through
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Recompiled from PS2 function at 0x0013F458
    public static void sub_0013F458(CpuContext* ctx, byte* ram)
    {
        // The number is the routine's own address 0x0013F458 in decimal; when CheckEntry returns
        // true the whole body is skipped, including the frame setup.
        if (RuntimeDispatcher.CheckEntry(1307736u, ctx, ram)) return;
        // Reserves a 176-byte frame; the epilogue adds the same 176 back, so every path must reach
        // it with register 29 unchanged.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        // The 256 is only stored as the halfword at sp+20 of the local block.
        ctx->SetS32(2, 256);
        // Saves register 18 before it is overwritten with the incoming argument; the saved
        // registers sit at sp+80 to sp+175, clear of the block at sp and the scratch areas at
        // sp+32 and sp+48.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
        // Register 0 reads as zero, so "x + r0" is a plain move; register 5 becomes 0 for the
        // first sub_00136350 call.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // Register 18 keeps the caller's structure pointer for the whole routine; its fields at
        // +0, +4, +16, +20 and +24 are read below.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 20, (ushort)(ctx->GetU32(2)));
        // sub_00136350 receives the address of the local block at the stack pointer.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(31));
        // These zero stores, plus the byte at sp+22 and the 256 at sp+20, complete the 32-byte
        // block before the call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 22, (byte)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(0));
        // Register 31 gets the return address of the original call site before each call, since
        // callees and OnReturn consume it.
        ctx->SetU64(31, 1307820u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(0));
        sub_00136350(ctx, ram);
        // Register 16 = the pointer in the first word of the caller's structure; the word at its
        // +4 is filled on demand when zero.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        }
        else
        {
            // On-demand fill: sub_003C03B0 is called with 820, its result goes with a zero second
            // argument to sub_0012A6B8, and that result is stored at +4 so later reads reuse it.
            ctx->SetU64(31, 1307844u);
            ctx->SetS32(4, 820);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 1307856u);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0012A6B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        }
        // Either branch leaves the cached +4 pointer in register 4; sub_001249A0 gets it plus 136
        // and 1, and a zero result sends control straight to the fallback.
        ctx->SetS32(5, 1);
        ctx->SetU64(31, 1307876u);
        ctx->SetS32(4, ctx->GetS32(4) + 136);
        sub_001249A0(ctx, ram);
        var lbl_0020d4 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 3 = 5308416 is a base; the word at base+20856 is read next and tested for zero.
        ctx->SetS32(3, 5308416);
        var restored = false;
        if (!lbl_0020d4)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20856));
            // Register 2 becomes zero exactly when the +24 field equals 1: field 1 gives 0, field
            // 0 gives 1, field 2 gives 3.
            ctx->SetU64(2, ctx->GetU64(2) ^ 1);
            var lbl_0020e0 = !(ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16));
            var skipLookup = false;
            // Only when that global word is zero and the +24 field equals 1 is sub_00412B08 called
            // directly on the +16 value; otherwise the scratch-object branch runs.
            if (!lbl_0020e0)
            {
                var lbl_0020e4 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                skipLookup = lbl_0020e4;
            }
            if (!skipLookup)
            {
                // A temporary at sp+32 is prepared by sub_003DE498 and filled by sub_003D1FB8 from
                // the +16 value and two constants. sub_00412B08 is then called on its first word
                // with 1, and sub_003DE4A8 gets the temporary and that word.
                ctx->SetU64(31, 1307920u);
                ctx->SetS32(4, ctx->GetS32(29) + 32);
                sub_003DE498(ctx, ram);
                ctx->SetS32(5, 4915200);
                ctx->SetS32(7, 4915200);
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(29) + 32);
                ctx->SetS32(7, ctx->GetS32(7) + -26336);
                ctx->SetU64(31, 1307948u);
                ctx->SetS32(5, ctx->GetS32(5) + -27760);
                sub_003D1FB8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                ctx->SetU64(31, 1307960u);
                ctx->SetS32(5, 1);
                sub_00412B08(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                ctx->SetS32(4, ctx->GetS32(29) + 32);
                ctx->SetU64(31, 1307976u);
                // The sub_00412B08 result is captured in register 16 before sub_003DE4A8 can
                // overwrite register 2.
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003DE4A8(ctx, ram);
                // Both branches end with register 16 = the sub_00412B08 result and register 19 =
                // the caller's +4 word.
                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
            }
            else
            {
                ctx->SetU64(31, 1307992u);
                ctx->SetS32(5, 1);
                sub_00412B08(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
            }
            // A null +4 pointer, a zero word at its +20, or a zero register 16 each leave register
            // 16 zero, which selects the fallback.
            var lbl_002154 = ctx->GetU64(19) == ctx->GetU64(0);
            // Register 20 keeps the +24 field as the second argument for sub_00149950.
            ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24));
            if (!lbl_002154)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    // If the lookup result equals the word at +8 of the +4 object, register 16
                    // becomes 1 and the fallback is skipped; otherwise a search through
                    // sub_004127D8 follows.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));
                    var lbl_00216c = !(ctx->GetU64(16) == ctx->GetU64(2));
                    ctx->SetS32(4, 5832704);
                    if (!lbl_00216c)
                    {
                        ctx->SetS32(16, 1);
                    }
                    else
                    {
                        // sub_004127D8 receives 5832704+7152 = 5839856, the lookup result and two
                        // zeros; a zero return gives register 16 = 0.
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(4, ctx->GetS32(4) + 7152);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 1308068u);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_004127D8(ctx, ram);
                        // Register 17 holds the found object; it is passed to sub_004525B8 on both
                        // the matched and unmatched paths, but not when its +20 word is zero.
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                        if (ctx->GetU64(17) == ctx->GetU64(0))
                        {
                            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
                            var lbl_00216c2 = ctx->GetU64(2) == ctx->GetU64(0);
                            // A second block starts at sp+48: halfwords at sp+64 and sp+66 start
                            // at 64, bytes at sp+72 and sp+74 at 1 and 32, and the other listed
                            // fields at zero.
                            ctx->SetS32(2, ctx->GetS32(29) + 48);
                            var matched = false;
                            if (!lbl_00216c2)
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetU32(0));
                                ctx->SetS32(5, 64);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU32(0));
                                ctx->SetS32(3, 1);
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 16, (ushort)(ctx->GetU32(5)));
                                ctx->SetS32(6, 32);
                                Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 24, (byte)(ctx->GetU32(3)));
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 18, (ushort)(ctx->GetU32(5)));
                                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 73, (byte)(ctx->GetU32(0)));
                                // sub_00149950 fills the block at sp+48, with the +24 field as its
                                // second argument.
                                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                                Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 26, (byte)(ctx->GetU32(6)));
                                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 75, (byte)(ctx->GetU32(0)));
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 68, (ushort)(ctx->GetU32(0)));
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 70, (ushort)(ctx->GetU32(0)));
                                ctx->SetU64(31, 1308164u);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76, ctx->GetU32(0));
                                sub_00149950(ctx, ram);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
                                // A match needs both halfwords at sp+64 and sp+66 to equal those
                                // at +16 and +18 of the found object's +20 target: (64, 64)
                                // against (64, 64) matches, (64, 32) against (64, 64) fails on the
                                // second compare.
                                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 64));
                                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 16));
                                var lbl_0021f4 = !(ctx->GetU64(2) == ctx->GetU64(3));
                                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 66));
                                if (!lbl_0021f4)
                                {
                                    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 18));
                                    if (ctx->GetU64(3) == ctx->GetU64(2))
                                    {
                                        // On a match, register 5 = the +20 word of the +4 object,
                                        // the second argument of sub_0045E2F0.
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20));
                                        matched = true;
                                    }
                                }
                                if (!matched)
                                {
                                    ctx->SetU64(31, 1308204u);
                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                    sub_004525B8(ctx, ram);
                                }
                            }
                            if (matched)
                            {
                                // sub_0045E2F0 gets the lookup result, that word and zero; its
                                // return becomes register 16 and decides whether the fallback
                                // runs.
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 1308224u);
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_0045E2F0(ctx, ram);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(31, 1308236u);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                sub_004525B8(ctx, ram);
                            }
                            else
                            {
                                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                            }
                        }
                    }
                }
            }
            else
            {
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // A nonzero register 16 ends the routine here: the block goes to sub_00136350 again
            // and register 16 is restored, so restored is set to skip the fallback and its own
            // restore.
            var lbl_0021a4 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            if (!lbl_0021a4)
            {
                ctx->SetU64(31, 1308252u);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00136350(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
                restored = true;
            }
        }
        // Fallback, reached when sub_001249A0 returned zero or the lookup path left register 16
        // zero. The two arms differ only in register 8: 0 when the +24 field is nonzero, 1 when it
        // is zero.
        if (!restored)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24));
            var lbl_0021cc = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            if (!lbl_0021cc)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                var lbl_0021d8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                // Register 17 = the zero-extended byte at +20 of the caller's structure, the third
                // argument of sub_00147370.
                ctx->SetZ32(17, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 20));
                if (!lbl_0021d8)
                {
                    // Same on-demand fill as at the start; it runs only if the +4 word is still
                    // zero.
                    ctx->SetU64(31, 1308292u);
                    ctx->SetS32(4, 820);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 1308304u);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0012A6B8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
                }
                // sub_00147370 gets the local block, the caller's +4 word, the +20 byte, the
                // cached +4 word and register 8 = 0.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 1308332u);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00147370(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                var lbl_00225c = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetZ32(17, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 20));
                if (!lbl_00225c)
                {
                    ctx->SetU64(31, 1308360u);
                    ctx->SetS32(4, 820);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 1308372u);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0012A6B8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 1308400u);
                // Register 8 = 1 is the only difference from the other arm.
                ctx->SetS32(8, 1);
                sub_00147370(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            }
            // The block is passed to sub_00136350 a second time, as on the lookup path, then
            // register 16 is restored.
            ctx->SetU64(31, 1308412u);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00136350(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        }
        // Restores the remaining saved registers and the return address, then releases the frame;
        // register 16 was already restored on whichever path ran.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Recompiled from PS2 function at 0x0013F720
    public static void sub_0013F720(CpuContext* ctx, byte* ram)
    {
        // 1308448 is 0x0013F720 in decimal; when CheckEntry returns true nothing below runs.
        if (RuntimeDispatcher.CheckEntry(1308448u, ctx, ram)) return;
        // The 48-byte frame holds register 31 at sp+0, register 17 at sp+16 and register 16 at
        // sp+32.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetS32(3, 4915200);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // Register 16 keeps the object from register 4; register 17 keeps the flag word from
        // register 5 until the final bit test.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Values are formed as base plus signed offset: 4915200 - 19144 = 4896056 goes to +8 and
        // 4915200 - 19360 = 4895840 to +0, in place for the calls that follow.
        ctx->SetS32(2, ctx->GetS32(2) + -19144);
        ctx->SetS32(3, ctx->GetS32(3) + -19360);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        // Each field is handled the same way: when nonzero it is passed to a helper, then zeroed.
        // Here +176 goes to sub_004525B8, then +180 to sub_00406470 with 3.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 176));
        var lbl_00441024 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!lbl_00441024)
        {
            ctx->SetU64(31, 1308512u);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 176, ctx->GetU32(0));
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 264));
        }
        else
        {
            ctx->SetU64(31, 1308540u);
            ctx->SetS32(5, 3);
            sub_00406470(ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 264));
        }
        var lbl_00441080 = ctx->GetU64(6) == ctx->GetU64(0);
        // +180 is zeroed on both branches; the +264 value is already in register 6.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 180, ctx->GetU32(0));
        if (!lbl_00441080)
        {
            // Indirect call through a table: the +264 object holds a table pointer at +132, the
            // signed halfword at table+8 is added to the object pointer for register 4, and the
            // word at table+12 is the target. Example: object 4096 with halfword -16 gives 4080.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132));
            ctx->SetS32(5, 3);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            var lbl_004410a4 = ctx->GetU32(3);
            ctx->SetU64(31, 1308576u);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(lbl_004410a4, ctx, ram);
        }
        // Second pair: 4915200 - 13912 = 4901288 at +8 and 4915200 - 13808 = 4901392 at +0,
        // written after the +264 field is handled and before +16 and +172.
        ctx->SetS32(2, 4915200);
        ctx->SetS32(3, 4915200);
        ctx->SetS32(2, ctx->GetS32(2) + -13912);
        ctx->SetS32(3, ctx->GetS32(3) + -13808);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 264, ctx->GetU32(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 172));
        }
        else
        {
            ctx->SetU64(31, 1308624u);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 172));
        }
        var lbl_00441138 = ctx->GetU64(6) == ctx->GetU64(0);
        // Register 5 = 3 is set before the branch; it is the second argument of the indirect call.
        ctx->SetS32(5, 3);
        if (!lbl_00441138)
        {
            // Same table call as for +264, but the table pointer is read at +156 of the +172
            // object.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 156));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            var lbl_0044115c = ctx->GetU32(3);
            ctx->SetU64(31, 1308660u);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(lbl_0044115c, ctx, ram);
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68));
        var lbl_00441188 = ctx->GetU64(4) == ctx->GetU64(0);
        // +172 is zeroed whether or not the call ran.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 172, ctx->GetU32(0));
        if (!lbl_00441188)
        {
            ctx->SetU64(31, 1308680u);
            // The +68 word is read again after sub_00244E60, and sub_00244D00 with 3 runs only if
            // that fresh value is nonzero; the field is zeroed on both branches.
            sub_00244E60(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68));
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68, ctx->GetU32(0));
            }
            else
            {
                ctx->SetU64(31, 1308700u);
                ctx->SetS32(5, 3);
                sub_00244D00(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68, ctx->GetU32(0));
            }
        }
        ctx->SetS32(2, 5308416);
        ctx->SetU64(31, 1308716u);
        // The offset wraps modulo 2^32: 5308416 + 4294944420 gives 5285540, the same as 5308416 -
        // 22876; the word there goes to sub_00353140 on every path.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944420u));
        sub_00353140(ctx, ram);
        ctx->SetS32(2, 4915200);
        // Only bit 0 of the flag word is tested: 1 or 3 pass the object to sub_003C0480, 0 or 2 do
        // not.
        ctx->SetU64(3, ctx->GetU64(17) & 1);
        // Third value for +8 is 4915200 - 3272 = 4911928; +0 keeps the second value.
        ctx->SetS32(2, ctx->GetS32(2) + -3272);
        var lbl_00441218 = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
        if (!lbl_00441218)
        {
            ctx->SetU64(31, 1308744u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        // Restores registers 16, 17 and 31 and releases the 48-byte frame before returning through
        // register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
