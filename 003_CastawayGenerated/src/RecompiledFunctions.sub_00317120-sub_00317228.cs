/*
 * Carries out two routines against a CpuContext register file and a byte* RAM image through
 * Ps2Memory. Each routine opens with a RuntimeDispatcher entry check and saves the registers it
 * reuses into a stack frame carved from register 29. Each ends by restoring those registers and
 * passing register 31 to OnReturn. sub_00317120 makes a chain of indirect calls through tables
 * found at offset 0 of objects, bumps counters and runs an extra round of calls when its third
 * argument equals 2. sub_00317228 fills a record passed in register 4 from its other arguments and
 * helper-call results, and returns the record pointer in register 2.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 carries the object, register 5 a second object and register 6 a selector compared
    /// with 2. Registers 16–18 and 31 are saved because they are overwritten here and must be
    /// restored before OnReturn.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00317120(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry, the routine returns at once without touching
        // registers or memory.
        if (RuntimeDispatcher.CheckEntry(0x00317120, ctx, ram))
            return;
        // Carves a 96-byte frame: registers 16–18 go to sp+80, +64 and +48 as 128-bit values,
        // register 31 to sp+32, and sp+0 and sp+16 hold object copies for reloading after calls.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(17));
        // Each register is saved before it is reused. Register 17 takes the object, 16 the
        // selector and 18 register 5, each by adding register 0, which reads as zero under the
        // MIPS convention.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // The second indirect call reloads the object from this sp+0 copy rather than from
        // register 17.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU32(17));
        // 0xffff0000 sign-extends to 0xFFFFFFFFFFFF0000 and the OR with 65535 fills the low half,
        // so the second argument becomes all ones (-1).
        ctx->SetS32(5, unchecked((int)0xffff0000));
        ctx->SetU64(5, ctx->GetU64(5) | 65535);
        // Dispatch through the table at the object's offset 0: the signed halfword at +16 is added
        // to the object to form register 4, and the word at +20 is the target. For example, object
        // 0x00600000 with halfword -8 passes 0x005FFFF8.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20)));
        uint fp0 = ctx->GetU32(2);
        // Register 31 gets the address after the call, as a MIPS jump-and-link would set it.
        ctx->SetU64(31, 0x00317160);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(fp0, ctx, ram);
        // Increments the 32-bit counter at object+3396, reading it only after the first call has
        // returned.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 3396)));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 3396), ctx->GetU32(3));
        // Same dispatch pattern, using the table's halfword at +24 and word at +28 on the object
        // reloaded from sp+0.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 24)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 28)));
        uint fp1 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00317184);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(fp1, ctx, ram);
        // The selector is compared with 2 before this store, and the store of 2 to object+3384
        // runs on both paths.
        ctx->SetS32(3, 2);
        bool bc2 = ctx->GetU64(16) != ctx->GetU64(3);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 3384), ctx->GetU32(3));
        // Only a selector of exactly 2 runs this block; any other value goes straight to the
        // restore.
        if (!bc2)
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU32(17));
            // Repeats the first call: an all-ones second argument, the pointer adjusted by the
            // halfword at +16, and the target from the word at +20.
            ctx->SetS32(5, unchecked((int)0xffff0000));
            ctx->SetU64(5, ctx->GetU64(5) | 65535);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20)));
            uint fp2 = ctx->GetU32(2);
            ctx->SetU64(31, 0x003171B0);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(fp2, ctx, ram);
            // Increments the counter at offset 284 of the object held in register 18.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 284)));
            // 0x005b0000 plus 0xffff8674 wraps in 32 bits to 0x005A8674, the word holding the
            // object whose table supplies the next call.
            ctx->SetS32(2, 0x005b0000);
            ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0xffff8674)));
            // Arguments for that call: register 5 is the first object, 6 = 1, 7 = 0x00510000 +
            // 18816 = 0x00514980, 8 is the register-18 object, 9 = 2 and 10 = 0. The target comes
            // from table word +84 and the adjustment from halfword +80.
            ctx->SetS32(7, 0x00510000);
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 284), ctx->GetU32(3));
            ctx->SetU64(8, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(6, 1);
            ctx->SetS32(9, 2);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(11) + 0)));
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(7, ctx->GetS32(7) + 18816);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 80)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 84)));
            uint fp3 = ctx->GetU32(2);
            ctx->SetU64(31, 0x003171D4);
            ctx->SetS32(4, ctx->GetS32(11) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(fp3, ctx, ram);
            // Reloads the object from sp+16 and dispatches through the table's +24/+28 pair, the
            // same slot the second call used.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 24)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28)));
            uint fp4 = ctx->GetU32(2);
            ctx->SetU64(31, 0x003171EC);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(fp4, ctx, ram);
        }
        // Restores registers 16–18 and 31 from the offsets they were saved at, then releases the
        // 96 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Builds a record at register 4, kept in register 19, from the arguments in registers 5–9 and
    /// 11, and returns the record pointer in register 2. All of registers 16–22 and 31 are saved
    /// because they are reused, and sp+0..63 serve as a scratch buffer.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00317228(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00317228, ctx, ram))
            return;
        // Saves and copies interleave. Register 19 takes the record, 16 register 5, 17 register
        // 11, 20 register 7, 21 register 8, 22 register 6 and 18 register 9. Each copy follows its
        // register's save.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(19));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(11) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(20));
        // The first helper call receives record+76.
        ctx->SetS32(4, ctx->GetS32(19) + 76);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(8) + ctx->GetU64(0));
        ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetU64(31));
        ctx->SetU64(31, 0x00317270);
        ctx->SetU64(18, ctx->GetU64(9) + ctx->GetU64(0));
        sub_0017C920(ctx, ram);
        // The pattern 0x3f800000 moves through register 1 into FPU register 0 and is stored raw at
        // block+36.
        ctx->SetS32(1, 0x3f800000);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // Register 2 points at a block at record+204. Its word 0 is cleared, +4 is set to 8192,
        // +36 takes the FPU bits, and every other word from +8 to +56 is cleared.
        ctx->SetS32(2, ctx->GetS32(19) + 204);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 204), ctx->GetU32(0));
        ctx->SetS32(3, 8192);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4), ctx->GetU32(3));
        ctx->SetS32(4, 1);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 36), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 56), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 8), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 12), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 16), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 20), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 24), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 28), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 32), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 40), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 44), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 48), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 52), ctx->GetU32(0));
        // Record fields: +0 holds the register-11 value and +60 the register-6 value. +16 and +36
        // hold 1, and +52 and +56 hold the words at offsets 4 and 0 of the register-5 argument.
        // +28, +32, +40 and +44 are zero.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 0), ctx->GetU32(17));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 28), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 32), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 44), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 40), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 60), ctx->GetU32(22));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 36), ctx->GetU32(4));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 52), ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 16), ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 56), ctx->GetFpuBits(1));
        // The test on register 18 comes before the zero store to record+20, which runs on both
        // paths.
        bool bc3 = ctx->GetU64(18) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 20), ctx->GetU32(0));
        // When the register-9 argument is nonzero, sub_003C03B0 is called with 180 and its result
        // goes to sub_0031D028. That result is stored at record+8; otherwise record+8 is zero.
        if (bc3)
        {
            ctx->SetU64(31, 0x00317300);
            ctx->SetS32(4, 180);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x00317308);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0031D028(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 8), ctx->GetU32(2));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 8), ctx->GetU32(2));
        }
        // Register 2 is zeroed before the branch, so the else path stores zero at record+4. The
        // nonzero register-8 path calls sub_003C03B0 with 20, then sub_0034D040 with that result
        // and the record, and stores the outcome at record+4.
        bool bd3 = ctx->GetU64(21) != ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (bd3)
        {
            ctx->SetU64(31, 0x00317328);
            ctx->SetS32(4, 20);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00317334);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            sub_0034D040(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 4), ctx->GetU32(2));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 4), ctx->GetU32(2));
        }
        // A nonzero register-7 argument is stored at record+28 and passed to sub_00452638.
        // Otherwise record+28 comes from the lookup below.
        bool bc1c = ctx->GetU64(20) != ctx->GetU64(0);
        if (bc1c)
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 28), ctx->GetU32(20));
            ctx->SetU64(31, 0x00317400);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_00452638(ctx, ram);
        }
        else
        {
            // Clamps the index record[+60] - 1 between 0 and count - 1, where count is the word at
            // 0x00490000 + 10172. For example, 5 with count 3 gives 4, clamped to 2; 0 gives -1,
            // raised to 0. The upper clamp runs only for a nonnegative index.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 60)));
            ctx->SetS32(2, 0x00510000);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(3) + -1);
            bool bc322 = (ctx->GetS64(5) >= 0L);
            ctx->SetS32(4, ctx->GetS32(2) + 19760);
            if (!bc322)
            {
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(2, 0x00490000);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 10172)));
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                ctx->SetU64(2, (ulong)((ctx->GetS64(3) < ctx->GetS64(5)) ? 1 : 0));
                if (ctx->GetU64(2) != 0)
                {
                    ctx->SetU64(5, ctx->GetU64(3));
                }
            }
            // The index times 4 selects a word in the table at 0x004A0000 - 22080 = 0x0049A9C0.
            // That word is passed to sub_0034A520 with register 4 = 0x00514D30, the same base
            // register 16 keeps.
            ctx->SetS32(2, 0x004a0000);
            ctx->SetS32(3, ctx->GetS32(5) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + -22080);
            ctx->SetS32(16, ctx->GetS32(16) + 19760);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetU64(31, 0x00317398);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0)));
            sub_0034A520(ctx, ram);
            // sub_003D6990 gets the sp scratch buffer, 0x004E0000 - 28152 = 0x004D9208, and the
            // register-6 argument plus the word at 0x00514D30+356.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 356)));
            ctx->SetS32(5, 0x004e0000);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(22) + ctx->GetS32(6));
            ctx->SetU64(31, 0x003173B4);
            ctx->SetS32(5, ctx->GetS32(5) + -28152);
            sub_003D6990(ctx, ram);
            // The word at +356 is reread after that call. When it is nonzero, sub_004127F8 gets
            // the scratch buffer; otherwise sub_004127D8 gets sub_0034A520's result. Both get
            // register 4 = 0x0050ACA0 and zero in registers 6–7, and the result goes to record+28.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 356)));
            bool bc3e8 = ctx->GetU64(3) != ctx->GetU64(0);
            ctx->SetS32(4, 0x00510000);
            if (bc3e8)
            {
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(4) + -21344);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x003173D4);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                sub_004127F8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 28), ctx->GetU32(2));
            }
            else
            {
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(4) + -21344);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x003173F0);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                sub_004127D8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 28), ctx->GetU32(2));
            }
        }
        // The final record+28 value is also written to offset 32 of the object whose pointer sits
        // at 0x004A0000 + 1800 = 0x004A0708.
        ctx->SetS32(2, 0x004a0000);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 28)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 1800)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 32), ctx->GetU32(4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 28)));
        bool bc478 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(4, 0x00510000);
        if (bc478)
        {
            // sub_0034A5E0 gets 0x00514D30 and the word at record+60. Register 16 is set to 131072
            // before the call and ORed with 32768 after it, giving 163840, a base added to the
            // record+28 pointer P.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 60)));
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            ctx->SetU64(31, 0x0031742C);
            ctx->SetS32(16, 131072);
            sub_0034A5E0(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(16) | 32768);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 28)));
            ctx->SetS32(4, 0x00590000);
            ctx->SetS32(4, ctx->GetS32(4) + -16576);
            // The call result goes to P+163840+30928, and zero goes to P+163840+30940.
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(16));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 30928), ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 28)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 30940), ctx->GetU32(0));
            // sub_0040D9C0 takes 0x00590000 - 16576 = 0x0058BF40 and the word at P+8. Its result
            // is stored at record+32, and 0x00320000 - 20448 = 0x0031B020 is stored at
            // P+163840+30364.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 28)));
            ctx->SetU64(31, 0x0031745C);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8)));
            sub_0040D9C0(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 28)));
            ctx->SetS32(3, 0x00320000);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 32), ctx->GetU32(2));
            ctx->SetS32(3, ctx->GetS32(3) + -20448);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(16));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 30364), ctx->GetU32(3));
        }
        // Register 3 captures record+204 before register 19 is restored, so the later stores still
        // reach this record. Register 2 returns the record pointer.
        ctx->SetS32(3, ctx->GetS32(19) + 204);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 12), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 24), ctx->GetU32(0));
        ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(1, 0x3f800000);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(4, 8192);
        // Restores registers 16–22 and 31 from their frame slots.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        // Rewrites the block at record+204: 8192 at +4, the FPU bits at +36, and zeros at +8 and
        // at +20 through +56. Words +0, +12 and +16 are not written here.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4), ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 36), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 56), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 8), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 20), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 24), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 28), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 32), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 40), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 44), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 48), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 52), ctx->GetU32(0));
        // Releases the 192-byte frame and hands the restored register-31 address to OnReturn.
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
