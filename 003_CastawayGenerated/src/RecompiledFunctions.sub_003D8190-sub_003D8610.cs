/*
 * Each routine works on a CpuContext register file and the emulated RAM block. It follows the MIPS
 * conventions the code plainly uses: r29 is the stack pointer, r31 the return address, r4–r7 carry
 * arguments, r2 the result, and register 0 reads as zero. sub_003D8190 fills a fixed region of
 * global memory when its second argument is 0xFFFF, taking one of two paths by whether the first
 * argument is zero. sub_003D8428 and sub_003D8510 take and release a counted lock whose fields sit
 * at +0 to +12 of the object in r4, guarding their updates by clearing bit 16 of COP0 register 12.
 * The rest are small entry wrappers, a two-field setter and a constant getter.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes r4 and r5 as arguments and only saves and restores registers unless r5 equals 0xFFFF.
    /// Then a nonzero r4 builds a structure at 5444056, stores the results of two sub_003DF330
    /// calls and writes a block of float rows. A zero r4 calls helpers on the same addresses in
    /// reverse order, each with 2 as the second argument. r2 is not set at the end, so it holds
    /// whatever the last step left.
    /// </summary>
    public static unsafe void sub_003D8190(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry reports true for this address, the whole body is
        // skipped, including the stack adjustment, so nothing here needs undoing.
        if (RuntimeDispatcher.CheckEntry(0x003D8190, ctx, ram)) return;
        // Reserves a 112-byte frame: r31 at offset 0 and r16–r21 as full 128-bit values at offsets
        // 16 through 96. The restore at the end reads the same layout back before r29 is raised by
        // 112.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // r2 = 0 | 0xFFFF = 65535, the value r5 is compared with below.
        ctx->SetU64(2, ctx->GetU64(0) | 0xFFFF);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
        // Only r5 == 65535 enters the work; any other value falls straight through to the restore
        // and returns.
        bool matchesDefault = ctx->GetU64(5) == ctx->GetU64(2);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        if (matchesDefault)
        {
            // A nonzero r4 takes the first branch and r4 == 0 takes the else branch; r2 = 6029312
            // is only consumed by the first.
            bool isZero = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 6029312);
            if (!isZero)
            {
                // Arguments for sub_003DF330, traced: r4 = 6029312 − 32560 = 5996752, r5 =
                // 4036000, r6 = 4036040, r7 = 4036072, r9 = 5234192, r8 = 0, and r10 = r18 =
                // 5996792. That value stays in r18 for the second call further down.
                ctx->SetS32(4, 6029312);
                ctx->SetS32(18, ctx->GetS32(2) + -32520);
                ctx->SetS32(5, 4063232);
                ctx->SetS32(6, 4063232);
                ctx->SetS32(7, 4063232);
                ctx->SetS32(9, 5242880);
                ctx->SetS32(4, ctx->GetS32(4) + -32560);
                ctx->SetS32(5, ctx->GetS32(5) + -27232);
                ctx->SetS32(6, ctx->GetS32(6) + -27192);
                ctx->SetS32(7, ctx->GetS32(7) + -27160);
                ctx->SetS32(9, ctx->GetS32(9) + -8688);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                // Each call is preceded by loading r31 with the address execution resumes at,
                // because the routines here save r31 and pass it to RuntimeDispatcher.OnReturn on
                // exit.
                ctx->SetU64(31, 0x3D81F8);
                ctx->SetU64(10, ctx->GetU64(18) + ctx->GetU64(0));
                sub_003DF330(ctx, ram);
                ctx->SetS32(3, 5439488);
                ctx->SetS32(4, 5439488);
                // The result of sub_003DF330 in r2 is stored at 5439488 + 4524 = 5444012, and
                // sub_003E19D8 then gets the neighbouring address 5444016.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4524, ctx->GetU32(2));
                ctx->SetU64(31, 0x3D820C);
                ctx->SetS32(4, ctx->GetS32(4) + 4528);
                sub_003E19D8(ctx, ram);
                ctx->SetS32(5, 5439488);
                ctx->SetS32(3, 5242880);
                // r17 = 5444056 is the base of the structure filled next. Its word at +24 first
                // gets 5242880 − 7152 = 5235728 and is overwritten with 5235704 further down.
                ctx->SetS32(17, ctx->GetS32(5) + 4568);
                ctx->SetS32(3, ctx->GetS32(3) + -7152);
                ctx->SetS32(4, 5439488);
                // The mask is built as −65536 | 0xFFC0 = −64, so the AND rounds r4 = 5439488 +
                // 4839 = 5444327 down to a multiple of 64, giving 5444288.
                ctx->SetS32(2, -65536);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24, ctx->GetU32(3));
                ctx->SetS32(4, ctx->GetS32(4) + 4839);
                // Words at +0, +8, +12, +16 and +20 of the structure are zeroed; +4 is not written
                // here.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4568, ctx->GetU32(0));
                ctx->SetU64(2, ctx->GetU64(2) | 0xFFC0);
                ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, ctx->GetU32(0));
                bool alignedIsZero = ctx->GetU64(4) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20, ctx->GetU32(0));
                // With these constants the rounded address is 5444288, which is nonzero. So
                // sub_003DF840 is called with r4 = structure base, r5 = 5444288, r6 = 288 and r7 =
                // 1050.
                if (!alignedIsZero)
                {
                    ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                    ctx->SetS32(6, 288);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x3D8260);
                    ctx->SetS32(7, 1050);
                    sub_003DF840(ctx, ram);
                }
                // Sets +24 to 5235704 and passes base + 28 to sub_003DF198. base + 32 is kept in
                // r16 so it survives that call. +28 is written with 5235968 only after
                // sub_003DF198 returns.
                ctx->SetS32(2, 5242880);
                ctx->SetS32(4, ctx->GetS32(17) + 28);
                ctx->SetS32(2, ctx->GetS32(2) + -7176);
                ctx->SetS32(16, ctx->GetS32(17) + 32);
                ctx->SetU64(31, 0x3D8278);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24, ctx->GetU32(2));
                sub_003DF198(ctx, ram);
                ctx->SetS32(3, 5242880);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + -6912);
                ctx->SetU64(31, 0x3D828C);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 28, ctx->GetU32(3));
                sub_003E1D90(ctx, ram);
                // sub_003E1D90 and then sub_003E1E38 receive base + 32, the latter with r5 = 1 and
                // r6 = −1.
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(5, 1);
                ctx->SetU64(31, 0x3D829C);
                ctx->SetS32(6, -1);
                sub_003E1E38(ctx, ram);
                // Second sub_003DF330 call, using r18 = 5996792 saved from the first: r5 =
                // 4035856, r6 = 4035904, r7 = 4035920, r9 = 5234176, r8 = 0 and r10 = r4.
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(5, 4063232);
                ctx->SetS32(6, 4063232);
                ctx->SetS32(7, 4063232);
                ctx->SetS32(9, 5242880);
                ctx->SetU64(10, ctx->GetU64(4) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(5) + -27376);
                ctx->SetS32(6, ctx->GetS32(6) + -27328);
                ctx->SetS32(7, ctx->GetS32(7) + -27312);
                ctx->SetS32(9, ctx->GetS32(9) + -8704);
                ctx->SetU64(31, 0x3D82CC);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003DF330(ctx, ram);
                // 0x3F800000 is the IEEE 754 single-precision bit pattern of 1.0, moved into FPU
                // register 1. Further down, FPU register 0 gets the bits of register 0, which is
                // 0.0.
                ctx->SetS32(1, 0x3F800000);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(21, 5439488);
                ctx->SetS32(3, 5439488);
                ctx->SetS32(9, ctx->GetS32(21) + 4752);
                // The second sub_003DF330 result is kept at 5444108; the words at 5444112 and
                // 5444116 are cleared as integers.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4620, ctx->GetU32(2));
                ctx->SetS32(11, 5439488);
                // The stores below are interleaved but, traced by address, give rows 16 bytes
                // apart (offsets from 5439488). At 4632, 4648 and 4664 the first three floats read
                // 1,0,0 / 0,1,0 / 0,0,1, and offset 12 of those rows is not written. At 4688 there
                // are four zeros. 4704 through 4752 form a 4×4 pattern with 1.0 on the diagonal.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 12, ctx->GetFpuBits(1));
                ctx->SetS32(4, ctx->GetS32(11) + 4624);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(0));
                ctx->SetS32(10, 5439488);
                ctx->SetFpuBits(0, ctx->GetU32(0));
                ctx->SetS32(12, 5439488);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 4632, ctx->GetFpuBits(1));
                ctx->SetS32(15, ctx->GetS32(10) + 4632);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 4624, ctx->GetU32(0));
                ctx->SetS32(16, ctx->GetS32(12) + 4648);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(15) + 8, ctx->GetFpuBits(0));
                ctx->SetS32(13, 5439488);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 4648, ctx->GetFpuBits(0));
                ctx->SetS32(17, ctx->GetS32(13) + 4664);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetFpuBits(0));
                ctx->SetS32(14, 5439488);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(13) + 4664, ctx->GetFpuBits(0));
                ctx->SetS32(5, ctx->GetS32(14) + 4688);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetFpuBits(1));
                ctx->SetS32(18, 5439488);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(14) + 4688, ctx->GetFpuBits(0));
                ctx->SetS32(6, ctx->GetS32(18) + 4704);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12, ctx->GetFpuBits(0));
                ctx->SetS32(19, 5439488);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4704, ctx->GetFpuBits(1));
                ctx->SetS32(7, ctx->GetS32(19) + 4720);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12, ctx->GetFpuBits(0));
                ctx->SetS32(20, 5439488);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4720, ctx->GetFpuBits(0));
                ctx->SetS32(8, ctx->GetS32(20) + 4736);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 12, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4736, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 12, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4752, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 8, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(15) + 4, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 8, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 4, ctx->GetFpuBits(0));
            }
            else
            {
                // With r4 == 0, the same structure at 5444056 is touched in reverse order: +24 and
                // +28 get 5235704 and 5235968, sub_003E1DD8 gets base + 32, sub_003DF1B0 gets base
                // + 28, +24 becomes 5235728, and sub_003E1A10 gets 5444016. Each call here passes
                // r5 = 2.
                ctx->SetS32(16, 5439488);
                ctx->SetS32(2, 5242880);
                ctx->SetS32(3, 5242880);
                ctx->SetS32(16, ctx->GetS32(16) + 4568);
                ctx->SetS32(2, ctx->GetS32(2) + -7176);
                ctx->SetS32(3, ctx->GetS32(3) + -6912);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(2));
                ctx->SetS32(4, ctx->GetS32(16) + 32);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(3));
                ctx->SetU64(31, 0x3D83D4);
                ctx->SetS32(5, 2);
                sub_003E1DD8(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(16) + 28);
                ctx->SetU64(31, 0x3D83E0);
                ctx->SetS32(5, 2);
                sub_003DF1B0(ctx, ram);
                ctx->SetS32(2, 5242880);
                ctx->SetS32(4, 5439488);
                ctx->SetS32(2, ctx->GetS32(2) + -7152);
                ctx->SetS32(4, ctx->GetS32(4) + 4528);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(2));
                ctx->SetU64(31, 0x3D83FC);
                ctx->SetS32(5, 2);
                sub_003E1A10(ctx, ram);
            }
        }
        // Restores r16–r21 and r31 from the frame and drops it, so callers see those registers
        // unchanged whichever path ran.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises r29 by 64 and continues into sub_003D8428. That routine lowers r29 by 64 and raises
    /// it by 64 on exit, so r29 goes S → S + 64 → S → S + 64 and ends 64 above its value at entry
    /// here.
    /// </summary>
    public static unsafe void sub_003D8420(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003D8420, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        sub_003D8428(ctx, ram);
    }

    /// <summary>
    /// Acquires a counted lock on the object in r4 for the identity returned by sub_00482450. The
    /// fields are: +4 the owning identity, +8 the hold count, +12 the number of waiters, and +0 the
    /// word passed to sub_004825A0 while waiting. A repeat acquire by the current owner only bumps
    /// +8. The new count at +8 is returned in r2.
    /// </summary>
    public static unsafe void sub_003D8428(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003D8428, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(31, 0x3D8444);
        // r16 keeps the object pointer across the calls, and r18 keeps the identity from
        // sub_00482450.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_00482450(ctx, ram);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        // Fast path, read without the guard: if the count is nonzero and +4 matches the caller's
        // identity, the count is incremented and the guarded section is skipped.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
        bool isFree = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, 65536);
        bool ownedByCaller = false;
        if (!isFree)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            if (ctx->GetU64(2) == ctx->GetU64(18))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
                ownedByCaller = true;
            }
        }
        if (!ownedByCaller)
        {
            do
            {
                // Clears bit 16 of COP0 register 12 and reads it back, repeating until the read
                // shows the bit clear (r3 = 65536 is bit 16), before any field is touched.
                ctx->Cop0[12] = ctx->Cop0[12] & 0xFFFEFFFFu;
                ctx->SetS32(2, (int)ctx->Cop0[12]);
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            } while (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            bool isUnlocked = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(17, 65536);
            // While the count is nonzero it adds one to +12 and sets bit 16 again, so the guard is
            // not held during the wait. It then calls sub_004825A0 with the word at +0, re-enters
            // the guard and re-checks the count.
            if (!isUnlocked)
            {
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(2));
                    ctx->Cop0[12] = ctx->Cop0[12] | 0x00010000u;
                    ctx->SetU64(31, 0x3D84B8);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    sub_004825A0(ctx, ram);
                    do
                    {
                        ctx->Cop0[12] = ctx->Cop0[12] & 0xFFFEFFFFu;
                        ctx->SetS32(2, (int)ctx->Cop0[12]);
                        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(17));
                    } while (ctx->GetU64(2) != ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                } while (ctx->GetU64(2) != ctx->GetU64(0));
            }
            // Under the guard the count is now zero: the identity is recorded at +4, +8 goes from
            // 0 to 1 by increment, and only then is bit 16 set again.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(18));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
            ctx->Cop0[12] = ctx->Cop0[12] | 0x00010000u;
        }
        // +8 is re-read after the guard is released, and that value is returned in r2.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Releases one hold on an object with the layout sub_003D8428 uses. Under the same bit-16
    /// guard it decrements +8. If the count reaches 0 while +12 is nonzero, it decrements +12,
    /// releases the guard and calls sub_00482580 with the word at +0. +4 is left as is. For
    /// example, a count of 2 becomes 1, returns 1 and makes no call.
    /// </summary>
    public static unsafe void sub_003D8510(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003D8510, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(3, 65536);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        do
        {
            ctx->Cop0[12] = ctx->Cop0[12] & 0xFFFEFFFFu;
            ctx->SetS32(2, (int)ctx->Cop0[12]);
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        } while (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(2));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
        bool wokeWaiter = false;
        // A nonzero count, or zero waiters, takes the no-call path; on either path bit 16 is set
        // again exactly once before returning.
        if (ctx->GetU64(16) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(2));
                ctx->Cop0[12] = ctx->Cop0[12] | 0x00010000u;
                ctx->SetU64(31, 0x3D8574);
                // r4 is replaced by the word at +0 only after every access through the object
                // pointer is done.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
                sub_00482580(ctx, ram);
                wokeWaiter = true;
            }
        }
        if (!wokeWaiter)
        {
            ctx->Cop0[12] = ctx->Cop0[12] | 0x00010000u;
        }
        // r16 holds the count read before the possible call, so that call cannot change the
        // returned value.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets r2 to 1 and continues into sub_003D85A8 with r4 and r5 unchanged.
    /// </summary>
    public static unsafe void sub_003D85A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003D85A0, ctx, ram)) return;
        ctx->SetS32(2, 1);
        sub_003D85A8(ctx, ram);
    }

    /// <summary>
    /// Calls sub_003C0E78 with the incoming arguments. It then calls sub_003C0480 with the original
    /// r4, but only when bit 0 of the original r5 is set. r4 and r5 are first copied to r17 and r16
    /// so they survive the first call. Nothing here sets r2, so r2 holds what the last call left.
    /// </summary>
    public static unsafe void sub_003D85A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003D85A8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(31, 0x3D85C4);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        sub_003C0E78(ctx, ram);
        // The flag is taken from r16 before r16 is restored from the frame, so the early restore
        // does not affect the test. For example, r5 = 3 gives 1 and calls sub_003C0480, while r5 =
        // 2 gives 0 and skips it.
        ctx->SetU64(16, ctx->GetU64(16) & 0x1);
        bool flagClear = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        if (!flagClear)
        {
            ctx->SetU64(31, 0x3D85D8);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Leaf routine with no frame or saved registers; the caller's r31 is used directly for the
    /// return.
    /// </summary>
    public static unsafe void sub_003D85F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003D85F0, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1220, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1216, ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Leaf routine that returns the constant 4096 in r2 and touches no memory.
    /// </summary>
    public static unsafe void sub_003D8610(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003D8610, ctx, ram)) return;
        ctx->SetS32(2, 4096);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
