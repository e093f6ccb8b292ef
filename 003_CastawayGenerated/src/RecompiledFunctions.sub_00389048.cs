using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Statically recompiled MIPS functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>sub_00389048 at 0x00389048</summary>
    public static void sub_00389048(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the routine returns at once. No frame is allocated and
        // nothing is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x00389048, ctx, ram)) return;

        // r29 = r29 + 0xFFFFFF50; // -176
        ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)0xFFFFFF50)));
        // slti r5, r5, 3
        ctx->SetU64(5, (ulong)((ctx->GetS64(5) < 3L) ? 1 : 0));
        // sq $r23, 0x0020(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)32)), ctx->GetVec(23));
        // sq $r16, 0x0090(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)144)), ctx->GetVec(16));
        // r23 = r4 + r0;
        ctx->SetU64(23, (ctx->GetU64(4) + ctx->GetU64(0)));
        // sq $r17, 0x0080(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)128)), ctx->GetVec(17));
        // sq $r18, 0x0070(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)112)), ctx->GetVec(18));
        // sq $r19, 0x0060(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)96)), ctx->GetVec(19));
        // sq $r20, 0x0050(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)80)), ctx->GetVec(20));
        // sq $r21, 0x0040(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)64)), ctx->GetVec(21));
        // sq $r22, 0x0030(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)48)), ctx->GetVec(22));
        // sd $r31, 0x0010(r29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + unchecked((uint)16)), ctx->GetU64(31));
        // bne r5, r0
        var _cond = !((ctx->GetU64(5) == ctx->GetU64(0)));
        // swc1 $f20, 0x00A0(r29)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + unchecked((uint)160)), ctx->GetFpuBits(20));
        // slti is a signed compare, so a mode of 3 or more takes this path, and zero and negative
        // values go to the building branch. This path only returns the word at 0x52ABEC in r2; no
        // entry is made.
        if (!_cond)
        {
            // lui r3, 0x0053
            ctx->SetS32(3, (int)5439488);
            // lw r2, -0x5414(r3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + unchecked((uint)4294945772))));
        }
        else
        {
            // lui r2, 0x0053
            ctx->SetS32(2, (int)5439488);
            // addiu r5, r0, 0x0044
            ctx->SetS32(5, 68);
            // lw r4, -0x66E4(r2)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)4294940956))));
            // jal 0x3ACFC8
            ctx->SetU64(31, 0x003890A0UL);
            // r17 is set in the call's delay slot. The 1 it holds is later written to +0x0C of the
            // entry on both the free-list path and the allocation path.
            ctx->SetS32(17, (int)1);
            // The result is kept in r20, which is the value returned when the building branch
            // completes.
            sub_003ACFC8(ctx, ram);
            // lui r7, 0x004A
            ctx->SetS32(7, (int)4849664);
            // lw r16, -0x09E4(r7)
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + unchecked((uint)4294964764))));
            // beq r16, r0
            var _cond0 = (ctx->GetU64(16) == ctx->GetU64(0));
            // r20 = r2 + r0;
            ctx->SetU64(20, (ctx->GetU64(2) + ctx->GetU64(0)));
            // A non-null head at 0x49F61C means an entry is taken from the free list. Its +0x0C
            // word is the next link, so it becomes the new head.
            if (!_cond0)
            {
                // lw r2, 0x0000(r16)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                // lui r3, 0x004A
                ctx->SetS32(3, (int)4849664);
                // lw r4, 0x000C(r16)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)12))));
                // lw r5, -0x208C(r3)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + unchecked((uint)4294958964))));
                // ori r6, r2, 0x0004
                ctx->SetU64(6, (ctx->GetU64(2) | 4ul));
                // sw r4, -0x09E4(r7)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + unchecked((uint)4294964764)), ctx->GetU32(4));
                // sw r6, 0x0000(r16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
                // lw r4, 0x0004(r5)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + unchecked((uint)4))));
                // lw r2, 0x0000(r5)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                // slt r2, r4, r2
                ctx->SetU64(2, (ulong)((long)ctx->GetS64(4) < (long)ctx->GetS64(2) ? 1 : 0));
                // The block at 0x49DF74 holds a limit at +0, a count at +4 and an array at +8. The
                // entry is recorded at array[count] and the count is raised only while count is
                // below the limit; for example, count 3 writes array offset 12.
                if (!((ctx->GetU64(2) == ctx->GetU64(0))))
                {
                    // lw r2, 0x0008(r5)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + unchecked((uint)8))));
                    // sll r3, r4, 2
                    ctx->SetS32(3, ((int)(ctx->GetU32(4)) << 2));
                    // addiu r4, r4, 0x0001
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    // addu r3, r3, r2
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    // sw r16, 0x0000(r3)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                    // sw r4, 0x0004(r5)
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + unchecked((uint)4)), ctx->GetU32(4));
                }
                else
                {
                    // addiu r2, r0, -5
                    ctx->SetS32(2, unchecked((int)0xFFFFFFFB));
                    // and r2, r6, r2
                    ctx->SetU64(2, (ctx->GetU64(6) & ctx->GetU64(2)));
                    // sw r2, 0x0000(r16)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                }
                // sw r17, 0x000C(r16)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)12)), ctx->GetU32(17));
                // r18 = r16 + r0;
                ctx->SetU64(18, (ctx->GetU64(16) + ctx->GetU64(0)));
            }
            else
            {
                // lui r2, 0x0053
                ctx->SetS32(2, (int)5439488);
                // addiu r5, r0, 0x0010
                ctx->SetS32(5, 16);
                // jal 0x3AD6B8
                ctx->SetU64(31, 0x00389120UL);
                // lw r4, -0x66E8(r2)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)4294940952))));
                // The free list is empty, so a 16-byte block is requested. It gets the same +0x0C
                // value (1), plus +8 set to 0x4F81C0.
                sub_003AD6B8(ctx, ram);
                // r16 = r2 + r0;
                ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                // addiu r5, r0, 0x0005
                ctx->SetS32(5, 5);
                // r4 = r16 + r0;
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                // jal 0x3ACB48
                ctx->SetU64(31, 0x00389134UL);
                // r18 keeps the entry, since r2 is overwritten by the call.
                ctx->SetU64(18, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_003ACB48(ctx, ram);
                // lui r3, 0x0050
                ctx->SetS32(3, (int)5242880);
                // sw r17, 0x000C(r16)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)12)), ctx->GetU32(17));
                // r3 = r3 + 0xFFFF81C0
                ctx->SetS32(3, (ctx->GetS32(3) + unchecked((int)0xFFFF81C0)));
                // sw r3, 0x0008(r16)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)8)), ctx->GetU32(3));
            }

            // lui r2, 0x0053
            ctx->SetS32(2, (int)5439488);
            // r4 = r20 + r0;
            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
            // lw r19, -0x5414(r2)
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)4294945772))));
            // addiu r5, r0, 0x0024
            ctx->SetS32(5, 36);
            // r22 = r2 + r0;
            ctx->SetU64(22, (ctx->GetU64(2) + ctx->GetU64(0)));
            // jal 0x3ACB48
            ctx->SetU64(31, 0x00389160UL);
            // r17 now points at r20+0x24. This sub-block receives the copied settings and also
            // holds the counted pointer at its +0.
            ctx->SetS32(17, ctx->GetS32(20) + 36);
            sub_003ACB48(ctx, ram);
            // lui r16, 0xFFFF
            ctx->SetS32(16, unchecked((int)0xFFFF0000));
            // lui r2, 0x004F
            ctx->SetS32(2, (int)5177344);
            // addiu r5, r0, 0x0008
            ctx->SetS32(5, 8);
            // r2 = r2 + 0x00001340
            ctx->SetS32(2, (ctx->GetS32(2) + 4928));
            // r4 = r20 + 0x0000000C
            ctx->SetS32(4, (ctx->GetS32(20) + 12));
            // sw r2, 0x0008(r20)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + unchecked((uint)8)), ctx->GetU32(2));
            // jal 0x3A2418
            ctx->SetU64(31, 0x00389180UL);
            // lui gives a sign-extended 0xFFFF0000, so the OR makes r16 all ones (-1). r16 is
            // callee-saved, so it survives the calls until it is stored at r17+8.
            ctx->SetU64(16, (ctx->GetU64(16) | 65535ul));
            // The word at r20+8 is written three times: 0x4F1340 before this call, 0x4F4438 before
            // sub_00364268, and finally 0x4EFE70. Each call runs with the value set just before
            // it.
            sub_003A2418(ctx, ram);
            // sb r0, 0x0020(r20)
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(20) + unchecked((uint)32)), (byte)ctx->GetU32(0));
            // r6 = r0 + 0xFFFFFEFF
            ctx->SetS32(6, unchecked((int)0xFFFFFEFF));
            // r5 = r0 + 0xFFFFFDFF
            ctx->SetS32(5, unchecked((int)0xFFFFFDFF));
            // lui r2, 0x004F
            ctx->SetS32(2, (int)5177344);
            // lw r3, 0x0020(r20)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + unchecked((uint)32))));
            // r2 = r2 + 0x00004438
            ctx->SetS32(2, (ctx->GetS32(2) + 17464));
            // r4 = r17 + r0;
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            // sw r2, 0x0008(r20)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + unchecked((uint)8)), ctx->GetU32(2));
            // r3 = r3 & r6
            ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(6)));
            // r3 = r3 & r5
            ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(5)));
            // jal 0x364268
            ctx->SetU64(31, 0x003891B0UL);
            // sw r3, 0x0020(r20)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + unchecked((uint)32)), ctx->GetU32(3));
            // The word at r20+0x20 is stored in the delay slot, so it is written before the call.
            // Its low byte was zeroed by the byte store above, and bits 8 and 9 are cleared by the
            // two masks.
            sub_00364268(ctx, ram);
            // lui r3, 0x0111
            ctx->SetS32(3, (int)17891328);
            // sw r16, 0x0008(r17)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + unchecked((uint)8)), ctx->GetU32(16));
            // r3 = r3 | 0x0002
            ctx->SetU64(3, (ctx->GetU64(3) | 2ul));
            // sw r0, 0x0004(r17)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + unchecked((uint)4)), ctx->GetU32(0));
            // sw r0, 0x0014(r17)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + unchecked((uint)20)), ctx->GetU32(0));
            // r4 = r19 + r0;
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            // sw r0, 0x0018(r17)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + unchecked((uint)24)), ctx->GetU32(0));
            // sw r0, 0x001C(r17)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + unchecked((uint)28)), ctx->GetU32(0));
            // jal 0x3ACE70
            ctx->SetU64(31, 0x003891D8UL);
            // sw r3, 0x0010(r17)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + unchecked((uint)16)), ctx->GetU32(3));
            // r17+0x10 is set to 0x01110002 in the delay slot. If sub_003ACE70 returns zero for
            // r19, sub_003A8AC8 is called with r19 and r17.
            sub_003ACE70(ctx, ram);
            // bne r2, r0
            var _cond1 = !((ctx->GetU64(2) == ctx->GetU64(0)));
            // r4 = r19 + r0;
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            if (!_cond1)
            {
                // jal 0x3A8AC8
                ctx->SetU64(31, 0x003891E8UL);
                ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                sub_003A8AC8(ctx, ram);
            }
            // jal 0x3ACE70
            ctx->SetU64(31, 0x003891F0UL);
            // r4 = r18 + r0;
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            // r4 is set to r18, the entry, in the delay slot before this call.
            sub_003ACE70(ctx, ram);
            // bne r2, r0
            var _cond2 = !((ctx->GetU64(2) == ctx->GetU64(0)));
            // addiu r2, r0, 0x0003
            ctx->SetS32(2, 3);
            // r2 is set to 3 after _cond2 is taken. A nonzero result stores that 3 into r17+0x0C;
            // otherwise the name match below decides the value.
            if (!_cond2)
            {
                // jal 0x364268
                ctx->SetU64(31, 0x00389200UL);
                // r4 = r29 + r0;
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                sub_00364268(ctx, ram);
                // r5 = r29 + r0;
                ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                // jal 0x3A8AC8
                ctx->SetU64(31, 0x0038920CUL);
                // r4 = r18 + r0;
                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                sub_003A8AC8(ctx, ram);
                // lui r5, 0x004E
                ctx->SetS32(5, (int)5111808);
                // r4 = r29 + r0;
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                // jal 0x37B4B8
                ctx->SetU64(31, 0x0038921CUL);
                // r5 = r5 + 0x00001D88
                ctx->SetS32(5, (ctx->GetS32(5) + 7560));
                sub_0037B4B8(ctx, ram);
                // The mapping is 0x4E1D88 or 0x4E1D90 gives 0, 0x4E1D98 gives 2, 0x4E1DA0 gives 1,
                // and no match gives 3. This is the same mapping as the template branch below.
                if (!((ctx->GetU64(2) == ctx->GetU64(0))))
                {
                    // sw r0, 0x000C(r17)
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + unchecked((uint)12)), ctx->GetU32(0));
                }
                else
                {
                    // lui r5, 0x004E
                    ctx->SetS32(5, (int)5111808);
                    // r4 = r29 + r0;
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    // jal 0x37B4B8
                    ctx->SetU64(31, 0x00389234UL);
                    // r5 = r5 + 0x00001D90
                    ctx->SetS32(5, (ctx->GetS32(5) + 7568));
                    sub_0037B4B8(ctx, ram);
                    // beq r2, r0
                    var _cond3 = (ctx->GetU64(2) == ctx->GetU64(0));
                    // lui r5, 0x004E
                    ctx->SetS32(5, (int)5111808);
                    if (!_cond3)
                    {
                        // sw r0, 0x000C(r17)
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + unchecked((uint)12)), ctx->GetU32(0));
                    }
                    else
                    {
                        // r4 = r29 + r0;
                        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                        // jal 0x37B4B8
                        ctx->SetU64(31, 0x00389250UL);
                        // r5 = r5 + 0x00001D98
                        ctx->SetS32(5, (ctx->GetS32(5) + 7576));
                        sub_0037B4B8(ctx, ram);
                        // bne r2, r0
                        var _cond4 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                        // addiu r2, r0, 0x0002
                        ctx->SetS32(2, 2);
                        if (!_cond4)
                        {
                            // lui r5, 0x004E
                            ctx->SetS32(5, (int)5111808);
                            // r4 = r29 + r0;
                            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                            // jal 0x37B4B8
                            ctx->SetU64(31, 0x00389268UL);
                            // r5 = r5 + 0x00001DA0
                            ctx->SetS32(5, (ctx->GetS32(5) + 7584));
                            sub_0037B4B8(ctx, ram);
                            // bne r2, r0
                            var _cond5 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                            // addiu r2, r0, 0x0001
                            ctx->SetS32(2, 1);
                            // r2 is already 1 from the delay slot. Only a zero result falls
                            // through to 3.
                            if (!_cond5)
                            {
                                // addiu r2, r0, 0x0003
                                ctx->SetS32(2, 3);
                            }
                        }
                        // sw r2, 0x000C(r17)
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + unchecked((uint)12)), ctx->GetU32(2));
                    }
                }
                // r4 = r29 + r0;
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                // jal 0x3642D0
                ctx->SetU64(31, 0x00389284UL);
                // addiu r5, r0, 0x0002
                ctx->SetS32(5, 2);
                // Ends the scratch object at sp+0. r2 is then set to 0x4F0000 for the final r20+8
                // value, 0x4EFE70.
                sub_003642D0(ctx, ram);
                // lui r2, 0x004F
                ctx->SetS32(2, (int)5177344);
            }
            else
            {
                // sw r2, 0x000C(r17)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + unchecked((uint)12)), ctx->GetU32(2));
                // lui r2, 0x004F
                ctx->SetS32(2, (int)5177344);
            }
            // r2 = r2 + 0xFFFFFE70
            ctx->SetS32(2, (ctx->GetS32(2) + unchecked((int)0xFFFFFE70)));
            // sw r2, 0x0008(r20)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + unchecked((uint)8)), ctx->GetU32(2));
            // lw r21, 0x004C(r23)
            ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23) + unchecked((uint)76))));
            // lw r2, 0x0068(r21)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + unchecked((uint)104))));
            // The template cached at +0x68 of the block at r23+0x4C is reused when present.
            // Otherwise a new one is built with default fields and stored there, so later calls
            // skip this branch.
            if (!((ctx->GetU64(2) == ctx->GetU64(0))))
            {
                // lw r2, 0x004C(r23)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23) + unchecked((uint)76))));
            }
            else
            {
                // lui r2, 0x0053
                ctx->SetS32(2, (int)5439488);
                // addiu r5, r0, 0x0020
                ctx->SetS32(5, 32);
                // lw r4, -0x66E8(r2)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)4294940952))));
                // lui r16, 0xFFFF
                ctx->SetS32(16, unchecked((int)0xFFFF0000));
                // lui r1, 0xBF80
                ctx->SetS32(1, unchecked((int)0xBF800000));
                // mtc1 r1, $f20
                ctx->SetFpuBits(20, ctx->GetU32(1));
                // jal 0x3AD6B8
                ctx->SetU64(31, 0x003892CCUL);
                // r17 = r0 + 0xFFFFFFFF
                ctx->SetS32(17, -1);
                // f20 holds -1.0f across the following calls because it is saved in the prologue
                // and restored at exit. r17 (-1) and r16 (0xFFFFFFFF) are likewise set for the
                // default stores below.
                sub_003AD6B8(ctx, ram);
                // r16 = r16 | 0x0000FFFF
                ctx->SetU64(16, (ctx->GetU64(16) | 65535ul));
                // r18 = r2 + r0;
                ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
                // lw r19, -0x5414(r22)
                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22) + unchecked((uint)4294945772))));
                // r4 = r18 + r0;
                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                // jal 0x364268
                ctx->SetU64(31, 0x003892E4UL);
                // addiu r22, r0, 0x0002
                ctx->SetS32(22, 2);
                // r19 is reloaded through r22 before the jal delay slot sets r22 to 2, so the
                // 0x530000 base is still intact for that load.
                sub_00364268(ctx, ram);
                // swc1 $f20, 0x0004(r18)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)4)), ctx->GetFpuBits(20));
                // r4 = r19 + r0;
                ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                // sw r16, 0x0008(r18)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)8)), ctx->GetU32(16));
                // sw r17, 0x001C(r18)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)28)), ctx->GetU32(17));
                // sw r22, 0x0010(r18)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)16)), ctx->GetU32(22));
                // sw r17, 0x0014(r18)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)20)), ctx->GetU32(17));
                // jal 0x3ACE70
                ctx->SetU64(31, 0x00389304UL);
                // sw r17, 0x0018(r18)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)24)), ctx->GetU32(17));
                // If sub_003ACE70 returns zero for r19, sub_003A8AC8 is called with r19 and the
                // new template.
                sub_003ACE70(ctx, ram);
                // bne r2, r0
                var _cond6 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                // r4 = r19 + r0;
                ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                if (!_cond6)
                {
                    // jal 0x3A8AC8
                    ctx->SetU64(31, 0x00389314UL);
                    // r5 = r18 + r0;
                    ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                    sub_003A8AC8(ctx, ram);
                }
                // jal 0x3ACE70
                ctx->SetU64(31, 0x0038931CUL);
                // r4 = r19 + r0;
                ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                sub_003ACE70(ctx, ram);
                // bne r2, r0
                var _cond7 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                // addiu r2, r0, 0x0003
                ctx->SetS32(2, 3);
                // _cond7 is captured before r2 becomes 3. That 3 is what the other branch stores
                // as the template's +0x0C.
                if (!_cond7)
                {
                    // jal 0x364268
                    ctx->SetU64(31, 0x0038932CUL);
                    // r4 = r29 + r0;
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    // Builds a scratch object at sp+0 for the name comparisons. It is finished by
                    // sub_003642D0 before the frame is reused.
                    sub_00364268(ctx, ram);
                    // r5 = r29 + r0;
                    ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                    // jal 0x3A8AC8
                    ctx->SetU64(31, 0x00389338UL);
                    // r4 = r19 + r0;
                    ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                    sub_003A8AC8(ctx, ram);
                    // lui r5, 0x004E
                    ctx->SetS32(5, (int)5111808);
                    // r4 = r29 + r0;
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    // jal 0x37B4B8
                    ctx->SetU64(31, 0x00389348UL);
                    // r5 = r5 + 0x00001D88
                    ctx->SetS32(5, (ctx->GetS32(5) + 7560));
                    sub_0037B4B8(ctx, ram);
                    // The name checks run in fixed order. A nonzero result against 0x4E1D88 or
                    // 0x4E1D90 gives 0, against 0x4E1D98 gives 2 (from r22), and against 0x4E1DA0
                    // gives 1. If none match, the value is 3.
                    if (!((ctx->GetU64(2) == ctx->GetU64(0))))
                    {
                        // sw r0, 0x000C(r18)
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)12)), ctx->GetU32(0));
                    }
                    else
                    {
                        // lui r5, 0x004E
                        ctx->SetS32(5, (int)5111808);
                        // r4 = r29 + r0;
                        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                        // jal 0x37B4B8
                        ctx->SetU64(31, 0x00389360UL);
                        // r5 = r5 + 0x00001D90
                        ctx->SetS32(5, (ctx->GetS32(5) + 7568));
                        sub_0037B4B8(ctx, ram);
                        // beq r2, r0
                        var _cond8 = (ctx->GetU64(2) == ctx->GetU64(0));
                        // lui r5, 0x004E
                        ctx->SetS32(5, (int)5111808);
                        if (!_cond8)
                        {
                            // sw r0, 0x000C(r18)
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)12)), ctx->GetU32(0));
                        }
                        else
                        {
                            // r4 = r29 + r0;
                            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                            // jal 0x37B4B8
                            ctx->SetU64(31, 0x0038937CUL);
                            // r5 = r5 + 0x00001D98
                            ctx->SetS32(5, (ctx->GetS32(5) + 7576));
                            sub_0037B4B8(ctx, ram);
                            // beq r2, r0
                            var _cond9 = (ctx->GetU64(2) == ctx->GetU64(0));
                            // lui r5, 0x004E
                            ctx->SetS32(5, (int)5111808);
                            // r22 was set to 2 when the template was allocated, so this stores 2.
                            if (!_cond9)
                            {
                                // sw r22, 0x000C(r18)
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)12)), ctx->GetU32(22));
                            }
                            else
                            {
                                // r4 = r29 + r0;
                                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                                // jal 0x37B4B8
                                ctx->SetU64(31, 0x00389398UL);
                                // r5 = r5 + 0x00001DA0
                                ctx->SetS32(5, (ctx->GetS32(5) + 7584));
                                sub_0037B4B8(ctx, ram);
                                // bne r2, r0
                                var _cond10 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                                // addiu r2, r0, 0x0001
                                ctx->SetS32(2, 1);
                                // r2 is already 1 from the delay slot, so only a zero result needs
                                // the override to 3.
                                if (!_cond10)
                                {
                                    // addiu r2, r0, 0x0003
                                    ctx->SetS32(2, 3);
                                }
                                // sw r2, 0x000C(r18)
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)12)), ctx->GetU32(2));
                            }
                        }
                    }
                    // r4 = r29 + r0;
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    // jal 0x3642D0
                    ctx->SetU64(31, 0x003893B4UL);
                    // addiu r5, r0, 0x0002
                    ctx->SetS32(5, 2);
                    // The template pointer is stored into +0x68 only after all its fields are
                    // written.
                    sub_003642D0(ctx, ram);
                    // sw r18, 0x0068(r21)
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + unchecked((uint)104)), ctx->GetU32(18));
                }
                else
                {
                    // sw r2, 0x000C(r18)
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + unchecked((uint)12)), ctx->GetU32(2));
                    // sw r18, 0x0068(r21)
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + unchecked((uint)104)), ctx->GetU32(18));
                }
                // lw r2, 0x004C(r23)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23) + unchecked((uint)76))));
            }

            // addiu r3, r0, 0x0003
            ctx->SetS32(3, 3);
            // lw r16, 0x0068(r2)
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)104))));
            // lw r2, 0x000C(r16)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)12))));
            // beq r2, r3
            var _cond11 = (ctx->GetU64(2) == ctx->GetU64(3));
            // r17 = r20 + 0x00000024
            ctx->SetS32(17, ctx->GetS32(20) + 36);
            // r17 is recomputed just above because the default-entry branch reused r17 to hold -1.
            // From here on, each field of the template at r16 is copied only when it differs from
            // the default written when the template was created: 3 here, -1 for +8, -1.0f for +4,
            // 2 for +0x10, and -1 for +0x14, +0x18 and +0x1C.
            if (!_cond11)
            {
                // sw r2, 0x000C(r17)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + unchecked((uint)12)), ctx->GetU32(2));
            }
            // lw r3, 0x0008(r16)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)8))));
            // r2 = r0 + 0xFFFFFFFF
            ctx->SetS32(2, -1);
            // Both sides are 32-bit loads sign-extended to 64 bits, so a stored word of 0xFFFFFFFF
            // compares equal to the -1 in r2.
            if (!((ctx->GetU64(3) == ctx->GetU64(2))))
            {
                // sw r3, 0x0008(r17)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + unchecked((uint)8)), ctx->GetU32(3));
            }
            // lui r5, 0x004E
            ctx->SetS32(5, (int)5111808);
            // r4 = r16 + r0;
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            // r18 = r5 + r0;
            ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
            // jal 0x389AB0
            ctx->SetU64(31, 0x00389404UL);
            // r5 = r5 + 0x00001DA8
            ctx->SetS32(5, (ctx->GetS32(5) + 7592));
            // r18 holds 0x4E0000 from here on, so later code can form 0x4E1DA8 from it without
            // another lui.
            sub_00389AB0(ctx, ram);
            // beq r2, r0
            var _cond12 = (ctx->GetU64(2) == ctx->GetU64(0));
            // r4 = r17 + r0;
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            // A nonzero result from sub_00389AB0 on the template and 0x4E1DA8 hands both blocks to
            // sub_00364340, with r17 as destination and r16 as source.
            if (!_cond12)
            {
                // jal 0x364340
                ctx->SetU64(31, 0x00389414UL);
                // r5 = r16 + r0;
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                // Called with r4 = r17 and r5 = r16, set in the delay slot.
                sub_00364340(ctx, ram);
            }
            // lwc1 $f1, 0x0004(r16)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)4))));
            // lui r1, 0xBF80
            ctx->SetS32(1, unchecked((int)0xBF800000));
            // mtc1 r1, $f0
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // c.eq.s $f1, $f0
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
            // The float is copied unless Ps2Float.CompareEq reports it equal to -1.0f
            // (0xBF800000), the default stored when the template was created.
            if (!ctx->Cop1Condition)
            {
                // swc1 $f1, 0x0004(r17)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + unchecked((uint)4)), ctx->GetFpuBits(1));
            }
            // lw r3, 0x0010(r16)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)16))));
            // addiu r2, r0, 0x0002
            ctx->SetS32(2, 2);
            // 2 is the default for +0x10, matching the value the template branch writes there.
            if (!((ctx->GetU64(3) == ctx->GetU64(2))))
            {
                // sw r3, 0x0010(r17)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + unchecked((uint)16)), ctx->GetU32(3));
            }
            // lw r2, 0x0014(r16)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)20))));
            // r6 = r0 + 0xFFFFFFFF
            ctx->SetS32(6, -1);
            // r6 holds -1 for this check and the next two, and it still holds -1 at the +0x2C
            // check further down.
            if (!((ctx->GetU64(2) == ctx->GetU64(6))))
            {
                // sw r2, 0x0014(r17)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + unchecked((uint)20)), ctx->GetU32(2));
            }
            // lw r2, 0x0018(r16)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)24))));
            if (!((ctx->GetU64(2) == ctx->GetU64(6))))
            {
                // sw r2, 0x0018(r17)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + unchecked((uint)24)), ctx->GetU32(2));
            }
            // lw r4, 0x001C(r16)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)28))));
            if (!((ctx->GetU64(4) == ctx->GetU64(6))))
            {
                // sw r4, 0x001C(r17)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + unchecked((uint)28)), ctx->GetU32(4));
            }
            // lw r3, 0x0034(r20)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + unchecked((uint)52))));
            // lui r4, 0x0010
            ctx->SetS32(4, (int)1048576);
            // and r2, r3, r4
            ctx->SetU64(2, (ctx->GetU64(3) & ctx->GetU64(4)));
            // Each flag at r20+0x34 is written only when it is clear. The net effect is the OR of
            // 0x00100000, 0x01000000 and 0x00010000, so a word already holding all three is not
            // rewritten.
            if (!((ctx->GetU64(2) == ctx->GetU64(0))))
            {
                // lui r4, 0x0100
                ctx->SetS32(4, (int)16777216);
            }
            else
            {
                // or r2, r3, r4
                ctx->SetU64(2, (ctx->GetU64(3) | ctx->GetU64(4)));
                // sw r2, 0x0034(r20)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + unchecked((uint)52)), ctx->GetU32(2));
                // lw r3, 0x0034(r20)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + unchecked((uint)52))));
                // lui r4, 0x0100
                ctx->SetS32(4, (int)16777216);
            }
            // and r2, r3, r4
            ctx->SetU64(2, (ctx->GetU64(3) & ctx->GetU64(4)));
            if (!((ctx->GetU64(2) == ctx->GetU64(0))))
            {
                // lw r3, 0x0034(r20)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + unchecked((uint)52))));
            }
            else
            {
                // or r2, r3, r4
                ctx->SetU64(2, (ctx->GetU64(3) | ctx->GetU64(4)));
                // sw r2, 0x0034(r20)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + unchecked((uint)52)), ctx->GetU32(2));
                // lw r3, 0x0034(r20)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + unchecked((uint)52))));
            }
            // lui r4, 0x0001
            ctx->SetS32(4, (int)65536);
            // and r2, r3, r4
            ctx->SetU64(2, (ctx->GetU64(3) & ctx->GetU64(4)));
            // On both paths r2 ends holding the word at r20+0x2C for the -1 test that follows.
            if (!((ctx->GetU64(2) == ctx->GetU64(0))))
            {
                // lw r2, 0x002C(r20)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + unchecked((uint)44))));
            }
            else
            {
                // or r2, r3, r4
                ctx->SetU64(2, (ctx->GetU64(3) | ctx->GetU64(4)));
                // sw r2, 0x0034(r20)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + unchecked((uint)52)), ctx->GetU32(2));
                // lw r2, 0x002C(r20)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + unchecked((uint)44))));
            }
            // Only an unset +0x2C (-1) is filled. It takes the low 24 bits of +0x24 of the block
            // at r23+0x4C; for example, 0x12345678 becomes 0x00345678.
            if (!((ctx->GetU64(2) == ctx->GetU64(6))))
            {
                // lw r2, 0x004C(r23)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23) + unchecked((uint)76))));
            }
            else
            {
                // lw r4, 0x004C(r23)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23) + unchecked((uint)76))));
                // lui r3, 0x00FF
                ctx->SetS32(3, (int)16711680);
                // r3 = r3 | 0xFFFF
                ctx->SetU64(3, (ctx->GetU64(3) | 65535ul));
                // lw r2, 0x0024(r4)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + unchecked((uint)36))));
                // and r2, r2, r3
                ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
                // sw r2, 0x002C(r20)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + unchecked((uint)44)), ctx->GetU32(2));
                // lw r2, 0x004C(r23)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23) + unchecked((uint)76))));
            }
            // lw r4, 0x0008(r2)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)8))));
            // lw r3, 0x0004(r4)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + unchecked((uint)4))));
            // lw r5, 0x0018(r4)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + unchecked((uint)24))));
            // r3 = r3 + 0x00000008
            ctx->SetS32(3, ctx->GetS32(3) + 8);
            // lw r2, 0x000C(r3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + unchecked((uint)12))));
            // slt r2, r5, r2
            ctx->SetU64(2, (ulong)((long)ctx->GetS64(5) < (long)ctx->GetS64(2) ? 1 : 0));
            // Cleared only when the indexed slot is found and its first word is 3. Every other
            // case uses the pointer at 0x4E1DA8.
            var _releaseDefault = true;
            // The compare is signed. An index at or above the count falls back to the pointer at
            // 0x4E1DA8, but -1 passes this test, so it needs its own check below.
            if ((ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // r5 = r18 + 0x00001DA8
                ctx->SetS32(5, ctx->GetS32(18) + 7592);
            }
            else
            {
                // beq r5, r6
                var _cond13 = (ctx->GetU64(5) == ctx->GetU64(6));
                // sll r2, r5, 2
                ctx->SetS32(2, ((int)(ctx->GetU32(5)) << 2));
                // An index of -1 means no slot, so the fallback is used. For other indexes, the
                // slot is read from the array at +0x10 at index times 4; for example, index 5
                // reads offset 20.
                if (!_cond13)
                {
                    // lw r3, 0x0010(r3)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + unchecked((uint)16))));
                    // addiu r4, r0, 0x0003
                    ctx->SetS32(4, 3);
                    // addu r2, r2, r3
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    // lw r2, 0x0000(r2)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    // lw r3, 0x0000(r2)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    // bne r3, r4
                    var _cond14 = !((ctx->GetU64(3) == ctx->GetU64(4)));
                    // r5 = r18 + 0x00001DA8
                    ctx->SetS32(5, ctx->GetS32(18) + 7592);
                    // r5 is preloaded with the fallback in the delay slot. It is replaced with the
                    // slot's +8 word only when the slot's tag equals 3.
                    if (!_cond14)
                    {
                        // Keeps the fallback block below from running a second acquire/release
                        // pair.
                        _releaseDefault = false;
                        // lw r5, 0x0008(r2)
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)8))));
                        // jal 0x3B5168
                        ctx->SetU64(31, 0x00389534UL);
                        // r4 = r29 + r0;
                        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                        // sub_003B5168 writes a pointer into the scratch word at sp+0. Its 16-bit
                        // count is raised here for the copy about to be stored in r20+0x24.
                        sub_003B5168(ctx, ram);
                        // lw r3, 0x0000(r29)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        // lhu r2, 0x0000(r3)
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                        // addiu r2, r2, 0x0001
                        ctx->SetS32(2, ctx->GetS32(2) + 1);
                        // sh r2, 0x0000(r3)
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));
                        // lw r5, 0x0024(r20)
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + unchecked((uint)36))));
                        // lhu r2, 0x0000(r5)
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                        // addiu r2, r2, -1
                        ctx->SetS32(2, ctx->GetS32(2) - 1);
                        // andi r3, r2, 0xFFFF
                        ctx->SetU64(3, (ctx->GetU64(2) & 65535ul));
                        // bne r3, r0
                        var _cond15 = !((ctx->GetU64(3) == ctx->GetU64(0)));
                        // sh r2, 0x0000(r5)
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                        // Only the low 16 bits decide. A count of 1 drops to 0 and calls
                        // sub_003AD7F8. A count of 0 wraps to 0xFFFF and calls nothing.
                        if (!_cond15)
                        {
                            // lhu r6, 0x0004(r5)
                            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + unchecked((uint)4))));
                            // lui r2, 0x0053
                            ctx->SetS32(2, (int)5439488);
                            // lw r4, -0x66E8(r2)
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)4294940952))));
                            // jal 0x3AD7F8
                            ctx->SetU64(31, 0x00389570UL);
                            // addiu r6, r6, 0x0009
                            ctx->SetS32(6, ctx->GetS32(6) + 9);
                            // The third argument is the halfword at +4 plus 9. For example, a
                            // halfword of 7 passes 16.
                            sub_003AD7F8(ctx, ram);
                        }
                        // lw r2, 0x0000(r29)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        // sw r2, 0x0024(r20)
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + unchecked((uint)36)), ctx->GetU32(2));
                        // lw r5, 0x0000(r29)
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        // lhu r2, 0x0000(r5)
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                        // addiu r2, r2, -1
                        ctx->SetS32(2, ctx->GetS32(2) - 1);
                        // andi r3, r2, 0xFFFF
                        ctx->SetU64(3, (ctx->GetU64(2) & 65535ul));
                        // bne r3, r0
                        var _cond16 = !((ctx->GetU64(3) == ctx->GetU64(0)));
                        // sh r2, 0x0000(r5)
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                        // This drops the reference still held through sp+0, now that r20+0x24
                        // holds its own. The net change on the new object is therefore the
                        // increment above minus this one.
                        if (!_cond16)
                        {
                            // lhu r6, 0x0004(r5)
                            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + unchecked((uint)4))));
                            // lui r2, 0x0053
                            ctx->SetS32(2, (int)5439488);
                            // lw r4, -0x66E8(r2)
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)4294940952))));
                            // jal 0x3AD7F8
                            ctx->SetU64(31, 0x003895A4UL);
                            // addiu r6, r6, 0x0009
                            ctx->SetS32(6, ctx->GetS32(6) + 9);
                            sub_003AD7F8(ctx, ram);
                        }
                    }
                }
                else
                {
                    // r5 = r18 + 0x00001DA8
                    ctx->SetS32(5, ctx->GetS32(18) + 7592);
                }
            }
            // Both paths take a new reference before dropping the old one. The count at the new
            // object is raised first and the old value at r20+0x24 is released afterwards. So if
            // the old and new pointers are the same object, its count never passes through zero
            // and the object is not freed.
            if (_releaseDefault)
            {
                // jal 0x3B5168
                ctx->SetU64(31, 0x003895B8UL);
                // r4 = r29 + r0;
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                // Same acquire-then-release order as the custom branch above, using the pointer at
                // 0x4E1DA8 left in r5.
                sub_003B5168(ctx, ram);
                // lw r3, 0x0000(r29)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                // lhu r2, 0x0000(r3)
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                // addiu r2, r2, 0x0001
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                // sh r2, 0x0000(r3)
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));
                // lw r5, 0x0024(r20)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + unchecked((uint)36))));
                // lhu r2, 0x0000(r5)
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                // addiu r2, r2, -1
                ctx->SetS32(2, ctx->GetS32(2) - 1);
                // andi r3, r2, 0xFFFF
                ctx->SetU64(3, (ctx->GetU64(2) & 65535ul));
                // bne r3, r0
                var _cond17 = !((ctx->GetU64(3) == ctx->GetU64(0)));
                // sh r2, 0x0000(r5)
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                if (!_cond17)
                {
                    // lhu r6, 0x0004(r5)
                    ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + unchecked((uint)4))));
                    // lui r2, 0x0053
                    ctx->SetS32(2, (int)5439488);
                    // lw r4, -0x66E8(r2)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)4294940952))));
                    // jal 0x3AD7F8
                    ctx->SetU64(31, 0x003895F4UL);
                    // addiu r6, r6, 0x0009
                    ctx->SetS32(6, ctx->GetS32(6) + 9);
                    // Frees the old value of r20+0x24 only when its 16-bit count reached exactly
                    // zero.
                    sub_003AD7F8(ctx, ram);
                }
                // lw r2, 0x0000(r29)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                // sw r2, 0x0024(r20)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + unchecked((uint)36)), ctx->GetU32(2));
                // lw r5, 0x0000(r29)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                // lhu r2, 0x0000(r5)
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                // addiu r2, r2, -1
                ctx->SetS32(2, ctx->GetS32(2) - 1);
                // andi r3, r2, 0xFFFF
                ctx->SetU64(3, (ctx->GetU64(2) & 65535ul));
                // bne r3, r0
                var _cond18 = !((ctx->GetU64(3) == ctx->GetU64(0)));
                // sh r2, 0x0000(r5)
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                if (!_cond18)
                {
                    // lhu r6, 0x0004(r5)
                    ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + unchecked((uint)4))));
                    // lui r2, 0x0053
                    ctx->SetS32(2, (int)5439488);
                    // lw r4, -0x66E8(r2)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)4294940952))));
                    // jal 0x3AD7F8
                    ctx->SetU64(31, 0x00389628UL);
                    // addiu r6, r6, 0x0009
                    ctx->SetS32(6, ctx->GetS32(6) + 9);
                    // Releases the temporary reference at sp+0. The reference stored in r20+0x24
                    // keeps the object alive.
                    sub_003AD7F8(ctx, ram);
                }
            }
            // lw r4, 0x004C(r23)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23) + unchecked((uint)76))));
            // r2 = r20 + r0;
            ctx->SetU64(2, (ctx->GetU64(20) + ctx->GetU64(0)));
            // lw r3, 0x003C(r4)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + unchecked((uint)60))));
            // sw r3, 0x0030(r20)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + unchecked((uint)48)), ctx->GetU32(3));
            // lw r4, 0x004C(r23)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23) + unchecked((uint)76))));
            // lwc1 $f0, 0x0060(r4)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + unchecked((uint)96))));
            // swc1 $f0, 0x0028(r20)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + unchecked((uint)40)), ctx->GetFpuBits(0));
        }

        // lq $r16, 0x0090(r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)144))));
        // lq $r17, 0x0080(r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)128))));
        // lq $r18, 0x0070(r29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)112))));
        // lq $r19, 0x0060(r29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)96))));
        // lq $r20, 0x0050(r29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)80))));
        // lq $r21, 0x0040(r29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)64))));
        // lq $r22, 0x0030(r29)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)48))));
        // lq $r23, 0x0020(r29)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)32))));
        // ld $r31, 0x0010(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + unchecked((uint)16))));
        // lwc1 $f20, 0x00A0(r29)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + unchecked((uint)160))));
        // addiu r29, r29, 0x00B0
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        // jr $r31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
