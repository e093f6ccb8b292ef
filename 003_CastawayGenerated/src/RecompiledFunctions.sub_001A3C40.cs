/*
 * Runs a guest routine on the emulated CPU state, with an object pointer in $a0, three values in
 * $a1..$a3 and a float in $f12. It saves the callee-saved registers in a 96-byte stack frame and
 * stores the float at object+76. It then takes one of three routes, chosen by the words at
 * object+48 and object+52 and by a sign test on a word reached through object+0. The short routes
 * either return 1 or return whatever sub_001DB8F0 leaves in $v0. The long setup route clears
 * fields and passes the arguments to sub_001A3E88 under selectors 1, 2, 3, 9 and sometimes 17. It
 * then runs byte-field tests and may finish through sub_001DBC18, sub_001DBD70 and sub_001DB890
 * before returning 1. Every route unwinds the same frame and reports the saved return address to
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001A3C40(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled entry at 0x1A3C40, nothing below runs,
        // including the frame setup, so no register or stack slot is touched.
        if (RuntimeDispatcher.CheckEntry(0x1A3C40, ctx, ram)) return;
        // Frame layout of 96 bytes: $ra at sp+0, $s3, $s2, $s1 and $s0 as 128-bit values at +16,
        // +32, +48 and +64, and $f20 as 32 bits at +80. The epilogue reads back the same offsets,
        // so both must change together.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 64, ctx->GetVec(16) /* $s0 */);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 48, ctx->GetVec(17) /* $s1 */);
        // $s0 keeps the object pointer from $a0 for every field access and every call below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));                                               // daddu $s0, $a0, $zero
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32, ctx->GetVec(18) /* $s2 */);
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));                                               // daddu $s1, $a3, $zero
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetVec(19) /* $s3 */);
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));                                               // daddu $s2, $a2, $zero
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 80, ctx->GetFpuBits(20) /* $f20 */);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 0, ctx->GetU64(31));
        // $f20 keeps the $f12 argument across calls. It is stored at object+76 and later handed
        // back as $f12 to sub_001DBC18.
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));                                           // mov.s $f20, $f12
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 76, ctx->GetFpuBits(20) /* $f20 */);
        // A zero word at object+48 skips the early tests and goes straight to the setup route.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 48));
        bool bc1b4 = ctx->GetU64(2) == ctx->GetU64(0);
        // $s3 keeps $a1, which later becomes the value for selector 1 and may be stored at
        // object+4.
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));                                               // daddu $s3, $a1, $zero
        // finished marks a route that ends without setup. s0Restored records that $s0 was already
        // reloaded, so the epilogue does not reload it a second time.
        bool finished = false;
        bool s0Restored = false;
        if (!bc1b4)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 0));
            // The word at offset 20 of the structure pointed to by object+0 is tested for sign. If
            // it is negative, the function ends at once with $v0 = 1.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 20));
            bool bltz2 = ctx->GetS64(3) < 0;
            ctx->SetS32(2, 1);                                                          // addiu $v0, $zero, 1
            if (bltz2)
            {
                finished = true;
            }
            else
            {
                // With object+52 nonzero, that word is set to 1 and sub_001DB8F0 is called on the
                // object. Its $v0 becomes this function's result, because the epilogue does not
                // touch $v0. With object+52 zero, the setup route follows.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 52));
                bool bc1cec = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 1);                                                      // addiu $v0, $zero, 1
                if (!bc1cec)
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                                   // daddu $a0, $s0, $zero
                    // $ra is loaded with the guest address just after each call site before the
                    // call. A callee such as sub_001A3E88 saves it and hands it to
                    // RuntimeDispatcher.OnReturn.
                    ctx->SetU64(31, 0x1A3CA4);
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 52, (uint)ctx->GetU32(2));
                    sub_001DB8F0(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 64) /* $s0 */);
                    finished = true;
                    s0Restored = true;
                }
            }
        }
        if (!finished)
        {
            ctx->SetU64(31, 0x1A3CB4);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                                           // daddu $a0, $s0, $zero
            // The result of sub_001DBDE0 is copied to $a1 and compared with 2. Only when it
            // differs is sub_001A3218 consulted.
            sub_001DBDE0(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));                                            // daddu $a1, $v0, $zero
            ctx->SetS32(2, 2);                                                          // addiu $v0, $zero, 2
            // The comparison must use $v0 = 2 before $v0 is overwritten with 0x510000 on the next
            // line, so these two steps cannot be swapped.
            bool beq1d0 = ctx->GetU64(5) == ctx->GetU64(2);
            ctx->SetS32(2, 0x510000);                                                   // lui $v0, 0x51
            if (!beq1d0)
            {
                ctx->SetU64(31, 0x1A3CCC);
                // sub_001A3218 receives the word at 0x510000 + 1424. A nonzero result is used as a
                // pointer: if its word at +4 is zero, the function ends with $v0 = 1. In every
                // other case the setup route runs.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 1424));
                sub_001A3218(ctx, ram);
                bool beq1e4 = ctx->GetU64(2) == ctx->GetU64(0);
                if (!beq1e4)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 4));
                    bool bc1d70 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 1);                                              // addiu $v0, $zero, 1
                    finished = bc1d70;
                }
            }
            if (!finished)
            {
                // Setup route: sub_0047C480 is called with (object+84, 0, 32). The words at +128,
                // +132, +136, +140 and +144 are then zeroed, and $a3 (kept in $s1) is stored at
                // +120.
                ctx->SetS32(4, ctx->GetS32(16) + 84);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));                                        // daddu $a1, $zero, $zero
                ctx->SetU64(31, 0x1A3CF0);
                ctx->SetS32(6, 32);                                                     // li $a2, 32
                sub_0047C480(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 128, (uint)ctx->GetU32(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                                       // daddu $a0, $s0, $zero
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 136, (uint)ctx->GetU32(0));
                ctx->SetS32(5, 1);                                                      // addiu $a1, $zero, 1
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 140, (uint)ctx->GetU32(0));
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));                                       // daddu $a2, $s3, $zero
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 144, (uint)ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 132, (uint)ctx->GetU32(0));
                ctx->SetU64(31, 0x1A3D18);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 120, (uint)ctx->GetU32(17));
                // Each sub_001A3E88 call takes (object, selector, value): selector 1 with $a1, 2
                // with $a2, 3 with $a3, and 9 with $a2 again. The argument registers are reloaded
                // before every call, because the callee does not preserve them.
                sub_001A3E88(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                                       // daddu $a0, $s0, $zero
                ctx->SetS32(5, 2);                                                      // addiu $a1, $zero, 2
                ctx->SetU64(31, 0x1A3D28);
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));                                       // daddu $a2, $s2, $zero
                sub_001A3E88(ctx, ram);
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));                                       // daddu $a2, $s1, $zero
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                                       // daddu $a0, $s0, $zero
                ctx->SetU64(31, 0x1A3D38);
                ctx->SetS32(5, 3);                                                      // addiu $a1, $zero, 3
                sub_001A3E88(ctx, ram);
                // Clearing object+52 between the selector 3 and selector 9 calls means a later
                // entry will not take the sub_001DB8F0 route unless the word is set again.
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 52, (uint)ctx->GetU32(0));
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));                                       // daddu $a2, $s2, $zero
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                                       // daddu $a0, $s0, $zero
                ctx->SetU64(31, 0x1A3D4C);
                ctx->SetS32(5, 9);                                                      // addiu $a1, $zero, 9
                sub_001A3E88(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 20));
                // Bits 21-22 of the word at offset 20 of the +0 structure are extracted, and only
                // the values 1 and 2 store $s3 at object+4. Example: 0x00400000 >>> 21 = 2 and 2 &
                // 3 = 2, so the store happens. 0x00600000 gives 3, so it is skipped.
                ctx->SetS32(2, (int)ctx->GetU32(2) >>> 21);
                ctx->SetU64(2, ctx->GetU64(2) & 3);
                bool beq1e8 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 3 ? 1 : 0));
                if (!beq1e8 && ctx->GetU64(2) != ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 4, (uint)ctx->GetU32(19));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 24));
                // The low 7 bits of the word at offset 24 of that structure act as a threshold T.
                // T >= 100 goes straight to the flag tests, T == 0 skips them and leaves $v0 = 0,
                // and T from 1 to 99 depends on the value returned by sub_00262AF0.
                ctx->SetU64(3, ctx->GetU64(3) & 127);
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 100 ? 1 : 0));
                bool bne1fc = ctx->GetU64(2) == ctx->GetU64(0);
                bool skipFlags = false;
                if (bne1fc)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 0));
                }
                else
                {
                    bool beq20c = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));                                    // daddu $v0, $zero, $zero
                    if (beq20c)
                    {
                        skipFlags = true;
                    }
                    else
                    {
                        ctx->SetU64(31, 0x1A3D94);
                        sub_00262AF0(ctx, ram);
                        // Unsigned division by 100 leaves the remainder in HI. The zero-divisor
                        // branches follow the MIPS rule of LO all ones and HI equal to the
                        // dividend, and signal Break(7).
                        ctx->SetS32(3, 100);                                            // addiu $v1, $zero, 100
                        uint bv21c = ctx->GetU32(2);
                        uint dv21c = ctx->GetU32(3);
                        if (dv21c == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)bv21c; }
                        else { ctx->LO = (ulong)(int)(bv21c / dv21c); ctx->HI = (ulong)(int)(bv21c % dv21c); }
                        bool bne220 = ctx->GetU64(3) == ctx->GetU64(0);
                        if (bne220)
                        {
                            RuntimeDispatcher.Break(ctx, ram, 7u);
                        }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 24));
                        ctx->SetU64(2, ctx->GetU64(2) & 127);
                        ctx->SetU64(5, ctx->HI);
                        // The remainder is compared signed against T, reread from memory. Example:
                        // a returned value of 1234 gives remainder 34. With T = 50 the flag tests
                        // run; with T = 30 they are skipped and $v0 becomes 0.
                        ctx->SetU64(5, (ulong)(ctx->GetS64(5) < ctx->GetS64(2) ? 1 : 0));
                        if (ctx->GetU64(5) != ctx->GetU64(0))
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 0));
                        }
                        else
                        {
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));                            // daddu $v0, $zero, $zero
                            skipFlags = true;
                        }
                    }
                }
                if (!skipFlags)
                {
                    // Every path that reaches here has $v1 pointing at the +0 structure. Bit 7 of
                    // its byte at +24, the bit just above T in little-endian memory, decides
                    // whether byte +23 is checked.
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(3) + 24));
                    ctx->SetU64(2, ctx->GetU64(2) >> 7);
                    bool bc13b8 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 1);                                                  // addiu $v0, $zero, 1
                    if (!bc13b8)
                    {
                        // The low 5 bits of byte +23, called N, trigger selector 17 with value N -
                        // 1 only when N >= 2. For example, N = 5 passes 4. Every flag-test path
                        // ends with $v0 = 1.
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(3) + 23));
                        ctx->SetU64(2, ctx->GetU64(2) & 31);
                        ctx->SetU64(3, (ulong)(ctx->GetU64(2) < 2 ? 1 : 0));                            // sltiu $v1, $v0, 2
                        bool beq234 = ctx->GetU64(3) == ctx->GetU64(0);
                        if (!beq234)
                        {
                            ctx->SetS32(2, 1);                                          // addiu $v0, $zero, 1
                        }
                        else
                        {
                            ctx->SetS32(6, ctx->GetS32(2) + -1);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                           // daddu $a0, $s0, $zero
                            ctx->SetU64(31, 0x1A3DFC);
                            ctx->SetS32(5, 17);                                         // addiu $a1, $zero, 17
                            sub_001A3E88(ctx, ram);
                            ctx->SetS32(2, 1);                                          // addiu $v0, $zero, 1
                        }
                    }
                }
                // $v0 is nonzero unless the threshold path cleared it. $f12 is reloaded from $f20
                // before the branch, so sub_001DBC18 receives the original float argument.
                bool beq24c = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));                                       // mov.s $f12, $f20
                if (!beq24c)
                {
                    // Final step: sub_001DBC18 is called with the object, the word at +124 and
                    // $f12, then sub_001DBD70 is called on the object.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 124));
                    ctx->SetU64(31, 0x1A3E14);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                                   // daddu $a0, $s0, $zero
                    sub_001DBC18(ctx, ram);
                    ctx->SetU64(31, 0x1A3E1C);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                                   // daddu $a0, $s0, $zero
                    sub_001DBD70(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 0));
                    ctx->SetS32(5, 0x510000);                                           // lui $a1, 0x51
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5) + 1424));
                    ctx->SetS32(6, ctx->GetS32(16) + 24);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 44));
                    ctx->SetS32(8, 1);                                                  // addiu $t0, $zero, 1
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                                   // daddu $a0, $s0, $zero
                    // The word at offset 44 of the +0 structure is copied to +24 and +32, and zero
                    // goes to +28 and then +36. The word at offset 20 of the structure at 0x510000
                    // + 1424 is stored at +20.
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 24, (uint)ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(6) + 4, (uint)ctx->GetU32(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 24));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 32, (uint)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6) + 4));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 36, (uint)ctx->GetU32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(7) + 20));
                    // Setting object+48 to 1 lets a later entry reach the sign test and the
                    // object+52 test instead of going straight to setup.
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 48, (uint)ctx->GetU32(8));
                    ctx->SetU64(31, 0x1A3E60);
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 20, (uint)ctx->GetU32(2));
                    // At this call, $a1 = 0x510000, $a2 = object+24, $a3 = the word at 0x510000 +
                    // 1424 and $t0 = 1 are still loaded from the steps above.
                    sub_001DB890(ctx, ram);
                }
                // The setup route returns 1 whichever of its optional steps ran.
                ctx->SetS32(2, 1);                                                      // addiu $v0, $zero, 1
            }
        }
        if (!s0Restored)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 64) /* $s0 */);
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 48) /* $s1 */);
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32) /* $s2 */);
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16) /* $s3 */);
        // $ra is reloaded from sp+0 before unwinding, so OnReturn receives this function's own
        // return address rather than one set for an inner call.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 0));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 80) /* $f20 */);
        // Adding 96 undoes the entry adjustment. All the restores above must come first, since
        // they address slots relative to sp.
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
