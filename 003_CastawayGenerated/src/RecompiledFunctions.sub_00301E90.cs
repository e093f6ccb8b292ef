/*
 * Sets up a group of fixed memory locations in ram and then returns control through the runtime
 * dispatcher. All work is done by reading and writing the numbered registers in the CpuContext and
 * 32-bit words in ram. It first saves nine vector registers and register 31 in a 0xa0-byte frame
 * below register 29, fills a table at 0x529820 with addresses, and calls several routines in a
 * fixed order. Each call gets its arguments in registers 4 to 7 and a return address in register
 * 31. Between calls it stores constant or zero words at fixed addresses, conditionally fills the
 * word at 0x49a728, and initialises three parallel arrays in a loop. The saved registers are
 * restored and the frame released before OnReturn receives the restored register 31.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Numerics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using System.Diagnostics.CodeAnalysis;
using Castaway.Core;
using static Castaway.Core.CpuContext;
using static Castaway.Core.RuntimeDispatcher;
using static Castaway.Core.Ps2Memory;
namespace Castaway.Generated;

public static partial class RecompiledFunctions{
    /// <summary>
    /// Addresses are 32-bit uint sums, and C# uint addition wraps by default. So a sum such as
    /// 0x530000 + 0xffff9820 lands on 0x529820 rather than going past 4 GB.
    /// </summary>
    public static unsafe void sub_00301E90(CpuContext* ctx, byte* ram) {
            // When CheckEntry returns true for this entry address, the method leaves before
            // touching the stack or any memory, so nothing needs restoring.
            if (RuntimeDispatcher.CheckEntry(0x301e90u, ctx, ram)) {return;}
            ctx->SetS32(3, 0x340000);
            // Opens a 0xa0-byte frame. The saves below use offsets 0x0 to 0x9f inside it, and the
            // same amount is added back at the end.
            ctx->SetS32(29, ctx->GetS32(29) + -0xa0);
            ctx->SetS32(8, 0x530000);
            ctx->SetS32(3, ctx->GetS32(3) + 0x4028);
            ctx->SetS32(13, 0x340000);
            // Register 2 becomes 0x530000 - 0x67e0 = 0x529820, the base of the table written
            // below. The next store reaches the same word through 0x530000 + 0xffff9820, so table
            // offset 0 gets 0x344028.
            ctx->SetS32(2, ctx->GetS32(8) + -0x67e0);
            Write32(ctx, ram, (ctx->GetU32(8) + 0xffff9820u), ctx->GetU32(3));
            ctx->SetS32(13, ctx->GetS32(13) + 0x4280);
            // Vector registers 16 to 23 and 30 go to offsets 0x90 down to 0x10, and register 31 to
            // offset 0. These saves are interleaved with the address setup and are read back from
            // the same slots before returning.
            Write128(ctx, ram, (ctx->GetU32(29) + 0x90), ctx->GetVec(16));
            ctx->SetS32(7, 0x300000);
            Write128(ctx, ram, (ctx->GetU32(29) + 0x80), ctx->GetVec(17));
            ctx->SetS32(7, ctx->GetS32(7) + 0x1de0);
            Write128(ctx, ram, (ctx->GetU32(29) + 0x70), ctx->GetVec(18));
            ctx->SetS32(4, 0x340000);
            Write128(ctx, ram, (ctx->GetU32(29) + 0x60), ctx->GetVec(19));
            ctx->SetS32(5, 0x300000);
            Write128(ctx, ram, (ctx->GetU32(29) + 0x50), ctx->GetVec(20));
            ctx->SetS32(6, 0x340000);
            Write128(ctx, ram, (ctx->GetU32(29) + 0x40), ctx->GetVec(21));
            ctx->SetS32(4, ctx->GetS32(4) + 0x4060);
            Write128(ctx, ram, (ctx->GetU32(29) + 0x30), ctx->GetVec(22));
            ctx->SetS32(5, ctx->GetS32(5) + 0x1a48);
            Write128(ctx, ram, (ctx->GetU32(29) + 0x20), ctx->GetVec(23));
            ctx->SetS32(6, ctx->GetS32(6) + 0x43c8);
            Write128(ctx, ram, (ctx->GetU32(29) + 0x10), ctx->GetVec(30));
            ctx->SetS32(14, 0x340000);
            Write64(ctx, ram, (ctx->GetU32(29) + 0x0), ctx->GetU64(31));
            ctx->SetS32(15, 0x300000);
            // Each Write32 on register 2 stores one address into the table. Each value is 0x300000
            // or 0x340000 plus a signed offset, for example 0x340000 + 0x4280 = 0x344280 at offset
            // 0xc and 0x300000 + 0x1de0 = 0x301de0 at offset 0x24.
            Write32(ctx, ram, (ctx->GetU32(2) + 0xc), ctx->GetU32(13));
            ctx->SetS32(16, 0x300000);
            ctx->SetS32(13, 0x340000);
            Write32(ctx, ram, (ctx->GetU32(2) + 0x24), ctx->GetU32(7));
            ctx->SetS32(13, ctx->GetS32(13) + 0x40f8);
            ctx->SetS32(7, 0x340000);
            Write32(ctx, ram, (ctx->GetU32(2) + 0x94), ctx->GetU32(13));
            ctx->SetS32(7, ctx->GetS32(7) + 0x40f0);
            ctx->SetS32(13, 0x300000);
            Write32(ctx, ram, (ctx->GetU32(2) + 0x4), ctx->GetU32(4));
            // Negative offsets lower the base: 0x300000 - 0xc98 = 0x2ff368, which is stored at
            // offset 0x14.
            ctx->SetS32(13, ctx->GetS32(13) + -0xc98);
            Write32(ctx, ram, (ctx->GetU32(2) + 0x20), ctx->GetU32(5));
            Write32(ctx, ram, (ctx->GetU32(2) + 0x14), ctx->GetU32(13));
            ctx->SetS32(17, 0x340000);
            ctx->SetS32(13, 0x340000);
            Write32(ctx, ram, (ctx->GetU32(2) + 0x28), ctx->GetU32(6));
            ctx->SetS32(13, ctx->GetS32(13) + 0x4128);
            Write32(ctx, ram, (ctx->GetU32(2) + 0x90), ctx->GetU32(7));
            Write32(ctx, ram, (ctx->GetU32(2) + 0x1c), ctx->GetU32(13));
            ctx->SetS32(4, 0x340000);
            ctx->SetS32(13, 0x340000);
            ctx->SetS32(5, 0x340000);
            ctx->SetS32(13, ctx->GetS32(13) + 0x4130);
            ctx->SetS32(6, 0x340000);
            Write32(ctx, ram, (ctx->GetU32(2) + 0x18), ctx->GetU32(13));
            ctx->SetS32(7, 0x340000);
            ctx->SetS32(13, 0x300000);
            ctx->SetS32(25, 0x340000);
            ctx->SetS32(13, ctx->GetS32(13) + -0xa18);
            ctx->SetS32(14, ctx->GetS32(14) + 0x4098);
            Write32(ctx, ram, (ctx->GetU32(2) + 0x64), ctx->GetU32(13));
            ctx->SetS32(15, ctx->GetS32(15) + -0x11c8);
            ctx->SetS32(13, 0x340000);
            ctx->SetS32(16, ctx->GetS32(16) + -0xfa0);
            ctx->SetS32(13, ctx->GetS32(13) + 0x4138);
            ctx->SetS32(17, ctx->GetS32(17) + 0x40a0);
            Write32(ctx, ram, (ctx->GetU32(2) + 0x68), ctx->GetU32(13));
            ctx->SetS32(4, ctx->GetS32(4) + 0x40c0);
            ctx->SetS32(13, 0x300000);
            ctx->SetS32(5, ctx->GetS32(5) + 0x40e0);
            ctx->SetS32(13, ctx->GetS32(13) + -0x760);
            ctx->SetS32(6, ctx->GetS32(6) + 0x40e8);
            Write32(ctx, ram, (ctx->GetU32(2) + 0x6c), ctx->GetU32(13));
            ctx->SetS32(7, ctx->GetS32(7) + 0x4100);
            ctx->SetS32(13, 0x340000);
            ctx->SetS32(30, 0x340000);
            ctx->SetS32(13, ctx->GetS32(13) + 0x4258);
            Write32(ctx, ram, (ctx->GetU32(2) + 0x30), ctx->GetU32(14));
            Write32(ctx, ram, (ctx->GetU32(2) + 0x54), ctx->GetU32(13));
            ctx->SetS32(30, ctx->GetS32(30) + 0x4270);
            Write32(ctx, ram, (ctx->GetU32(2) + 0x3c), ctx->GetU32(15));
            // Adding register 0 copies register 25 (0x340000) into register 13 as a full 64-bit
            // move, and the add of 0x4268 then gives 0x344268 for offset 0x5c. The later copies
            // from registers 24 down to 18 follow the same pattern.
            ctx->SetU64(13, (ctx->GetU64(25) + ctx->GetU64(0)));
            Write32(ctx, ram, (ctx->GetU32(2) + 0x38), ctx->GetU32(4));
            ctx->SetS32(13, ctx->GetS32(13) + 0x4268);
            Write32(ctx, ram, (ctx->GetU32(2) + 0x44), ctx->GetU32(5));
            ctx->SetS32(24, 0x340000);
            Write32(ctx, ram, (ctx->GetU32(2) + 0x8c), ctx->GetU32(6));
            ctx->SetS32(23, 0x340000);
            Write32(ctx, ram, (ctx->GetU32(2) + 0x98), ctx->GetU32(7));
            ctx->SetS32(22, 0x340000);
            Write32(ctx, ram, (ctx->GetU32(2) + 0x40), ctx->GetU32(16));
            ctx->SetS32(21, 0x340000);
            Write32(ctx, ram, (ctx->GetU32(2) + 0x34), ctx->GetU32(17));
            ctx->SetS32(20, 0x340000);
            Write32(ctx, ram, (ctx->GetU32(2) + 0x58), ctx->GetU32(30));
            ctx->SetS32(19, 0x340000);
            Write32(ctx, ram, (ctx->GetU32(2) + 0x5c), ctx->GetU32(13));
            ctx->SetS32(18, 0x340000);
            ctx->SetU64(13, (ctx->GetU64(24) + ctx->GetU64(0)));
            ctx->SetS32(12, 0x300000);
            ctx->SetS32(13, ctx->GetS32(13) + 0x4260);
            ctx->SetS32(12, ctx->GetS32(12) + -0x5e0);
            Write32(ctx, ram, (ctx->GetU32(2) + 0x60), ctx->GetU32(13));
            ctx->SetS32(11, 0x300000);
            ctx->SetU64(13, (ctx->GetU64(23) + ctx->GetU64(0)));
            // Offset 0x8 of the table receives register 0, which the code treats as zero
            // throughout.
            Write32(ctx, ram, (ctx->GetU32(2) + 0x8), ctx->GetU32(0));
            ctx->SetS32(13, ctx->GetS32(13) + 0x4288);
            ctx->SetS32(10, 0x300000);
            Write32(ctx, ram, (ctx->GetU32(2) + 0x70), ctx->GetU32(13));
            ctx->SetS32(9, 0x340000);
            ctx->SetU64(13, (ctx->GetU64(22) + ctx->GetU64(0)));
            ctx->SetS32(8, 0x340000);
            ctx->SetS32(13, ctx->GetS32(13) + 0x42a8);
            ctx->SetS32(3, 0x340000);
            Write32(ctx, ram, (ctx->GetU32(2) + 0x80), ctx->GetU32(13));
            ctx->SetS32(11, ctx->GetS32(11) + 0x6b8);
            ctx->SetU64(13, (ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->SetS32(10, ctx->GetS32(10) + 0xed8);
            ctx->SetS32(13, ctx->GetS32(13) + 0x42a0);
            ctx->SetS32(9, ctx->GetS32(9) + 0x4358);
            Write32(ctx, ram, (ctx->GetU32(2) + 0x74), ctx->GetU32(13));
            ctx->SetS32(8, ctx->GetS32(8) + 0x4108);
            ctx->SetU64(13, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetS32(3, ctx->GetS32(3) + 0x4118);
            ctx->SetS32(13, ctx->GetS32(13) + 0x41d0);
            // Registers 4 to 7 were already stored into the table. They are now reloaded with
            // 0x10000, 0x4000, 0x10000 and 0x4000, and those are the values in place when
            // sub_00361388 runs.
            ctx->SetS32(4, 0x10000);
            Write32(ctx, ram, (ctx->GetU32(2) + 0x7c), ctx->GetU32(13));
            ctx->SetS32(5, 0x4000);
            ctx->SetU64(13, (ctx->GetU64(19) + ctx->GetU64(0)));
            ctx->SetS32(6, 0x10000);
            ctx->SetS32(13, ctx->GetS32(13) + 0x4218);
            ctx->SetS32(7, 0x4000);
            Write32(ctx, ram, (ctx->GetU32(2) + 0x78), ctx->GetU32(13));
            ctx->SetU64(13, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetS32(13, ctx->GetS32(13) + 0x4278);
            Write32(ctx, ram, (ctx->GetU32(2) + 0x10), ctx->GetU32(13));
            Write32(ctx, ram, (ctx->GetU32(2) + 0x84), ctx->GetU32(12));
            Write32(ctx, ram, (ctx->GetU32(2) + 0xa0), ctx->GetU32(3));
            Write32(ctx, ram, (ctx->GetU32(2) + 0x48), ctx->GetU32(11));
            Write32(ctx, ram, (ctx->GetU32(2) + 0x50), ctx->GetU32(10));
            Write32(ctx, ram, (ctx->GetU32(2) + 0x4c), ctx->GetU32(9));
            // Register 31 gets a fixed return address before each call. The caller's own value
            // stays in the frame slot at offset 0 and is only restored at the end. The last table
            // store at 0xa4 still happens before the call.
            ctx->SetU64(31, 0x3020c4u);
            Write32(ctx, ram, (ctx->GetU32(2) + 0xa4), ctx->GetU32(8));
            sub_00361388(ctx, ram);
            // The bit pattern in register 1 is moved into float register 0 and written as raw bits
            // to the four words 0x525818 through 0x525824. The five words 0x525828 through
            // 0x525838 are zeroed.
            ctx->SetS32(1, 0x3f800000);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(7, 0x520000);
            ctx->SetS32(3, ctx->GetS32(7) + 0x5818);
            ctx->SetS32(6, 0x520000);
            Write32(ctx, ram, (ctx->GetU32(3) + 0xc), ctx->GetFpuBits(0));
            ctx->SetS32(5, 0x520000);
            Write32(ctx, ram, (ctx->GetU32(5) + 0x5838), ctx->GetU32(0));
            ctx->SetS32(2, ctx->GetS32(6) + 0x5828);
            Write32(ctx, ram, (ctx->GetU32(6) + 0x5828), ctx->GetU32(0));
            ctx->SetS32(4, 0x510000);
            Write32(ctx, ram, (ctx->GetU32(2) + 0xc), ctx->GetU32(0));
            // Register 4 ends as 0x510000 + 0x1a50 = 0x511a50, the argument for sub_003DB680.
            ctx->SetS32(4, ctx->GetS32(4) + 0x1a50);
            Write32(ctx, ram, (ctx->GetU32(7) + 0x5818), ctx->GetFpuBits(0));
            Write32(ctx, ram, (ctx->GetU32(2) + 0x4), ctx->GetU32(0));
            Write32(ctx, ram, (ctx->GetU32(2) + 0x8), ctx->GetU32(0));
            Write32(ctx, ram, (ctx->GetU32(3) + 0x4), ctx->GetFpuBits(0));
            ctx->SetU64(31, 0x302110u);
            Write32(ctx, ram, (ctx->GetU32(3) + 0x8), ctx->GetFpuBits(0));
            sub_003DB680(ctx, ram);
            ctx->SetS32(3, 0x520000);
            // The word at 0x52583c decides whether sub_00363380 runs. When it is nonzero, it is
            // passed in register 4 along with the word at 0x525840 in register 5; when it is zero,
            // the call is skipped.
            ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(3) + 0x583c)));
            bool pendingIsZero = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 0x520000);
            if (!pendingIsZero) {
                ctx->SetU64(31, 0x302128u);
                ctx->SetS32(5, (int)Read32(ctx, ram, (ctx->GetU32(2) + 0x5840)));
                sub_00363380(ctx, ram);
            }
            ctx->SetS32(4, 0x8);
            ctx->SetU64(31, 0x302134u);
            // Register 17 is set before the call and used afterwards as the base for 0x49a728, so
            // this depends on sub_003C03B0 leaving register 17 unchanged.
            ctx->SetS32(17, 0x4a0000);
            sub_003C03B0(ctx, ram);
            ctx->SetS32(3, 0x4a0000);
            ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(17) + 0xffffa728u)));
            bool handleExists = !(ctx->GetU64(4) == ctx->GetU64(0));
            // The register 2 result of sub_003C03B0 is saved at 0x4a0000 + 0xffffa710 = 0x49a710
            // on both paths, before the branch.
            Write32(ctx, ram, (ctx->GetU32(3) + 0xffffa710u), ctx->GetU32(2));
            // The word at 0x49a728 is filled only when it is zero. sub_00412A50 is called with
            // 0x58b208 and 0x67f664fb in registers 4 and 5. Only a nonzero result leads to
            // sub_004127D8, with the same pair plus zeros in registers 6 and 7, and its register 2
            // result is stored at 0x49a728.
            if (!handleExists) {
                ctx->SetS32(2, 0x590000);
                ctx->SetS32(5, 0x67f60000);
                ctx->SetS32(16, ctx->GetS32(2) + -0x4df8);
                ctx->SetU64(5, ctx->GetU64(5) | 0x64fbu);
                ctx->SetU64(31, 0x30215cu);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00412A50(ctx, ram);
                bool lookupFailed = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 5 is rebuilt after the first call because that call may have changed
                // it. Register 16 is reused as is, so its value must survive the call.
                ctx->SetS32(5, 0x67f60000);
                if (!lookupFailed) {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(5) | 0x64fbu);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x302178u);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_004127D8(ctx, ram);
                    Write32(ctx, ram, (ctx->GetU32(17) + 0xffffa728u), ctx->GetU32(2));
                }
            }
            // sub_0047C480 is called four times, each with a base in register 4, zero in register
            // 5 and a count in register 6: 0x526cc8 with 0x2710, 0x525848 with 0x400, 0x511a90
            // with 0x780, and 0x525c50 with 4.
            ctx->SetS32(4, 0x520000);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(4) + 0x6cc8);
            ctx->SetU64(31, 0x302190u);
            ctx->SetS32(6, 0x2710);
            sub_0047C480(ctx, ram);
            ctx->SetS32(4, 0x520000);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(4) + 0x5848);
            ctx->SetU64(31, 0x3021a4u);
            ctx->SetS32(6, 0x400);
            sub_0047C480(ctx, ram);
            ctx->SetS32(3, 0x4a0000);
            ctx->SetS32(4, 0x510000);
            ctx->SetS32(4, ctx->GetS32(4) + 0x1a90);
            // The word at 0x49a708 is zeroed between the second and third of these calls.
            Write32(ctx, ram, (ctx->GetU32(3) + 0xffffa708u), ctx->GetU32(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x3021c0u);
            ctx->SetS32(6, 0x780);
            sub_0047C480(ctx, ram);
            ctx->SetS32(4, 0x520000);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(4) + 0x5c50);
            ctx->SetU64(31, 0x3021d4u);
            ctx->SetS32(6, 0x4);
            sub_0047C480(ctx, ram);
            ctx->SetS32(4, 0x510000);
            ctx->SetS32(2, 0x520000);
            ctx->SetS32(3, 0x520000);
            // Float register 0 takes register 0's bits, so the loop stores zero through it. The
            // counter in register 5 starts at 0x15d (349).
            ctx->SetFpuBits(0, ctx->GetU32(0));
            ctx->SetS32(6, -1);
            ctx->SetS32(2, ctx->GetS32(2) + 0x6748);
            ctx->SetS32(3, ctx->GetS32(3) + 0x5c58);
            ctx->SetS32(4, ctx->GetS32(4) + 0x2210);
            ctx->SetS32(5, 0x15d);
            bool keepFilling;
            // Each pass writes two zero words at register 4, -1 at register 2 and zero at register
            // 3, then advances them by 8, 4 and 4. The decrement comes before the test and the
            // loop continues while the result is not negative, so starting at 349 it makes 350
            // passes. These cover 0x512210 up to 0x512d00, 0x526748 up to 0x526cc0, and 0x525c58
            // up to 0x5261d0.
            do {
                Write32(ctx, ram, (ctx->GetU32(4) + 0x4), ctx->GetFpuBits(0));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                Write32(ctx, ram, (ctx->GetU32(4) + 0x0), ctx->GetFpuBits(0));
                Write32(ctx, ram, (ctx->GetU32(2) + 0x0), ctx->GetU32(6));
                ctx->SetS32(4, ctx->GetS32(4) + 0x8);
                Write32(ctx, ram, (ctx->GetU32(3) + 0x0), ctx->GetU32(0));
                ctx->SetS32(2, ctx->GetS32(2) + 0x4);
                keepFilling = ctx->GetS64(5) >= 0;
                ctx->SetS32(3, ctx->GetS32(3) + 0x4);
            } while (keepFilling);
            ctx->SetS32(4, 0x520000);
            ctx->SetS32(5, 0x4d0000);
            // sub_0040BD78 receives 0x526cc0, the address just past the -1 array, and 0x4d6e08 in
            // register 5.
            ctx->SetS32(4, ctx->GetS32(4) + 0x6cc0);
            ctx->SetU64(31, 0x302230u);
            ctx->SetS32(5, ctx->GetS32(5) + 0x6e08);
            sub_0040BD78(ctx, ram);
            // The saved registers are reloaded from the same offsets before register 29 moves back
            // up by 0xa0. Reversing that order would read the wrong slots.
            ctx->SetVec(16, (Read128(ctx, ram, (ctx->GetU32(29) + 0x90))));
            ctx->SetVec(17, (Read128(ctx, ram, (ctx->GetU32(29) + 0x80))));
            ctx->SetVec(18, (Read128(ctx, ram, (ctx->GetU32(29) + 0x70))));
            ctx->SetVec(19, (Read128(ctx, ram, (ctx->GetU32(29) + 0x60))));
            ctx->SetVec(20, (Read128(ctx, ram, (ctx->GetU32(29) + 0x50))));
            ctx->SetVec(21, (Read128(ctx, ram, (ctx->GetU32(29) + 0x40))));
            ctx->SetVec(22, (Read128(ctx, ram, (ctx->GetU32(29) + 0x30))));
            ctx->SetVec(23, (Read128(ctx, ram, (ctx->GetU32(29) + 0x20))));
            ctx->SetVec(30, (Read128(ctx, ram, (ctx->GetU32(29) + 0x10))));
            ctx->SetU64(31, Read64(ctx, ram, (ctx->GetU32(29) + 0x0)));
            ctx->SetS32(29, ctx->GetS32(29) + 0xa0);
            // OnReturn receives register 31 as it was saved at entry, and the method then returns
            // to its C# caller.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
    }
}
