/*
 * Two routines that operate on guest-memory objects passed in r4, using a register file held in a
 * CpuContext and a raw RAM buffer. Each routine builds a stack frame through r29, saves the
 * callee-saved registers it uses and r31, and restores them all before handing the r31 return
 * address to RuntimeDispatcher.OnReturn. Calls to other objects go through tables: a 16-bit
 * adjustment is added to the object pointer to form r4, and a 32-bit target address is passed to
 * RuntimeDispatcher.CallIndirect. r2 carries call results, and each nested step only runs when the
 * previous result or loaded field allows it. Adding register 0 acts as a plain copy because r0
 * reads as zero.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Static class of recompiled functions.
/// Each function takes (CpuContext* ctx, byte* ram).
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object in r4 and a value in r6. If both the object and a second object obtained
    /// from it pass two sub_001249A0 checks, calls sub_00443AB0 on their +380 pointers, then either
    /// sets bit 2 on both objects or calls sub_00453EC0 on each.
    /// </summary>
    public static void sub_0013CD60(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry ends the routine before any frame or register is touched.
        if (RuntimeDispatcher.CheckEntry(0x0013CD60u, ctx, ram)) return;
        // Reserves 64 bytes: r16, r17 and r18 are saved as 128-bit values at +48, +32 and +16, and
        // r31 at +0; the same offsets are read back at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        // r16 keeps the incoming r4 object across calls, and r18 keeps r6 for the test before the
        // final branch.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        // The word at object+16 points to a table. The halfword at +256 is a sign-extended
        // adjustment added to the object pointer to form r4, and the word at +260 is the call
        // target.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 256));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 260));
        // The target is copied out of r2 before r31 and r4 are rewritten for the call.
        var t2 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0013CD90u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t2, ctx, ram);
        // The returned pointer becomes the second object in r17. It is tested against zero only
        // after the first object's check passes.
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380));
            // The test is taken before r4 is overwritten. r4 = r16+4 is set on both outcomes, but
            // it is only used as the argument when the field at +380 is nonzero.
            bool c = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(16) + 4);
            if (c)
            {
                ctx->SetU64(31, 0x0013CDB4u);
                ctx->SetS32(5, 2);
                // sub_001249A0 is called with r4 = object+4 and r5 = 2. Only a zero return lets
                // the routine go on to the second object.
                sub_001249A0(ctx, ram);
                // Both conditions must hold: the first object's check returned zero, and the
                // indirect call produced a nonzero second object.
                if (ctx->GetU64(2) == ctx->GetU64(0) && ctx->GetU64(17) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380));
                        bool d = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(4, ctx->GetS32(17) + 4);
                        if (d)
                        {
                            ctx->SetU64(31, 0x0013CDE4u);
                            ctx->SetS32(5, 2);
                            sub_001249A0(ctx, ram);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                // r4 and r5 become the +380 pointers reached through each object's
                                // +8 word. Both fields were already tested nonzero above.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380u));
                                // A 32-bit pattern is built from an upper part and an OR'd lower
                                // part, and its raw bits are placed in FPU register 12 as an extra
                                // argument for sub_00443AB0.
                                ctx->SetS32(1, 953221120);
                                ctx->SetU64(1, ctx->GetU64(1) | 46871u);
                                ctx->SetFpuBits(12, ctx->GetU32(1));
                                ctx->SetU64(31, 0x0013CE0Cu);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 380u));
                                sub_00443AB0(ctx, ram);
                                // r18 still holds the caller's r6. Zero selects the flag-setting
                                // path; any other value selects the sub_00453EC0 calls.
                                if (ctx->GetU64(18) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                                    // OR keeps the other bits of the word at +4. For example, 0x5
                                    // becomes 0x7; a word that already has bit 2 set is unchanged.
                                    ctx->SetU64(2, ctx->GetU64(2) | 2u);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                                    ctx->SetU64(3, ctx->GetU64(3) | 2u);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(3));
                                }
                                else
                                {
                                    // The +380 pointer is read again from each object, because r2
                                    // through r5 are not preserved across the sub_00443AB0 call.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                                    ctx->SetU64(31, 0x0013CE20u);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380u));
                                    sub_00453EC0(ctx, ram);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                                    ctx->SetU64(31, 0x0013CE2Cu);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380u));
                                    sub_00453EC0(ctx, ram);
                                }
                            }
                        }
                    }
                }
            }
        }
        // Every path reaches this restore, so r16 to r18 and r31 regain their entry values and r29
        // returns to its entry value.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Works on the object in r4, kept in r18. It proceeds only when the word at +8 is nonzero and
    /// sub_001249A0 returns zero for both 2 and 3. It then runs a chain of table calls, calls
    /// sub_0017F760 and sets bit 8 at +4.
    /// </summary>
    public static void sub_0013CE60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0013CE60u, ctx, ram)) return;
        // Reserves 112 bytes: r16 to r21 are saved at +96 down to +16, and r31 at +0.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        // The nonzero test on the +8 word is captured before r16 is set to r18+4. r16 is then
        // reused as the r4 argument for both sub_001249A0 calls.
        bool c = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(16, ctx->GetS32(18) + 4);
        if (c)
        {
            ctx->SetS32(5, 2);
            ctx->SetU64(31, 0x0013CE9Cu);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001249A0(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0013CEB0u);
                // The same argument is checked with r5 = 3. A nonzero result from either check
                // skips the main body.
                ctx->SetS32(5, 3);
                sub_001249A0(ctx, ram);
                bool e = ctx->GetU64(2) != ctx->GetU64(0);
                // r16 is restored immediately because the main body keeps using it as scratch; it
                // is restored again after that body.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
                if (!e)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));
                    // r19 starts at zero. If the first table call returns zero, sub_0017F760
                    // receives r7 = 0.
                    ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                    // This is the table call through the entries at +40 (adjustment) and +44
                    // (target) of the table at object+16. Its result in r21 picks the branch and
                    // later becomes r6 for sub_0017F760.
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44));
                    var t6 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0013CED0u);
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(t6, ctx, ram);
                    ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                    if (ctx->GetU64(21) == ctx->GetU64(0))
                    {
                        // For a zero r21, only r5 is loaded from the word at +12 before the shared
                        // tail.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 264));
                        // r20 keeps the table address plus 264 because r3 is overwritten later.
                        // r19 is the object plus the halfword at that address, used as r4 in the
                        // call at +268.
                        ctx->SetS32(20, ctx->GetS32(3) + 264);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48));
                        ctx->SetS32(19, ctx->GetS32(18) + ctx->GetS32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52));
                        var t10 = ctx->GetU32(2);
                        ctx->SetU64(31, 0x0013CEFCu);
                        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(t10, ctx, ram);
                        // r16 switches to the object named by the word at r18+0; the result of the
                        // +48/+52 call is kept in r17.
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0u));
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                        // When the word at +4 of that object is zero, it is filled with the result
                        // of sub_003C03B0(820) passed through sub_0012A6B8 with r5 = 0. It is then
                        // reread below.
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 0x0013CF18u);
                            ctx->SetS32(4, 820);
                            sub_003C03B0(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x0013CF24u);
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_0012A6B8(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
                        }
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        // The object in r6 supplies its own table through the word at +816, using
                        // entries +512/+516, with r17 passed as r5.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 816));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 512));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 516));
                        var t13 = ctx->GetU32(2);
                        ctx->SetU64(31, 0x0013CF44u);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(t13, ctx, ram);
                        // The returned index selects a word in an array at r16+8. For example, an
                        // index of 3 gives 3<<2 = 12, so the word at r16+20 is read.
                        ctx->SetS32(2, (int)(((uint)(int)ctx->GetU32(2)) << 2));
                        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 32));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 160));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 164));
                        var t15 = ctx->GetU32(2);
                        ctx->SetU64(31, 0x0013CF68u);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(t15, ctx, ram);
                        // The word at table+268 is the target paired with the +264 adjustment, and
                        // it is reached through r20. Its result replaces r19.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        var t16 = ctx->GetU32(3);
                        ctx->SetU64(31, 0x0013CF78u);
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        RuntimeDispatcher.CallIndirect(t16, ctx, ram);
                        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                    }
                    // Both branches have set r5 from the word at +12. That object's table at +32
                    // (entries +160/+164) is called, and then the +264/+268 pair is applied to
                    // r18.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 32u));
                    ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 264));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 160));
                    ctx->SetS32(16, ctx->GetS32(16) + 264);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 164));
                    ctx->SetS32(17, ctx->GetS32(18) + ctx->GetS32(17));
                    var t20 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0013CFA4u);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(t20, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    var t21 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x0013CFB4u);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    RuntimeDispatcher.CallIndirect(t21, ctx, ram);
                    // sub_0017F760 receives the +8 word, the latest result, r21, r19 and zero in
                    // r4 to r8.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0013CFCCu);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0017F760(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 128));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 132));
                    var t24 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x0013CFE0u);
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    // A final table call through entries +128/+132 uses r18 as the adjusted
                    // object.
                    RuntimeDispatcher.CallIndirect(t24, ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                    // OR sets bit 8 without changing the other bits, marking that the whole body
                    // ran.
                    ctx->SetU64(2, ctx->GetU64(2) | 8u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(2));
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
                }
            }
            else
            {
                // Each path that skips the body restores r16 itself, matching the restore inside
                // the body.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            }
        }
        else
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        }
        // The remaining saved registers and r31 are reloaded, r29 is moved back up by 112, and
        // OnReturn receives the restored return address.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
