/*
 * These two routines run on an emulated MIPS register file (`ctx`) over the `ram` byte array, with
 * register 29 as the stack pointer and register 31 as the return address. sub_00429168 takes an
 * object pointer in register 4 and three values in registers 5 to 7. It acquires a handle into the
 * word at object+44, fills a stack descriptor, and asks the object to accept it, returning 1 or 0.
 * sub_004292E0 derives draw parameters from a record, brackets its work between calls with the
 * same argument 5860688, and may poll two hardware words with a shared timeout. Both save callee
 * registers in a stack frame and restore them before handing register 31 to
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_00429168(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher claims this entry address, the method returns before building
            // its frame, so nothing below runs and no registers are saved.
            if (RuntimeDispatcher.CheckEntry(0x429168, ctx, ram)) return;
            // The 112-byte frame holds registers 16 to 19 as 128-bit values at offsets 48 to 96,
            // the return address at 32, and a 32-byte descriptor at offsets 0 to 31.
            ctx->SetS32(29, ctx->GetS32(29) - 112);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
            // The arguments move into callee-saved registers 16 to 19 because the nested calls
            // below overwrite registers 4 to 7.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
            // Before each call, register 31 is loaded with the address this method resumes at, the
            // same value a callee returns to through OnReturn.
            ctx->SetU64(31, 0x429194);
            ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
            sub_00409720(ctx, ram);
            // Register 2 is zeroed on both paths, so when sub_00409720 returns zero this method
            // returns 0 with object+44 untouched.
            bool lookupFailed = ctx->GetU64(2) == (ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!lookupFailed) {
            // A nonzero word at object+44 is an existing handle, and it is released first. Its
            // table pointer sits at +36, and table entry +8/+12 holds a signed offset and a
            // function. That function is called with register 4 set to handle plus offset and
            // register 5 set to 3.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44));
            ctx->SetS32(5, 3);
            if (!(ctx->GetU64(6) == (ctx->GetU64(0) + ctx->GetU64(0)))) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 36));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            ctx->SetU64(31, 0x4291BC);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
            }
            // The result of sub_00412C50(5832704 + 7152 = 5839856, 136, 16) is passed to
            // sub_00437D58. Whatever that returns is stored at object+44, even when it is zero.
            ctx->SetS32(4, 5832704);
            ctx->SetS32(5, 136);
            ctx->SetS32(4, ctx->GetS32(4) + 7152);
            ctx->SetU64(31, 0x4291D0);
            ctx->SetS32(6, 16);
            sub_00412C50(ctx, ram);
            ctx->SetU64(31, 0x4291D8);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00437D58(ctx, ram);
            bool handleMissing = ctx->GetU64(2) == (ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44, ctx->GetU32(2));
            // A zero handle skips all the descriptor work, and because register 2 is still zero
            // the method returns 0.
            if (!handleMissing) {
            // The descriptor is built as follows. Words at 0, 4 and 8 start at zero, and halfwords
            // at 16 and 18 take the low 16 bits of the second and third arguments. Halfwords at 20
            // and 22 are zero, bytes at 24 to 27 are 1, 0, 32 and 0, and the word at 28 is 5242880
            // + 11464 = 5254344.
            ctx->SetS32(2, 5242880);
            ctx->SetS32(3, 1);
            ctx->SetS32(2, ctx->GetS32(2) + 11464);
            ctx->SetS32(4, 32);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 24, (byte)ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(2));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 16, (ushort)ctx->GetU32(17));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 18, (ushort)ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 26, (byte)ctx->GetU32(4));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 22, (ushort)ctx->GetU32(0));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 27, (byte)ctx->GetU32(0));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 25, (byte)ctx->GetU32(0));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 20, (ushort)ctx->GetU32(0));
            // Byte 26 becomes 16 when the fourth argument is zero and stays 32 otherwise.
            if (ctx->GetU64(19) == (ctx->GetU64(0) + ctx->GetU64(0))) {
            ctx->SetS32(2, 16);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 26, (byte)ctx->GetU32(2));
            } else {
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 26, (byte)ctx->GetU32(4));
            }
            // Bits of object+8 select the word at descriptor+8. Bit 4 gives 0 and bit 4 clear
            // gives 256, and bit 8 then ORs in 4096. For example, 0 gives 256, 8 gives 4352, and
            // 12 gives 4096.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            ctx->SetU64(2, ctx->GetU64(2) & 4);
            bool flag4Clear = ctx->GetU64(2) == (ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, 256);
            if (!flag4Clear) {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
            } else {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            ctx->SetU64(2, ctx->GetU64(2) & 8);
            bool flag8Clear = ctx->GetU64(2) == (ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
            if (!flag8Clear) {
            ctx->SetU64(2, ctx->GetU64(2) | 4096);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
            }
            // The handle's table entry +120/+124 is called with register 4 set to handle plus its
            // offset and register 5 pointing at the descriptor on the stack.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 36));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124));
            ctx->SetU64(31, 0x429284);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            // On a nonzero result, sub_00428F48 receives the object and the method returns 1. On
            // zero, the handle is released as at the start, object+44 is cleared, and the method
            // returns 0.
            if (!(ctx->GetU64(2) == (ctx->GetU64(0) + ctx->GetU64(0)))) {
            ctx->SetU64(31, 0x4292C0);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00428F48(ctx, ram);
            ctx->SetS32(2, 1);
            } else {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44));
            ctx->SetS32(5, 3);
            if (!(ctx->GetU64(6) == (ctx->GetU64(0) + ctx->GetU64(0)))) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 36));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            ctx->SetU64(31, 0x4292AC);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44, ctx->GetU32(0));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            } else {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            }
            // The restores mirror the saves at entry, and the frame is popped before OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetS32(29, ctx->GetS32(29) + 112);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_004292E0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x4292E0, ctx, ram)) return;
            // The 208-byte frame saves registers 16 to 20 at offsets 128 to 192 and the return
            // address at 112. Offsets 0 to 111 form the buffer whose address goes to sub_004782A0
            // and sub_0041AD78.
            ctx->SetS32(29, ctx->GetS32(29) - 208);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU64(31));
            // The size comes from either of two sources. A nonzero word at record+60 selects the
            // word at record+64 shifted left 5, so 20 gives 640. Otherwise it is word +4 of the
            // block at record+36 shifted right 8, so 0x28000 gives 640.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 60));
            bool noDirectSize = ctx->GetU64(2) == (ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            if (!noDirectSize) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64));
            ctx->SetS32(3, (int)((uint)ctx->GetU32(2) << 5));
            } else {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            ctx->SetS32(3, (int)((uint)ctx->GetU32(3) >>> (int)8));
            }
            // The halfword at record+0 goes left by 16 so the arithmetic shifts sign-extend it.
            // Register 10 gets its signed value, and register 2 gets that value divided by 64,
            // rounding toward negative infinity.
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)));
            // Register 5 keeps only the sign-extended low 16 bits of the size.
            ctx->SetS32(5, (int)((uint)ctx->GetU32(3) << 16));
            ctx->SetS32(11, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 4));
            ctx->SetS32(17, 5832704);
            ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 16));
            ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 52));
            ctx->SetS32(10, ctx->GetS32(2) >> 16);
            // Register 6 is the quotient when it is positive and 1 otherwise. A halfword of 640
            // gives 10, while 32 or any negative value gives 1.
            ctx->SetS32(6, 1);
            ctx->SetS32(2, ctx->GetS32(2) >> 22);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(3, ctx->GetS64(0) < ctx->GetS64(2) ? 1UL : 0UL);
            ctx->SetS32(5, ctx->GetS32(5) >> 16);
            if (!(ctx->GetU64(3) == (ctx->GetU64(0) + ctx->GetU64(0)))) {
            ctx->SetU64(6, ctx->GetU64(2));
            }
            // sub_004782A0 receives the stack buffer in register 4, registers 5 and 6 as derived,
            // signed halfwords from record+52 and record+4 in registers 7 and 11, zeros in
            // registers 8 and 9, and the halfword in register 10.
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x429364);
            // Register 17 keeps 5832704 + 20432 = 5853136 for the later sub_0041ACA0 call.
            // Register 20 keeps 5832704 so the closing call can rebuild 5860688.
            ctx->SetS32(17, ctx->GetS32(17) + 20432);
            sub_004782A0(ctx, ram);
            ctx->SetS32(16, 5832704);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x429374);
            ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
            sub_004827E0(ctx, ram);
            // Register 18 is the poll counter, and both wait loops share it without a reset.
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x429380);
            ctx->SetS32(4, ctx->GetS32(16) + 27984);
            sub_00428770(ctx, ram);
            ctx->SetU64(31, 0x429388);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0041ACA0(ctx, ram);
            // The polling runs only when sub_0041ACA0 returns nonzero.
            bool skipWait = ctx->GetU64(2) == (ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, 268435456);
            if (!skipWait) {
            ctx->SetU64(2, ctx->GetU64(2) | 40960);
            // The first wait repeats while bit 256 of the word at 268435456 | 40960 is set. Before
            // each read the counter is compared with 65536, so counts 0 through 65536 allow a read
            // and count 65537 ends the wait as timed out.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetU64(3, ctx->GetU64(3) & 256);
            bool firstIdle = ctx->GetU64(3) == (ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(3, 268435456);
            bool timedOut = false;
            if (!firstIdle) {
            ctx->SetS32(4, 65536);
            ctx->SetU64(3, ctx->GetU64(3) | 40960);
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
            bool firstBusy;
            do {
            ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(2) ? 1UL : 0UL);
            timedOut = !(ctx->GetU64(2) == (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(18, ctx->GetS32(18) + 1);
            if (timedOut) {
            break;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->SetU64(2, ctx->GetU64(2) & 256);
            firstBusy = !(ctx->GetU64(2) == (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
            } while (firstBusy);
            }
            // A timeout in the first wait skips the second wait entirely.
            if (!timedOut) {
            ctx->SetS32(2, 268435456);
            ctx->SetU64(2, ctx->GetU64(2) | 12320);
            // The second wait polls the word at 268435456 | 12320 while either bit of mask 3072 is
            // set. It continues from the first loop's count, so both loops together get at most
            // 65537 reads.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetU64(3, ctx->GetU64(3) & 3072);
            bool secondIdle = ctx->GetU64(3) == (ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(3, 268435456);
            if (!secondIdle) {
            ctx->SetS32(4, 65536);
            ctx->SetU64(3, ctx->GetU64(3) | 12320);
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
            bool secondBusy;
            do {
            ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(2) ? 1UL : 0UL);
            bool expired = !(ctx->GetU64(2) == (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(18, ctx->GetS32(18) + 1);
            if (expired) {
            break;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->SetU64(2, ctx->GetU64(2) & 3072);
            secondBusy = !(ctx->GetU64(2) == (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
            } while (secondBusy);
            }
            }
            }
            // sub_0041AD78 gets the stack buffer and the original second argument. A nonzero
            // result raises RuntimeDispatcher.Break with code 1 before the method continues.
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x429418);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0041AD78(ctx, ram);
            if (!(ctx->GetU64(2) == (ctx->GetU64(0) + ctx->GetU64(0)))) {
            RuntimeDispatcher.Break(ctx, ram, 1);
            }
            ctx->SetU64(31, 0x42942C);
            // The closing call uses 5832704 + 27984 = 5860688, the address passed to sub_00428770
            // earlier. Register 2 is not set afterwards, so the caller sees whatever sub_00436B00
            // left there.
            ctx->SetS32(4, ctx->GetS32(20) + 27984);
            sub_00436B00(ctx, ram);
            // The frame is unwound in the reverse of the saves at entry.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112));
            ctx->SetS32(29, ctx->GetS32(29) + 208);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
