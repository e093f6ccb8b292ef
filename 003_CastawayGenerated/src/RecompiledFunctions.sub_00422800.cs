/*
 * Runs one guest routine on the emulated register file and memory. It saves registers 16 to 20 and
 * 31 in a 240-byte stack frame and keeps its five incoming arguments in registers 16 to 20. It
 * then checks the object at the first argument through a table call and its word at offset 4. A
 * status from sub_00425090 (retried once on -6) and a leading byte decide how the frame buffer is
 * filled. A word of 2 read through the third argument picks a lookup route; any other value goes
 * through calls whose negative statuses are all mapped by one case table. The result is left in
 * register 2 before label_11/label_12 restore the frame.
 */
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated
{
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in registers 4 to 8 of ctx, memory is reached through ram, and the result
    /// is returned in register 2.
    /// </summary>
    public static unsafe void sub_00422800(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's check for 4335616 (0x422800) returns true, the routine returns at
        // once, before the stack or any register is touched.
        if (RuntimeDispatcher.CheckEntry(4335616u, ctx, ram)) return;
        // Reserves 240 bytes below register 29. Offsets 160 to 239 hold saved 128-bit registers
        // and 144 holds register 31. Offsets 128 to 140 are word slots, and the frame base itself
        // is handed to callees as a buffer.
        ctx->SetS32(29, ctx->GetS32(29) + -240);
        // label_11 and label_12 read these saved registers back from the same offsets, so a change
        // to this layout must be made on both sides.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(16));
        // The arguments are kept across calls: 4 goes to 16, 5 to 18, 6 to 17, 7 to 19 and 8 to
        // 20. Adding register 0, which reads as zero, is a plain copy.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(20));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU64(31));
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        // Before every call, register 31 is loaded with a link value (here the entry address plus
        // 52). The routine's own register 31 is restored from the frame before OnReturn.
        ctx->SetU64(31, 4335668ul);
        ctx->SetU64(20, ctx->GetU64(8) + ctx->GetU64(0));
        // sub_00435928 receives registers 4 to 8 exactly as passed in; its result in register 2 is
        // overwritten before use.
        sub_00435928(ctx, ram);
        // Indirect call through the object at register 16: its first word points to a table. The
        // signed 16-bit entry at +208 is added to the object pointer to form argument 4, the word
        // at +212 is the target, and argument 5 is the third incoming argument.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 208u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 212u));
        uint t0 = ctx->GetU32(2);
        ctx->SetU64(31, 4335692ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        // The result is tested before register 2 is cleared, so a zero result leaves 0 to be
        // returned through label_11.
        bool t1 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!(t1))
        {
            // A zero word at offset 4 of the object likewise ends the routine with 0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            bool t2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!(t2))
            {
                // sub_00425090 gets the object and the word the third argument points to. A result
                // of -6 triggers exactly one retry with that word reloaded, and the second result
                // is kept whatever it is.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetU64(31, 4335724ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00425090(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, -6);
                bool t3 = ctx->GetU64(3) == ctx->GetU64(2);
                if (t3)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetU64(31, 4335752ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00425090(ctx, ram);
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                }
                // Only a positive status goes on. Zero or a negative status is copied to register
                // 2 and returned unchanged, e.g. -6 on both tries returns -6.
                bool t4 = ctx->GetS64(3) > 0L;
                if (t4)
                {
                    // Loads the byte at the second argument, sign-extended, for the comparison
                    // with 47 at label_1.
                    ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18)));
                    goto label_1;
                }
                ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                if (((1) != 0))
                {
                    goto label_11;
                }
                label_1:
                ctx->SetS32(2, 47);
                bool t5 = ctx->GetU64(3) == ctx->GetU64(2);
                // Register 5 gets the frame base on both branches: the 47 branch overwrites it
                // with the second argument, while the other branch passes it on to sub_004352C8.
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                if (t5)
                {
                    // When the byte equals 47, sub_0047C954 gets the frame base and the second
                    // argument. The word at the third argument is then reloaded into register 4
                    // and control joins label_0.
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 4335796ul);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_0047C954(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    if (((1) != 0))
                    {
                        goto label_0;
                    }
                }
                // For any other byte, sub_004352C8 gets the object, the frame base and the third
                // argument. Then sub_0047C538 is called twice on the frame base: first with
                // 5242880 + 11088 = 5253968, then with the second argument.
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 4335816ul);
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                sub_004352C8(ctx, ram);
                ctx->SetS32(5, 5242880);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 4335832ul);
                ctx->SetS32(5, ctx->GetS32(5) + 11088);
                sub_0047C538(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 4335844ul);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0047C538(ctx, ram);
                // Both branches end with the word at the third argument in register 4, and its
                // value picks the route at label_0.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                label_0:
                ctx->SetU64(2, ctx->GetU64(4) ^ 2ul);
                bool t6 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                if (t6)
                {
                    goto label_2;
                }
                // For a word of 2, register 17 is replaced by 5439488 + 4528 = 5444016 and passed
                // to sub_003DA158 and then sub_003DA180; a zero result from either returns -1. The
                // third argument is not read again on this route.
                ctx->SetS32(2, 5439488);
                ctx->SetS32(17, ctx->GetS32(2) + 4528);
                ctx->SetU64(31, 4335876ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003DA158(ctx, ram);
                bool t7 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, -1);
                if (t7)
                {
                    goto label_11;
                }
                ctx->SetU64(31, 4335892ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003DA180(ctx, ram);
                bool t8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(18, ctx->GetS32(29) + 128);
                if (!(t8))
                {
                    ctx->SetS32(2, -1);
                    if (((1) != 0))
                    {
                        goto label_11;
                    }
                }
                // sub_003C6858 gets that value in register 4, the frame slot at offset 128 in
                // register 5 and the frame base in register 6. Register 7 holds 5242880 + 11128 =
                // 5254008, register 8 holds 1, register 9 holds int.MinValue and register 10 holds
                // 0.
                ctx->SetS32(7, 5242880);
                ctx->SetS32(7, ctx->GetS32(7) + 11128);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(8, 1);
                ctx->SetS32(9, int.MinValue);
                ctx->SetU64(31, 4335944ul);
                ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003C6858(ctx, ram);
                bool t9 = ctx->GetU64(2) == ctx->GetU64(0);
                // The word at offset 128 is loaded whether or not the call succeeded; it is used
                // only when the result is non-zero.
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
                if (!(t9))
                {
                    // Two indirect calls are made on the object stored at offset 128. Each reads a
                    // table pointer from +40 and uses a signed adjustment and target pair: +24/+28
                    // for the first, +56/+60 for the second. The first gets the fifth and fourth
                    // arguments in registers 5 and 6, and its result is kept in register 16.
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 40u));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                    uint t10 = ctx->GetU32(2);
                    ctx->SetU64(31, 4335980ul);
                    ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(t10, ctx, ram);
                    // The object is read again from offset 128 rather than taken from register 7,
                    // and it also goes in register 5 for the second call.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 40u));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u));
                    uint t11 = ctx->GetU32(2);
                    ctx->SetU64(31, 4336008ul);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(t11, ctx, ram);
                    // sub_003DA0A8 gets the same value and frame slot as sub_003C6858 before the
                    // result is judged.
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 4336020ul);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_003DA0A8(ctx, ram);
                    // Returns 1 only when the first table call's result equals the fourth incoming
                    // argument. Otherwise control falls to label_1_0 and returns 0, as it also
                    // does when sub_003C6858 returned zero.
                    bool t12 = ctx->GetU64(16) == ctx->GetU64(19);
                    ctx->SetS32(2, 1);
                    if (t12)
                    {
                        goto label_11;
                    }
                }
                label_1_0:
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (((1) != 0))
                {
                    goto label_11;
                }
                label_2:
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 4336048ul);
                ctx->SetS32(7, 1);
                sub_00476760(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(2));
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 4336068ul);
                ctx->SetS32(6, ctx->GetS32(29) + 132);
                sub_00476DA0(ctx, ram);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132u));
                // A non-negative status goes on to label_5 with the fifth argument already in
                // register 5; a negative one is mapped by the table that follows.
                bool t13 = ctx->GetS64(16) >= 0L;
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                if (t13)
                {
                    goto label_5;
                }
                // Negative statuses are split into ranges by set-less-than results in register 2.
                // The mapping is: -3 gives -3, -4 gives -7 and -2 gives -2. The values -5, -7, -8,
                // -101, -120 and -121 give 0, and any other negative value gives -1. For example,
                // -7 is below -6 but not below -8, so it returns 0; -6 is not below -6 and is not
                // -3, -5 or -4, so it returns -1.
                ctx->SetU64(2, ctx->GetS64(16) < -6L ? 1UL : 0UL);
                bool t14 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetS64(16) < -8L ? 1UL : 0UL);
                if (!(t14))
                {
                    bool t15 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, -120);
                    if (t15)
                    {
                        goto label_1_0;
                    }
                    bool t16 = ctx->GetU64(16) == ctx->GetU64(2);
                    ctx->SetU64(2, ctx->GetS64(16) < -119L ? 1UL : 0UL);
                    if (t16)
                    {
                        goto label_1_0;
                    }
                    bool t17 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, -121);
                    if (!(t17))
                    {
                        bool t18 = ctx->GetU64(16) == ctx->GetU64(2);
                        ctx->SetS32(2, -1);
                        if (t18)
                        {
                            goto label_1_0;
                        }
                        // Paths to label_12 restore register 16 first themselves, because label_12
                        // skips the reload done at label_11.
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
                        if (((1) != 0))
                        {
                            goto label_12;
                        }
                    }
                    ctx->SetS32(2, -101);
                    bool t19 = ctx->GetU64(16) == ctx->GetU64(2);
                    ctx->SetS32(2, -1);
                    if (t19)
                    {
                        goto label_1_0;
                    }
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
                    if (((1) != 0))
                    {
                        goto label_12;
                    }
                }
                // This handles -6 to -1: -3 goes to label_3, and the test against -2 separates -6,
                // -5 and -4 from -2 and -1.
                ctx->SetS32(2, -3);
                bool t20 = ctx->GetU64(16) == ctx->GetU64(2);
                ctx->SetU64(2, ctx->GetS64(16) < -2L ? 1UL : 0UL);
                if (!(t20))
                {
                    bool t21 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, -5);
                    if (!(t21))
                    {
                        bool t22 = ctx->GetU64(16) == ctx->GetU64(2);
                        ctx->SetS32(2, -4);
                        if (t22)
                        {
                            goto label_1_0;
                        }
                        bool t23 = ctx->GetU64(16) == ctx->GetU64(2);
                        ctx->SetS32(2, -1);
                        if (t23)
                        {
                            goto label_4;
                        }
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
                        if (((1) != 0))
                        {
                            goto label_12;
                        }
                    }
                    ctx->SetS32(2, -2);
                    bool t24 = ctx->GetU64(16) == ctx->GetU64(2);
                    if (t24)
                    {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
                        goto label_12;
                    }
                    // A status of -1 reaches this point and returns -1.
                    bool t25 = !(ctx->GetU64(16) == ctx->GetU64(0));
                    ctx->SetS32(2, -1);
                    if (t25)
                    {
                        goto label_11;
                    }
                    ctx->SetS32(2, 1);
                    if (((1) != 0))
                    {
                        goto label_11;
                    }
                }
                label_3:
                ctx->SetS32(2, -3);
                if (((1) != 0))
                {
                    goto label_11;
                }
                label_4:
                ctx->SetS32(2, -7);
                if (((1) != 0))
                {
                    goto label_11;
                }
                label_5:
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 4336252ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00476B10(ctx, ram);
                ctx->SetS32(6, ctx->GetS32(29) + 136);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetU32(2));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 4336272ul);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00476DA0(ctx, ram);
                ctx->SetU64(31, 4336280ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_004768C0(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 140u, ctx->GetU32(2));
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 4336300ul);
                ctx->SetS32(6, ctx->GetS32(29) + 140);
                sub_00476DA0(ctx, ram);
                // Both calls run before any check. The status at 136 is judged first, and only
                // when it is non-negative is the one at 140 judged at label_9.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u));
                bool t26 = ctx->GetS64(3) < 0L;
                if (!(t26))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 140u));
                    goto label_9;
                }
                // A negative first status goes through the same mapping, sharing label_6 to
                // label_10 with the second status. label_6, label_7 and label_8 compare against
                // the value preloaded in register 2 (-121, -101, or -5 then -4).
                ctx->SetU64(2, ctx->GetS64(3) < -6L ? 1UL : 0UL);
                bool t27 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetS64(3) < -8L ? 1UL : 0UL);
                if (t27)
                {
                    goto label_10;
                }
                bool t28 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, -120);
                if (t28)
                {
                    goto label_1_0;
                }
                bool t29 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetU64(2, ctx->GetS64(3) < -119L ? 1UL : 0UL);
                if (t29)
                {
                    goto label_1_0;
                }
                bool t30 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, -101);
                if (t30)
                {
                    goto label_7;
                }
                ctx->SetS32(2, -121);
                label_6:
                bool t31 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, -1);
                if (t31)
                {
                    goto label_1_0;
                }
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
                if (((1) != 0))
                {
                    goto label_12;
                }
                label_7:
                bool t32 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, -1);
                if (t32)
                {
                    goto label_1_0;
                }
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
                if (((1) != 0))
                {
                    goto label_12;
                }
                label_8:
                bool t33 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, -4);
                if (t33)
                {
                    goto label_1_0;
                }
                bool t34 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, -1);
                if (t34)
                {
                    goto label_4;
                }
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
                if (((1) != 0))
                {
                    goto label_12;
                }
                label_9:
                bool t35 = ctx->GetS64(3) >= 0L;
                ctx->SetS32(2, 1);
                if (t35)
                {
                    goto label_11;
                }
                ctx->SetU64(2, ctx->GetS64(3) < -6L ? 1UL : 0UL);
                bool t36 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetS64(3) < -8L ? 1UL : 0UL);
                if (!(t36))
                {
                    bool t37 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, -120);
                    if (t37)
                    {
                        goto label_1_0;
                    }
                    bool t38 = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetU64(2, ctx->GetS64(3) < -119L ? 1UL : 0UL);
                    if (t38)
                    {
                        goto label_1_0;
                    }
                    bool t39 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, -121);
                    if (t39)
                    {
                        goto label_6;
                    }
                    ctx->SetS32(2, -101);
                    if (((1) != 0))
                    {
                        goto label_7;
                    }
                }
                label_10:
                ctx->SetS32(2, -3);
                bool t40 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetU64(2, ctx->GetS64(3) < -2L ? 1UL : 0UL);
                if (t40)
                {
                    goto label_3;
                }
                bool t41 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, -5);
                if (t41)
                {
                    goto label_8;
                }
                ctx->SetS32(2, -2);
                bool t42 = ctx->GetU64(3) == ctx->GetU64(2);
                // Register 16 is restored before these last tests so the jumps to label_12 can
                // skip the reload. A second status of -2 returns -2 and -1 returns -1.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
                if (t42)
                {
                    goto label_12;
                }
                bool t43 = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetS32(2, -1);
                if (t43)
                {
                    goto label_12;
                }
                ctx->SetS32(2, 1);
            }
        }
        label_11:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        label_12:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetS32(29, ctx->GetS32(29) + 240);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
}
