/*
 * Routines that drive a CpuContext register file and an emulated RAM block. Every method first
 * calls RuntimeDispatcher.CheckEntry and skips its body when that returns true; otherwise it takes
 * arguments from registers 4 onward, usually leaves a result in register 2, and hands register 31
 * to RuntimeDispatcher.OnReturn, directly or by falling into sub_002E9480. Routines that make
 * calls first lower register 29 and spill register 31 and any of registers 16 to 20 they need
 * across those calls, then reload them before returning. Four routines dispatch through a table
 * held by an object whose pointer is the word at 0x50A6AC. The rest test global words near
 * 0x510000 and 0x4A0000, chain into other routines, or read, clear and increment single words.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Calls the table entry at offsets 64/68 with the adjusted object in register 4, the caller's
    /// register 4 in register 5, and -1 in registers 6 and 7. The callee's register 2 result is
    /// returned untouched.
    /// </summary>
    public static unsafe void sub_002E9120(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, including the frame setup, so no
        // register or memory below is touched.
        if (RuntimeDispatcher.CheckEntry(0x002E9120U, ctx, ram))
            return;

        {
            // The 16-byte frame uses only its first 8 bytes, to keep register 31, which is
            // overwritten with the callee's return address before the indirect call.
            ctx->SetS32(29, (int)ctx->GetS32(29) + -16);
            ctx->SetS32(2, (int)5308416);
            Ps2Memory.Write64(ctx, ram, (uint)((uint)ctx->GetU32(29)), (ulong)((ulong)ctx->GetU64(31)));
            // Adding register 0, the MIPS zero register, is a plain copy: the caller's first
            // argument moves to the second slot because register 4 is rebuilt as the adjusted
            // object address.
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)));
            // 5308416 is 0x510000, and adding 4294944428 (0xFFFFA6AC) wraps in 32-bit unsigned
            // arithmetic to a subtraction of 22868. The word read is therefore at 0x50A6AC, and it
            // points to the object whose table is used below.
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(2) + 4294944428U))));
            ctx->SetS32(6, (int)(int)-1);
            ctx->SetS32(7, (int)(int)-1);
            // The object keeps a table pointer at offset 196. The object address plus 196 is the
            // base that the entry's signed adjustment is added to.
            ctx->SetS32(8, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(3) + (uint)(int)196))));
            ctx->SetS32(3, (int)((int)ctx->GetS32(3) + (int)196));
            // Each table entry is a sign-extended 16-bit adjustment followed by a target address.
            // For example, a base of 0x1000C4 with an adjustment of -8 gives 0x1000BC as the
            // callee's register 4.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)ctx->GetU32(8) + (uint)(int)64))));
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(8) + (uint)(int)68))));
            {
                uint __ptr = ctx->GetU32(2);
                // 3051860 is 0x2E9154, an address inside this routine's range, and it serves as
                // the return address the callee sees. Register 8 still holds the table pointer at
                // the call.
                ctx->SetU64(31, (ulong)3051860UL);
                ctx->SetS32(4, (int)((int)ctx->GetS32(3) + (int)ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(__ptr, ctx, ram);
            }
            // Nothing after the call writes register 2, so whatever the callee returned is this
            // routine's result.
            ctx->SetU64(31, (ulong)(ulong)Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetU32(29))));
            ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    /// <summary>
    /// This is the same dispatch as sub_002E9120, except that both caller arguments move up one
    /// slot (register 4 to 5, register 5 to 6). Only register 7 is forced to -1, and the callee
    /// sees 0x2E9194 as its return address.
    /// </summary>
    public static unsafe void sub_002E9160(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E9160U, ctx, ram))
            return;

        {
            ctx->SetS32(29, (int)ctx->GetS32(29) + -16);
            ctx->SetS32(2, (int)5308416);
            Ps2Memory.Write64(ctx, ram, (uint)((uint)ctx->GetU32(29)), (ulong)((ulong)ctx->GetU64(31)));
            ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(5) + (ulong)ctx->GetU64(0)));
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(2) + 4294944428U))));
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)));
            ctx->SetS32(7, (int)(int)-1);
            ctx->SetS32(8, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(3) + (uint)(int)196))));
            ctx->SetS32(3, (int)((int)ctx->GetS32(3) + (int)196));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)ctx->GetU32(8) + (uint)(int)64))));
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(8) + (uint)(int)68))));
            {
                uint __ptr = ctx->GetU32(2);
                ctx->SetU64(31, (ulong)3051924UL);
                ctx->SetS32(4, (int)((int)ctx->GetS32(3) + (int)ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(__ptr, ctx, ram);
            }
            ctx->SetU64(31, (ulong)(ulong)Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetU32(29))));
            ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    /// <summary>
    /// Calls two table entries in sequence with the same object and arguments. The entry at 56/60
    /// runs first. Only when it returns nonzero does the entry at 72/76 run, and that second result
    /// is returned. A zero from the first yields -1 without the second call.
    /// </summary>
    public static unsafe void sub_002E91A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E91A0U, ctx, ram))
            return;

        {
            // The 96-byte frame holds register 31 at offset 0 and the 128-bit contents of
            // registers 16 to 20 at offsets 80, 64, 48, 32 and 16. Those registers carry the
            // arguments and the object base across both calls.
            ctx->SetS32(29, (int)ctx->GetS32(29) + -96);
            ctx->SetS32(2, (int)5308416);
            Ps2Memory.Write128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + (uint)(int)80)), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + (uint)(int)64)), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + (uint)(int)48)), ctx->GetVec(18));
            // The caller's registers 5, 6 and 4 are parked in registers 17, 18 and 19. They
            // survive the first call, so both calls can be given the same three arguments in
            // registers 5 to 7.
            ctx->SetU64(17, (ulong)((ulong)ctx->GetU64(5) + (ulong)ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + (uint)(int)32)), ctx->GetVec(19));
            ctx->SetU64(18, (ulong)((ulong)ctx->GetU64(6) + (ulong)ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + (uint)(int)16)), ctx->GetVec(20));
            ctx->SetU64(19, (ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, (uint)((uint)ctx->GetU32(29)), (ulong)((ulong)ctx->GetU64(31)));
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(19) + (ulong)ctx->GetU64(0)));
            // Register 16 keeps the object pointer from 0x50A6AC (the same wrap-around address as
            // in sub_002E9120). Register 20 keeps that pointer plus 196 as the adjustment base for
            // both calls.
            ctx->SetS32(16, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(2) + 4294944428U))));
            ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(7, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0)));
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(16) + (uint)(int)196))));
            ctx->SetS32(20, (int)((int)ctx->GetS32(16) + (int)196));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)ctx->GetU32(3) + (uint)(int)56))));
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(3) + (uint)(int)60))));
            {
                uint __ptr = ctx->GetU32(2);
                ctx->SetU64(31, (ulong)3052020UL);
                ctx->SetS32(4, (int)((int)ctx->GetS32(20) + (int)ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(__ptr, ctx, ram);
            }
            // A zero result from the first entry counts as failure. Register 5 is reloaded before
            // the branch because the call need not preserve it.
            bool firstFailed = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0);
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(19) + (ulong)ctx->GetU64(0)));
            if (!firstFailed)
            {
                // Register 3 is not preserved across the call, so the table pointer is fetched
                // from the object again rather than reused.
                ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(16) + (uint)(int)196))));
                ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
                ctx->SetU64(7, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)ctx->GetU32(3) + (uint)(int)72))));
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(3) + (uint)(int)76))));
                {
                    uint __ptr = ctx->GetU32(2);
                    ctx->SetU64(31, (ulong)3052056UL);
                    ctx->SetS32(4, (int)((int)ctx->GetS32(20) + (int)ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(__ptr, ctx, ram);
                }
                // Register 16 is restored on both branches. The second entry's register 2 result
                // passes back unchanged.
                ctx->SetVec(16,Ps2Memory.Read128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + (uint)(int)80))));
            }
            else
            {
                // The failure result is -1 in register 2, and the second entry is never called.
                ctx->SetS32(2, (int)-1);
                ctx->SetVec(16,Ps2Memory.Read128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + (uint)(int)80))));
            }
            ctx->SetVec(17,Ps2Memory.Read128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + (uint)(int)64))));
            ctx->SetVec(18,Ps2Memory.Read128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + (uint)(int)48))));
            ctx->SetVec(19,Ps2Memory.Read128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + (uint)(int)32))));
            ctx->SetVec(20,Ps2Memory.Read128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + (uint)(int)16))));
            ctx->SetU64(31, (ulong)(ulong)Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetU32(29))));
            ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)96));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    /// <summary>
    /// A single-argument variant of the same dispatch: the caller's register 4 moves to register 5,
    /// and the entry at 160/164 is called with the adjusted object in register 4. Register 6 holds
    /// the table pointer at the call, register 7 is whatever the caller left, and the return
    /// address is 0x2E9274.
    /// </summary>
    public static unsafe void sub_002E9248(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E9248U, ctx, ram))
            return;

        {
            ctx->SetS32(29, (int)ctx->GetS32(29) + -16);
            ctx->SetS32(2, (int)5308416);
            Ps2Memory.Write64(ctx, ram, (uint)((uint)ctx->GetU32(29)), (ulong)((ulong)ctx->GetU64(31)));
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)));
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(2) + 4294944428U))));
            ctx->SetS32(6, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(3) + (uint)(int)196))));
            ctx->SetS32(3, (int)((int)ctx->GetS32(3) + (int)196));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)((uint)ctx->GetU32(6) + (uint)(int)160))));
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(6) + (uint)(int)164))));
            {
                uint __ptr = ctx->GetU32(2);
                ctx->SetU64(31, (ulong)3052148UL);
                ctx->SetS32(4, (int)((int)ctx->GetS32(3) + (int)ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(__ptr, ctx, ram);
            }
            ctx->SetU64(31, (ulong)(ulong)Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetU32(29))));
            ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    /// <summary>
    /// Returns 0 or 1 in register 2 with no frame or calls. If the word at 0x514EA4 (0x510000 +
    /// 20132) is non-null, the result is 1 when the float at offset 412 of that object is less than
    /// or equal to a fixed constant. If that word is null, the result is 1 exactly when the word at
    /// 0x514C70 (0x510000 + 19568) is zero.
    /// </summary>
    public static unsafe void sub_002E9280(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E9280U, ctx, ram))
            return;

        {
            ctx->SetS32(2, (int)5308416);
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(2) + (uint)(int)20132))));
            bool hasObject = (ulong)ctx->GetU64(2) != (ulong)ctx->GetU64(0);
            // The default result of 0 is kept when the float comparison below fails.
            ctx->SetU64(3, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
            if (!hasObject)
            {
                ctx->SetS32(2, (int)5308416);
                ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(2) + (uint)(int)19568))));
                // An unsigned "less than 1" test is a zero test: a stored 0 gives 1, and any other
                // value, say 7, gives 0.
                ctx->SetU64(3, (ulong)((ulong)ctx->GetU64(3) < (ulong)1UL ? 1UL : 0UL));
            }
            else
            {
                ctx->SetFpuBits(1, (uint)(uint)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(2) + (uint)(int)412))));
                // The constant's raw bit pattern reaches F0 through register 1, and F1 <= F0 sets
                // the result to 1. Registers 1, F0 and F1 are left changed for the caller.
                ctx->SetS32(1, (int)-1027342336);
                ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1],ctx->F[0]);
                if (ctx->Cop1Condition)
                    ctx->SetS32(3, (int)1);
            }
            ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(3) + (ulong)ctx->GetU64(0)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    /// <summary>
    /// Returns 0 when the word at 0x514C04 is null or the object it points to has a null pointer at
    /// offset 144, and 1 on every other path. For a non-null target, the follow-up chain runs when
    /// the word at offset 352 or offset 364 is nonzero, and the word at offset 356 picks its first
    /// step.
    /// </summary>
    public static unsafe void sub_002E92C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E92C8U, ctx, ram))
            return;

        {
            ctx->SetS32(2, (int)5308416);
            // The 32-byte frame holds register 31 at offset 0 and register 16 at offset 16.
            // Register 16 carries sub_00177FC8's result across the calls that follow it.
            ctx->SetS32(29, (int)ctx->GetS32(29) + -32);
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(2) + (uint)(int)19460))));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + (uint)(int)16)), ctx->GetVec(16));
            bool noOwner = (ulong)ctx->GetU64(4) == (ulong)ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, (uint)((uint)ctx->GetU32(29)), (ulong)((ulong)ctx->GetU64(31)));
            if (noOwner)
            {
                // A null owner gives a result of 0.
                ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
            }
            else
            {
                ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(4) + (uint)(int)144))));
                bool noTarget = (ulong)ctx->GetU64(4) == (ulong)ctx->GetU64(0);
                // The result is preset to 0 for the case where the pointer at offset 144 is null.
                ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                if (!noTarget)
                {
                    bool proceed = true;
                    ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(4) + (uint)(int)352))));
                    // A nonzero word at offset 352 leads straight to reading offset 356. Otherwise
                    // the word at offset 364 must be nonzero for the chain to run.
                    if ((ulong)ctx->GetU64(2) != (ulong)ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(4) + (uint)(int)356))));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(4) + (uint)(int)364))));
                        bool noValue = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                        // When offset 364 is zero, this 1 is returned and the chain is skipped
                        // entirely.
                        ctx->SetS32(2, (int)1);
                        if (noValue)
                            proceed = false;
                        else
                            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(4) + (uint)(int)356))));
                    }
                    if (proceed)
                    {
                        // Register 2 becomes 1 on both branches. On the zero branch, that 1 is the
                        // value stored at offset 360 of the target.
                        bool isZero = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                        ctx->SetS32(2, (int)1);
                        if (!isZero)
                        {
                            ctx->SetU64(31, (ulong)3052312UL);
                            // sub_002C28A0 receives the target in register 4 and 0 in register 5.
                            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                            sub_002C28A0(ctx, ram);
                        }
                        else
                        {
                            Ps2Memory.Write32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(4) + (uint)(int)360)), (uint)ctx->GetU32(2));
                        }
                        {
                            ctx->SetU64(31, (ulong)3052332UL);
                            // On the store branch, register 4 still holds the target here. On the
                            // other branch, it holds whatever sub_002C28A0 left there.
                            sub_00177FC8(ctx, ram);
                        }
                        // The result is kept in register 16 so it can be passed again after
                        // sub_00178030 returns.
                        ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
                        {
                            ctx->SetU64(31, (ulong)3052344UL);
                            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                            sub_00178030(ctx, ram);
                        }
                        // A zero result from sub_00178030 skips both remaining calls. Register 4
                        // is set back to the saved value on either path.
                        bool notFound = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                        if (!notFound)
                        {
                            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                            {
                                ctx->SetU64(31, (ulong)3052364UL);
                                ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                                // sub_00177F18 gets the saved value with zeros in registers 5 and
                                // 6. A nonzero result from it becomes the only argument of
                                // sub_00176698.
                                sub_00177F18(ctx, ram);
                            }
                            if ((ulong)ctx->GetU64(2) != (ulong)ctx->GetU64(0))
                            {
                                ctx->SetU64(31, (ulong)3052380UL);
                                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
                                sub_00176698(ctx, ram);
                            }
                        }
                        // Once the chain starts, the result is 1 whatever the calls returned.
                        ctx->SetS32(2, (int)1);
                    }
                }
            }
            ctx->SetVec(16,Ps2Memory.Read128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + (uint)(int)16))));
            ctx->SetU64(31, (ulong)(ulong)Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetU32(29))));
            ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)32));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    /// <summary>
    /// Clears the 32-bit word at the address in register 4 and returns that same address in
    /// register 2. It uses no frame, and register 4 is unchanged.
    /// </summary>
    public static unsafe void sub_002E9378(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E9378U, ctx, ram))
            return;

        {
            ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(4)), (uint)0U);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    /// <summary>
    /// Passes the word at 0x4A0680 through sub_004111B8 and then sub_00411190, and computes two
    /// values with sub_004631D0 from that result and the caller's second argument. It then calls
    /// sub_00462BB8 with 3 in register 5. On a zero result it recomputes both values and tries
    /// again with 4. If that also returns zero, the word addressed by the caller's first argument
    /// is cleared. The last sub_00462BB8 result is returned.
    /// </summary>
    public static unsafe void sub_002E9388(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E9388U, ctx, ram))
            return;

        {
            // The 80-byte frame holds register 31 at offset 0 and registers 19, 18, 17 and 16 at
            // offsets 16, 32, 48 and 64, all of which stay live across the calls below.
            ctx->SetS32(29, (int)ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + (uint)(int)64)), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + (uint)(int)16)), ctx->GetVec(19));
            // Register 16 starts as the base 0x4A0000. The word at 0x4A0680 is loaded again after
            // sub_004111B8 because register 4 is not preserved across that call.
            ctx->SetS32(16, (int)4849664);
            ctx->SetU64(19, (ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + (uint)(int)32)), ctx->GetVec(18));
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(16) + (uint)(int)1664))));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + (uint)(int)48)), ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, (uint)((uint)ctx->GetU32(29)), (ulong)((ulong)ctx->GetU64(31)));
            {
                ctx->SetU64(31, (ulong)3052468UL);
                // The caller's second argument is parked in register 18 before the first call, so
                // every later sub_004631D0 call can pass it again.
                ctx->SetU64(18, (ulong)((ulong)ctx->GetU64(5) + (ulong)ctx->GetU64(0)));
                sub_004111B8(ctx, ram);
            }
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(16) + (uint)(int)1664))));
            {
                ctx->SetU64(31, (ulong)3052480UL);
                ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
                // sub_00411190 gets the reloaded word and sub_004111B8's result. Its own result
                // goes to register 17 and is the first argument of every later call.
                sub_00411190(ctx, ram);
            }
            ctx->SetU64(17, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0)));
            {
                ctx->SetU64(31, (ulong)3052496UL);
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
                sub_004631D0(ctx, ram);
            }
            // The two sub_004631D0 calls have identical arguments. The first result replaces the
            // 0x4A0000 base in register 16, which is no longer read, and the second stays in
            // register 2.
            ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
            {
                ctx->SetU64(31, (ulong)3052512UL);
                ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0)));
                sub_004631D0(ctx, ram);
            }
            ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(7, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
            // sub_00462BB8 receives, in registers 4 through 8: the register 17 value, 3, the two
            // sub_004631D0 results, and 0.
            ctx->SetS32(5, (int)3);
            {
                ctx->SetU64(31, (ulong)3052536UL);
                ctx->SetU64(8, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                sub_00462BB8(ctx, ram);
            }
            bool firstMatched = (ulong)ctx->GetU64(2) != (ulong)ctx->GetU64(0);
            // Register 16 is restored here for the path that returns at once. The retry path
            // overwrites it again, so it restores it a second time before leaving.
            ctx->SetVec(16,Ps2Memory.Read128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + (uint)(int)64))));
            if (!firstMatched)
            {
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
                {
                    ctx->SetU64(31, (ulong)3052556UL);
                    ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0)));
                    sub_004631D0(ctx, ram);
                }
                ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
                ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0)));
                {
                    ctx->SetU64(31, (ulong)3052572UL);
                    ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
                    sub_004631D0(ctx, ram);
                }
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
                ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                ctx->SetU64(7, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
                // The retry uses 4 in register 5 and freshly computed values, with the same other
                // arguments as the first attempt.
                ctx->SetS32(5, (int)4);
                {
                    ctx->SetU64(31, (ulong)3052596UL);
                    ctx->SetU64(8, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                    sub_00462BB8(ctx, ram);
                }
                // The word at the caller's first argument is cleared only when both attempts
                // return zero; otherwise it is left as it was.
                if ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0))
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(19)), (uint)0U);
                ctx->SetVec(16,Ps2Memory.Read128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + (uint)(int)64))));
            }
            ctx->SetVec(17,Ps2Memory.Read128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + (uint)(int)48))));
            ctx->SetVec(18,Ps2Memory.Read128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + (uint)(int)32))));
            ctx->SetVec(19,Ps2Memory.Read128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + (uint)(int)16))));
            ctx->SetU64(31, (ulong)(ulong)Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetU32(29))));
            ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)80));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    /// <summary>
    /// Increments the 32-bit word at the address in register 4 and returns the new value in
    /// register 2. For example, a stored 5 becomes 6, and 6 is returned.
    /// </summary>
    public static unsafe void sub_002E9458(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E9458U, ctx, ram))
            return;

        {
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(4))));
            ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)1));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(4)), (uint)ctx->GetU32(2));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    /// <summary>
    /// Returns the 32-bit word at the address in register 4 in register 2, written through SetS32.
    /// The word in memory is not changed.
    /// </summary>
    public static unsafe void sub_002E9468(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E9468U, ctx, ram))
            return;

        {
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(4))));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    /// <summary>
    /// Stores the raw bits of F0 into the word at register 4, then continues straight into
    /// sub_002E9480 with every register unchanged. That routine's OnReturn ends this one too, which
    /// is why none follows here.
    /// </summary>
    public static unsafe void sub_002E9478(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E9478U, ctx, ram))
            return;

        {
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(4)), (uint)ctx->GetFpuBits(0));
            sub_002E9480(ctx, ram);
            return;
        }
    }

    /// <summary>
    /// Reads the word at offset 20 of the object in register 4. When that word is nonzero and the
    /// pointer at 0x514C04 (0x514BB0 + 84, the same word sub_002E92C8 reads) is non-null, it calls
    /// sub_002E9578 with 1. If the constant built below is then less than F0, it writes 1 at offset
    /// 148 of the object at 0x514C04.
    /// </summary>
    public static unsafe void sub_002E9480(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E9480U, ctx, ram))
            return;

        {
            ctx->SetS32(29, (int)ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + (uint)(int)16)), ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, (uint)((uint)ctx->GetU32(29)), (ulong)((ulong)ctx->GetU64(31)));
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(4) + (uint)(int)20))));
            bool inactive = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0);
            // Register 2 is loaded with 0x510000 before the test, so both early exits return with
            // 0x510000 in register 2.
            ctx->SetS32(2, (int)5308416);
            if (!inactive)
            {
                // Register 16, saved above, keeps 0x514BB0 across the call, so the word at offset
                // 84 can be read again afterwards, since register 3 is not preserved.
                ctx->SetS32(16, (int)((int)ctx->GetS32(2) + (int)19376));
                ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(16) + (uint)(int)84))));
                if ((ulong)ctx->GetU64(3) != (ulong)ctx->GetU64(0))
                {
                    {
                        ctx->SetU64(31, (ulong)3052720UL);
                        ctx->SetS32(4, (int)1);
                        sub_002E9578(ctx, ram);
                    }
                    // The upper half 0x3F730000 and the OR with 13107 (0x3333) give the bit
                    // pattern 0x3F733333, which goes into F1. F0 is compared as it stands after
                    // sub_002E9578 returns.
                    ctx->SetS32(1, (int)(int)(uint)1064501248);
                    ctx->SetU64(1, (ulong)((ulong)ctx->GetU64(1) | (ulong)13107UL));
                    ctx->SetFpuBits(1, (uint)ctx->GetU32(1));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1],ctx->F[0]);
                    // Register 2 becomes 1 whether or not the comparison holds, so sub_002E9578's
                    // register 2 result is discarded. The same 1 is the value written at offset
                    // 148.
                    ctx->SetS32(2, (int)1);
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(16) + (uint)(int)84))));
                        Ps2Memory.Write32(ctx, ram, (uint)((uint)((uint)ctx->GetU32(3) + (uint)(int)148)), (uint)ctx->GetU32(2));
                    }
                }
            }
            ctx->SetVec(16,Ps2Memory.Read128(ctx, ram, (uint)((uint)((uint)ctx->GetU32(29) + (uint)(int)16))));
            ctx->SetU64(31, (ulong)(ulong)Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetU32(29))));
            ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)32));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
