/*
 * Three routines drive shared state in emulated PS2 memory through a CpuContext register file and
 * a raw ram pointer. Arguments arrive in registers 4 and 5, results leave in register 2, register
 * 29 is the stack pointer, register 31 carries the return address and register 0 is read as zero.
 * Each routine that does work calls sub_0046B210 first and later calls sub_0046B248 once for each
 * sub_0046B210 call, on every path. Between those calls it claims the word at 0x4A0000+18780 by
 * writing its own code (50, 55, 53 or 66) when that word holds -1, and resets the count at +18776.
 * When the word is already taken it instead calls sub_00484B68 three times. Unless the signed
 * halfword at +18072 is 1, entries are appended to a halfword buffer at 0x5A9A40 indexed by that
 * count, and sub_004648D8 runs before the closing sub_0046B248.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;
namespace Castaway.Generated;

public unsafe static partial class RecompiledFunctions {
    /// <summary>
    /// Takes a 32-bit value in register 4 and stores it whole at 0x4A0000+16916. It sets byte
    /// +18082 to 1 and claims the shared word with code 50. Unless the +18072 flag is 1, it appends
    /// the value to the buffer as its high half followed by its low half.
    /// </summary>
    public static void sub_00468968(CpuContext* ctx, byte* ram) {
        // CheckEntry receives 4622696, which is 0x468968, this method's own address. When it
        // returns true the whole body is skipped, including the frame push and pop.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(4622696u, ctx, ram)) return;
        // Opens a 48-byte frame: register 17 goes to +16 and register 16 to +32 as 128-bit values,
        // and the return address goes to +0. The restores at the end use these same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // Register 17 keeps the argument across the calls below, because register 4 is reused as
        // the argument for sub_00484B68.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Before each call, register 31 is set to the address just past that call. Callees save it
        // on entry and hand it to OnReturn, as this method does at its end.
        ctx->SetU64(31, 0x468984ul);
        ctx->SetS32(16, 0x4A0000);
        sub_0046B210(ctx, ram);
        ctx->SetS32(6, 0x4A0000);
        ctx->SetS32(3, 1);
        ctx->SetS32(4, 0x4A0000);
        // Word +18780 holds -1 when no code has claimed it. Both sides of the comparison are
        // written through SetS32, so a stored 0xFFFFFFFF equals the -1 in register 2.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 18780u));
        ctx->SetS32(2, (int)-1);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(6) + 18082u, (byte)ctx->GetU32(3));
        bool __cond = ctx->GetU64(5) == ctx->GetU64(2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16916u, ctx->GetU32(17));
        // When the word is taken, it is left as is and the count is not reset. Calls go to
        // sub_00484B68 with register 4 at 0x506828, 0x506850 and 0x506878. The first two calls see
        // the current word in register 5, which is reloaded after the first call in case the
        // callee changed it.
        if (!__cond) {
            ctx->SetS32(4, 0x500000);
            ctx->SetU64(31, 0x4689B0ul);
            ctx->SetS32(4, ctx->GetS32(4) + 26664);
            sub_00484B68(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 18780u));
            ctx->SetS32(4, 0x500000);
            ctx->SetU64(31, 0x4689C0ul);
            ctx->SetS32(4, ctx->GetS32(4) + 26704);
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, 0x500000);
            ctx->SetU64(31, 0x4689CCul);
            ctx->SetS32(4, ctx->GetS32(4) + 26744);
            sub_00484B68(ctx, ram);
            // Register 2 ends as 0x4A0000 on both branches because the flag read below uses it as
            // its base.
            ctx->SetS32(2, 0x4A0000);
        } else {
            // When the word is free, it is set to code 50 and the count at +18776 is set to zero,
            // so this method's entries start at index 0.
            ctx->SetS32(3, 0x4A0000);
            ctx->SetS32(2, 50);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 18780u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 18776u, ctx->GetU32(0));
            ctx->SetS32(2, 0x4A0000);
        }
        ctx->SetS32(4, 1);
        // When the signed halfword at +18072 equals 1, nothing is appended and two sub_00484B68
        // calls are made with 0x506A10 and 0x5069E0.
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 18072u));
        __cond = !(ctx->GetU64(3) == ctx->GetU64(4));
        // Register 7 holds the base of the count word; only the append branch uses it.
        ctx->SetS32(7, 0x4A0000);
        if (!__cond) {
            ctx->SetS32(4, 0x500000);
            ctx->SetU64(31, 0x468A04ul);
            ctx->SetS32(4, ctx->GetS32(4) + 27152);
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, 0x500000);
            ctx->SetU64(31, 0x468A10ul);
            ctx->SetS32(4, ctx->GetS32(4) + 27104);
            sub_00484B68(ctx, ram);
        } else {
            // The buffer base is 0x5B0000-26048 = 0x5A9A40. For count n, the high half goes to
            // 0x5A9A40+2n, the low half to 0x5A9A40+2(n+1), and n+2 is stored back. For example,
            // with n=3 and value 0x00120034, 0x0012 is written at 0x5A9A46, 0x0034 at 0x5A9A48,
            // and the count becomes 5.
            ctx->SetS32(5, 0x5B0000);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 18776u));
            ctx->SetS32(5, ctx->GetS32(5) + -26048);
            ctx->SetS32(6, (int)(ctx->GetU32(17) >> 16));
            ctx->SetS32(3, (int)(ctx->GetU32(2) << 1));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
            ctx->SetS32(4, (int)(ctx->GetU32(2) << 1));
            // Write16 keeps only the low 16 bits, so the shifted register 6 supplies the top half
            // and register 17 supplies the bottom half.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(6));
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 18776u, ctx->GetU32(2));
        }
        // sub_004648D8 then sub_0046B248 close the update, in the same order in all three methods.
        ctx->SetU64(31, 0x468A54ul);
        sub_004648D8(ctx, ram);
        ctx->SetU64(31, 0x468A5Cul);
        sub_0046B248(ctx, ram);
        // Restores from the offsets used at entry, pops 48 bytes, and passes the caller's saved
        // return address to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Takes no argument and returns a status in register 2. The result is -1 when byte
    /// 0x4A0000+18000 is 1, otherwise -2 when byte +18001 is 1, otherwise the word at +16856. Words
    /// +18852 and +18848 keep the values these bytes had on the previous pass.
    /// </summary>
    public static void sub_00468A80(CpuContext* ctx, byte* ram) {
        // 4622976 is 0x468A80, this method's own address.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(4622976u, ctx, ram)) return;
        // Opens an 80-byte frame: registers 19, 18, 17 and 16 go to +16, +32, +48 and +64, and the
        // return address goes to +0.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(2, 0x4A0000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        ctx->SetS32(3, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        // Register 17 holds -1 for the shared-word test until it becomes the 0x4A0000 base later
        // on.
        ctx->SetS32(17, (int)-1);
        ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 18000u));
        // Register 19 keeps the 0x4A0000 base across calls so that byte +18000 can be reread.
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        bool __cond = !(ctx->GetU64(4) == ctx->GetU64(3));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!__cond) {
            ctx->SetU64(31, 0x468AB8ul);
            ctx->SetS32(16, 0x4A0000);
            sub_0046B210(ctx, ram);
            // A zero in +18852 means the previous pass saw byte +18000 not equal to 1. In that
            // case sub_00484B68 is called once with 0x507408. After this pass stores the byte,
            // repeat passes skip that call until the other branch clears the word.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 18852u));
            __cond = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 18000u));
            if (!__cond) {
                ctx->SetS32(4, 0x500000);
                ctx->SetU64(31, 0x468AD0ul);
                ctx->SetS32(4, ctx->GetS32(4) + 29704);
                sub_00484B68(ctx, ram);
                // The byte is reread after the call so that the value stored at +18852 is current,
                // since the callee may change register 2.
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 18000u));
            }
            ctx->SetU64(31, 0x468ADCul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 18852u, ctx->GetU32(2));
            // This second sub_0046B210 call comes before any sub_0046B248. The calls at 0x468B3C
            // and 0x468BE0 balance the two.
            sub_0046B210(ctx, ram);
            ctx->SetS32(3, 0x4A0000);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 18780u));
            // Same shared-word claim as sub_00468968, using code 55 here.
            __cond = ctx->GetU64(2) == ctx->GetU64(17);
            ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0));
            if (!__cond) {
                ctx->SetS32(4, 0x500000);
                ctx->SetU64(31, 0x468AF8ul);
                ctx->SetS32(4, ctx->GetS32(4) + 26664);
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 0x500000);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 18780u));
                ctx->SetU64(31, 0x468B08ul);
                ctx->SetS32(4, ctx->GetS32(4) + 26704);
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 0x500000);
                ctx->SetU64(31, 0x468B14ul);
                ctx->SetS32(4, ctx->GetS32(4) + 26744);
                sub_00484B68(ctx, ram);
            } else {
                ctx->SetS32(3, 0x4A0000);
                ctx->SetS32(2, 55);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 18780u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 18776u, ctx->GetU32(0));
            }
            ctx->SetU64(31, 0x468B34ul);
            ctx->SetS32(18, 0x4A0000);
            sub_004648D8(ctx, ram);
            ctx->SetU64(31, 0x468B3Cul);
            ctx->SetS32(17, 0x4A0000);
            sub_0046B248(ctx, ram);
            // Calls sub_00466EC8 with register 4 set to zero and repeats until it returns zero or
            // more in register 2.
            do {
                ctx->SetU64(31, 0x468B48ul);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00466EC8(ctx, ram);
                // The sign test is taken before register 2 is overwritten with the base for the
                // byte read after the loop.
                __cond = (long)ctx->GetU64(2) < 0;
                ctx->SetS32(2, 0x4A0000);
            } while (__cond);
            // When byte +18002 is zero, sub_00484B68 is called with 0x507450. A second bracketed
            // pass then claims the shared word with code 53 and makes one more sub_00466EC8 call,
            // whose result is not tested.
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 18002u));
            __cond = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(4, 0x500000);
            if (!__cond) {
                ctx->SetU64(31, 0x468B6Cul);
                ctx->SetS32(4, ctx->GetS32(4) + 29776);
                sub_00484B68(ctx, ram);
                ctx->SetU64(31, 0x468B74ul);
                sub_0046B210(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 18780u));
                ctx->SetS32(2, (int)-1);
                __cond = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(4, 0x500000);
                if (!__cond) {
                    ctx->SetU64(31, 0x468B8Cul);
                    ctx->SetS32(4, ctx->GetS32(4) + 26664);
                    sub_00484B68(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 18780u));
                    ctx->SetS32(4, 0x500000);
                    ctx->SetU64(31, 0x468B9Cul);
                    ctx->SetS32(4, ctx->GetS32(4) + 26704);
                    sub_00484B68(ctx, ram);
                    ctx->SetS32(4, 0x500000);
                    ctx->SetU64(31, 0x468BA8ul);
                    ctx->SetS32(4, ctx->GetS32(4) + 26744);
                    sub_00484B68(ctx, ram);
                } else {
                    ctx->SetS32(3, 0x4A0000);
                    ctx->SetS32(2, 53);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 18780u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 18776u, ctx->GetU32(0));
                }
                ctx->SetU64(31, 0x468BC8ul);
                sub_004648D8(ctx, ram);
                ctx->SetU64(31, 0x468BD0ul);
                sub_0046B248(ctx, ram);
                ctx->SetU64(31, 0x468BD8ul);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00466EC8(ctx, ram);
            }
            ctx->SetU64(31, 0x468BE0ul);
            sub_0046B248(ctx, ram);
            // Register 3 gets the value of byte +18001 that was stored on the previous pass.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 18848u));
        } else {
            // When byte +18000 is not 1, no calls are made and +18852 is cleared. The next pass
            // that sees the byte at 1 will again make the 0x507408 call.
            ctx->SetS32(2, 0x4A0000);
            ctx->SetS32(18, 0x4A0000);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 18852u, ctx->GetU32(0));
            ctx->SetS32(17, 0x4A0000);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 18848u));
        }
        // When the stored value was 1 and byte +18001 is now zero, sub_00484B68 is called with
        // 0x507488 and then 0x5074B8. On every path byte +18001 is then written into +18848.
        ctx->SetS32(2, 1);
        __cond = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 18001u));
        if (!__cond) {
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 18001u));
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetS32(4, 0x500000);
                ctx->SetU64(31, 0x468C20ul);
                ctx->SetS32(4, ctx->GetS32(4) + 29832);
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 0x500000);
                ctx->SetU64(31, 0x468C2Cul);
                ctx->SetS32(4, ctx->GetS32(4) + 29880);
                sub_00484B68(ctx, ram);
                // The byte is reread because the callees may change register 3, and the stored
                // value must be current.
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 18001u));
            }
        }
        ctx->SetS32(4, 1);
        // Picks the result. For example, byte +18000 = 0 and byte +18001 = 1 gives -2, while both
        // bytes at 0 give the word at +16856.
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 18000u));
        __cond = !(ctx->GetU64(2) == ctx->GetU64(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 18848u, ctx->GetU32(3));
        if (!__cond) {
            ctx->SetS32(2, (int)-1);
        } else {
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 18001u));
            __cond = ctx->GetU64(2) == ctx->GetU64(4);
            ctx->SetS32(3, 0x4A0000);
            if (!__cond) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16856u));
            } else {
                ctx->SetS32(2, (int)-2);
            }
        }
        // Restores the four saved registers and the return address, pops 80 bytes, and returns
        // through OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Takes an index in register 4 and a 32-bit value in register 5, and returns 0 after
    /// appending, or -1 without any calls when the index is out of range. The valid range is 0
    /// through the signed word at 0x4A0000+18028 minus one. The shared word is claimed with code
    /// 66, and up to three halfwords are appended: the index, then the value's high half, then its
    /// low half.
    /// </summary>
    public static void sub_00468C80(CpuContext* ctx, byte* ram) {
        // 4623488 is 0x468C80, this method's own address.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(4623488u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // Registers 17 and 18 keep the two arguments across the calls below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // A negative index leaves __cond true, so the limit read is skipped. For example, with the
        // word at +18028 equal to 4, index 3 proceeds, while 4 or -1 return -1.
        bool __cond = (long)ctx->GetU64(17) < 0;
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!__cond) {
            ctx->SetS32(3, 0x4A0000);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 18028u));
            // A signed set-less-than gives 1 when index < limit; a result of 0 sets __cond and
            // leads to the -1 return.
            ctx->SetU64(2, ((long)ctx->GetU64(17)) < ((long)ctx->GetU64(2)) ? 1ul : 0);
            __cond = ctx->GetU64(2) == ctx->GetU64(0);
        }
        if (__cond) {
            ctx->SetS32(2, (int)-1);
        } else {
            ctx->SetU64(31, 0x468CC4ul);
            ctx->SetS32(16, 0x4A0000);
            sub_0046B210(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 18780u));
            ctx->SetS32(2, (int)-1);
            __cond = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(4, 0x500000);
            if (!__cond) {
                ctx->SetU64(31, 0x468CDCul);
                ctx->SetS32(4, ctx->GetS32(4) + 26664);
                sub_00484B68(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 18780u));
                ctx->SetS32(4, 0x500000);
                ctx->SetU64(31, 0x468CECul);
                ctx->SetS32(4, ctx->GetS32(4) + 26704);
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 0x500000);
                ctx->SetU64(31, 0x468CF8ul);
                ctx->SetS32(4, ctx->GetS32(4) + 26744);
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 0x4A0000);
            } else {
                ctx->SetS32(3, 0x4A0000);
                ctx->SetS32(2, 66);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 18780u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 18776u, ctx->GetU32(0));
                ctx->SetS32(4, 0x4A0000);
            }
            // Shifting left by 16 and then arithmetic right by 16 sign-extends the index's low 16
            // bits; for example, 0x18000 becomes -32768. Write16 stores only those 16 bits.
            ctx->SetS32(2, (int)ctx->GetU32(17) << 16);
            ctx->SetS32(6, ctx->GetS32(2) >> 16);
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 18072u));
            ctx->SetS32(2, 1);
            __cond = !(ctx->GetU64(3) == ctx->GetU64(2));
            // The base is copied into register 16 because the flag-1 branch reuses register 4 and
            // must then reread the flag.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            // When the flag is 1, sub_00484B68 is called with 0x5069C8 and 0x5069E0 instead of
            // storing the index.
            if (!__cond) {
                ctx->SetS32(4, 0x500000);
                ctx->SetU64(31, 0x468D38ul);
                ctx->SetS32(4, ctx->GetS32(4) + 27080);
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 0x500000);
                ctx->SetU64(31, 0x468D44ul);
                ctx->SetS32(4, ctx->GetS32(4) + 27104);
                sub_00484B68(ctx, ram);
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 18072u));
            } else {
                // Stores the index at 0x5A9A40+2n and advances the count to n+1.
                ctx->SetS32(5, 0x4A0000);
                ctx->SetS32(3, 0x5B0000);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 18776u));
                ctx->SetS32(3, ctx->GetS32(3) + -26048);
                ctx->SetS32(2, (int)(ctx->GetU32(4) << 1));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 18776u, ctx->GetU32(4));
                // The flag is reread on this path too, because register 3 was overwritten.
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 18072u));
            }
            // Second check of the same flag, then the value is appended as two halves, as in
            // sub_00468968. For example, with count 4, the index lands in slot 4, the value in
            // slots 5 and 6, and the count ends at 7.
            ctx->SetS32(2, 1);
            __cond = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(7, 0x4A0000);
            if (!__cond) {
                ctx->SetS32(4, 0x500000);
                ctx->SetU64(31, 0x468D8Cul);
                ctx->SetS32(4, ctx->GetS32(4) + 27152);
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 0x500000);
                ctx->SetU64(31, 0x468D98ul);
                ctx->SetS32(4, ctx->GetS32(4) + 27104);
                sub_00484B68(ctx, ram);
            } else {
                ctx->SetS32(5, 0x5B0000);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 18776u));
                ctx->SetS32(5, ctx->GetS32(5) + -26048);
                ctx->SetS32(6, (int)(ctx->GetU32(18) >> 16));
                ctx->SetS32(3, (int)(ctx->GetU32(2) << 1));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                ctx->SetS32(4, (int)(ctx->GetU32(2) << 1));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(6));
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)ctx->GetU32(18));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 18776u, ctx->GetU32(2));
            }
            ctx->SetU64(31, 0x468DDCul);
            sub_004648D8(ctx, ram);
            ctx->SetU64(31, 0x468DE4ul);
            sub_0046B248(ctx, ram);
            // Register 2 is set to zero as the success result; the out-of-range path returns -1
            // instead.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Restores registers 16 to 18 and the return address, pops 64 bytes, and returns through
        // OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
