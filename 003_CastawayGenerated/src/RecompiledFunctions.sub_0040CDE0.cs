/*
 * Sets up an object whose pointer arrives in register 4. It stores the second argument at offset
 * 0x38, calls sub_0040D290, then makes an indirect call through a table reached from a global
 * pointer and keeps that call's result at offset 0x48. It then runs up to 23 tests, one at a time,
 * each passing sub_0047C808 an address above 0x00500000 together with the stored argument. On the
 * first test that returns zero, it passes sub_004133A0 the address 3332 bytes into the object, a
 * fixed number and the stored argument, then records that test's 1-based index at offset 0x3C. If
 * no test returns zero, sub_004133A0 gets 16 instead and offset 0x3C is left untouched; on both
 * paths offset 0x44 is set to 1 and 1 is returned in register 2.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Guest registers live in ctx and guest memory in ram. Arguments come in registers 4 and 5, as
    /// in the MIPS calling convention, and the result goes back in register 2.
    /// </summary>
    public static void sub_0040CDE0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher returns true for this entry address, the whole body is skipped, so
        // no frame is built and no register or memory below is touched.
        if (RuntimeDispatcher.CheckEntry(0x0040CDE0, ctx, ram)) return;
        // Register 29 is the stack pointer. This reserves a 32-byte frame: sp+0 holds register 31
        // and sp+16 holds all 128 bits of register 16.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Register 16 is saved before the next line overwrites it and is restored from this slot
        // just before return.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000010, ctx->GetVec(16));
        // Register 0 is the MIPS zero register, so this copies the object pointer from register 4
        // into register 16, where it stays intact across every call below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // The return address is saved because every call below overwrites register 31.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x0040CDF8);
        // The second argument is kept in the object at 0x38 rather than in a register, and each
        // later test reloads it from there.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000038, ctx->GetU32(5));
        // Register 4 still holds the object pointer here, so sub_0040D290 receives the same
        // object.
        sub_0040D290(ctx, ram);
        ctx->SetS32(2, unchecked((int)0x005B0000));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // 0x005B0000 + 0xFFFF8674 wraps in 32-bit unsigned addition to 0x005A8674, a displacement
        // of -0x798C from the base. The word stored there is an object pointer, kept in register
        // 6.
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF8674)));
        // The first word of that object points to a table. Offsets 0x40 and 0x44 of that table
        // supply an adjustment and a call target.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
        // The halfword is read as short, so it is sign-extended. A stored 0xFFF8, for example,
        // becomes -8.
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x00000040)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000044)));
        // The target is taken from register 2 now, because the callee's result will come back in
        // that same register.
        var callTarget = ctx->GetU32(2);
        ctx->SetU64(31, 0x0040CE18);
        // The callee receives the object pointer plus the signed adjustment. With an adjustment of
        // -8, register 4 points 8 bytes before the object.
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
        ctx->SetS32(4, unchecked((int)0x00500000));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
        // The result of the indirect call is kept at offset 0x48. The object pointer in register
        // 16 is unaffected by the call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000048, ctx->GetU32(2));
        // The loop body runs once. It exists so that each matching test can break straight to the
        // shared exit, skipping the remaining tests and the fallback call.
        do
        {
            // Register 31 is set to the address just after this call before it is made, and every
            // later call does the same with its own value.
            ctx->SetU64(31, 0x0040CE2C);
            // The first test address is 0x00500000 + 5120 = 0x00501400. Register 4 is reset to
            // 0x00500000 after each call, so every offset is measured from that same base.
            ctx->SetS32(4, ctx->GetS32(4) + 5120);
            // The call gets register 4 = test address and register 5 = the value stored at 0x38.
            // Only whether register 2 comes back zero is used.
            sub_0047C808(ctx, ram);
            ctx->SetS32(4, unchecked((int)0x00500000));
            // Comparing with register 0 is a test for zero.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // Register 6 is reloaded from offset 0x38, so sub_004133A0 gets the stored
                // argument as its third argument in every branch.
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
                // The first argument is the address 3332 bytes into the object, the same in all
                // branches. Each branch differs only in the number in register 5 and the index
                // written afterwards.
                ctx->SetS32(4, ctx->GetS32(16) + 3332);
                ctx->SetU64(31, 0x0040CE44);
                ctx->SetS32(5, 800);
                sub_004133A0(ctx, ram);
                // The index is 1-based and follows test order: 1 here, up to 23 for the last test.
                // It is written to offset 0x3C.
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000003C, ctx->GetU32(2));
                break;
            }
            // Register 5 is reloaded before every later test because the previous call may have
            // changed it.
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
            ctx->SetU64(31, 0x0040CE5C);
            // The second address is 0x00500000 + 5128 = 0x00501408. Offsets only increase, but the
            // gap between tests is 8, 16 or 24 bytes.
            ctx->SetS32(4, ctx->GetS32(4) + 5128);
            sub_0047C808(ctx, ram);
            ctx->SetS32(4, unchecked((int)0x00500000));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
                ctx->SetS32(4, ctx->GetS32(16) + 3332);
                ctx->SetU64(31, 0x0040CE74);
                ctx->SetS32(5, 800);
                sub_004133A0(ctx, ram);
                ctx->SetS32(2, 2);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000003C, ctx->GetU32(2));
                break;
            }
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
            ctx->SetU64(31, 0x0040CE8C);
            ctx->SetS32(4, ctx->GetS32(4) + 5144);
            sub_0047C808(ctx, ram);
            ctx->SetS32(4, unchecked((int)0x00500000));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
                ctx->SetS32(4, ctx->GetS32(16) + 3332);
                ctx->SetU64(31, 0x0040CEA4);
                // The numbers passed in register 5 do not follow index order. Test 3 passes 500,
                // test 4 passes 250, test 10 passes 4 and test 11 passes 475.
                ctx->SetS32(5, 500);
                sub_004133A0(ctx, ram);
                ctx->SetS32(2, 3);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000003C, ctx->GetU32(2));
                break;
            }
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
            ctx->SetU64(31, 0x0040CEBC);
            ctx->SetS32(4, ctx->GetS32(4) + 5160);
            sub_0047C808(ctx, ram);
            ctx->SetS32(4, unchecked((int)0x00500000));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
                ctx->SetS32(4, ctx->GetS32(16) + 3332);
                ctx->SetU64(31, 0x0040CED4);
                ctx->SetS32(5, 250);
                sub_004133A0(ctx, ram);
                ctx->SetS32(2, 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000003C, ctx->GetU32(2));
                break;
            }
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
            ctx->SetU64(31, 0x0040CEEC);
            ctx->SetS32(4, ctx->GetS32(4) + 5168);
            sub_0047C808(ctx, ram);
            ctx->SetS32(4, unchecked((int)0x00500000));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
                ctx->SetS32(4, ctx->GetS32(16) + 3332);
                ctx->SetU64(31, 0x0040CF04);
                ctx->SetS32(5, 125);
                sub_004133A0(ctx, ram);
                ctx->SetS32(2, 5);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000003C, ctx->GetU32(2));
                break;
            }
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
            ctx->SetU64(31, 0x0040CF1C);
            ctx->SetS32(4, ctx->GetS32(4) + 5176);
            sub_0047C808(ctx, ram);
            ctx->SetS32(4, unchecked((int)0x00500000));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
                ctx->SetS32(4, ctx->GetS32(16) + 3332);
                ctx->SetU64(31, 0x0040CF34);
                ctx->SetS32(5, 100);
                sub_004133A0(ctx, ram);
                ctx->SetS32(2, 6);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000003C, ctx->GetU32(2));
                break;
            }
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
            ctx->SetU64(31, 0x0040CF4C);
            ctx->SetS32(4, ctx->GetS32(4) + 5192);
            sub_0047C808(ctx, ram);
            ctx->SetS32(4, unchecked((int)0x00500000));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
                ctx->SetS32(4, ctx->GetS32(16) + 3332);
                ctx->SetU64(31, 0x0040CF64);
                ctx->SetS32(5, 100);
                sub_004133A0(ctx, ram);
                ctx->SetS32(2, 7);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000003C, ctx->GetU32(2));
                break;
            }
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
            ctx->SetU64(31, 0x0040CF7C);
            ctx->SetS32(4, ctx->GetS32(4) + 5208);
            sub_0047C808(ctx, ram);
            ctx->SetS32(4, unchecked((int)0x00500000));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
                ctx->SetS32(4, ctx->GetS32(16) + 3332);
                ctx->SetU64(31, 0x0040CF94);
                // Test 8 passes 10, below test 9's 50, another case where the numbers rise and
                // fall between neighbouring tests.
                ctx->SetS32(5, 10);
                sub_004133A0(ctx, ram);
                ctx->SetS32(2, 8);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000003C, ctx->GetU32(2));
                break;
            }
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
            ctx->SetU64(31, 0x0040CFAC);
            ctx->SetS32(4, ctx->GetS32(4) + 5224);
            sub_0047C808(ctx, ram);
            ctx->SetS32(4, unchecked((int)0x00500000));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
                ctx->SetS32(4, ctx->GetS32(16) + 3332);
                ctx->SetU64(31, 0x0040CFC4);
                ctx->SetS32(5, 50);
                sub_004133A0(ctx, ram);
                ctx->SetS32(2, 9);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000003C, ctx->GetU32(2));
                break;
            }
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
            ctx->SetU64(31, 0x0040CFDC);
            ctx->SetS32(4, ctx->GetS32(4) + 5232);
            sub_0047C808(ctx, ram);
            ctx->SetS32(4, unchecked((int)0x00500000));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
                ctx->SetS32(4, ctx->GetS32(16) + 3332);
                ctx->SetU64(31, 0x0040CFF4);
                ctx->SetS32(5, 4);
                sub_004133A0(ctx, ram);
                ctx->SetS32(2, 10);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000003C, ctx->GetU32(2));
                break;
            }
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
            ctx->SetU64(31, 0x0040D00C);
            ctx->SetS32(4, ctx->GetS32(4) + 5248);
            sub_0047C808(ctx, ram);
            ctx->SetS32(4, unchecked((int)0x00500000));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
                ctx->SetS32(4, ctx->GetS32(16) + 3332);
                ctx->SetU64(31, 0x0040D024);
                ctx->SetS32(5, 475);
                sub_004133A0(ctx, ram);
                ctx->SetS32(2, 11);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000003C, ctx->GetU32(2));
                break;
            }
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
            ctx->SetU64(31, 0x0040D03C);
            ctx->SetS32(4, ctx->GetS32(4) + 5272);
            sub_0047C808(ctx, ram);
            ctx->SetS32(4, unchecked((int)0x00500000));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
                ctx->SetS32(4, ctx->GetS32(16) + 3332);
                ctx->SetU64(31, 0x0040D054);
                ctx->SetS32(5, 50);
                sub_004133A0(ctx, ram);
                ctx->SetS32(2, 12);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000003C, ctx->GetU32(2));
                break;
            }
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
            ctx->SetU64(31, 0x0040D06C);
            ctx->SetS32(4, ctx->GetS32(4) + 5288);
            sub_0047C808(ctx, ram);
            ctx->SetS32(4, unchecked((int)0x00500000));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
                ctx->SetS32(4, ctx->GetS32(16) + 3332);
                ctx->SetU64(31, 0x0040D084);
                ctx->SetS32(5, 4);
                sub_004133A0(ctx, ram);
                ctx->SetS32(2, 13);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000003C, ctx->GetU32(2));
                break;
            }
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
            ctx->SetU64(31, 0x0040D09C);
            ctx->SetS32(4, ctx->GetS32(4) + 5312);
            sub_0047C808(ctx, ram);
            ctx->SetS32(4, unchecked((int)0x00500000));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
                ctx->SetS32(4, ctx->GetS32(16) + 3332);
                ctx->SetU64(31, 0x0040D0B4);
                ctx->SetS32(5, 4);
                sub_004133A0(ctx, ram);
                ctx->SetS32(2, 14);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000003C, ctx->GetU32(2));
                break;
            }
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
            ctx->SetU64(31, 0x0040D0CC);
            ctx->SetS32(4, ctx->GetS32(4) + 5320);
            sub_0047C808(ctx, ram);
            ctx->SetS32(4, unchecked((int)0x00500000));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
                ctx->SetS32(4, ctx->GetS32(16) + 3332);
                ctx->SetU64(31, 0x0040D0E4);
                ctx->SetS32(5, 600);
                sub_004133A0(ctx, ram);
                // Test 15 passes 600 and writes index 15. Several later tests pass 4, the same
                // number as tests 10, 13 and 14.
                ctx->SetS32(2, 15);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000003C, ctx->GetU32(2));
                break;
            }
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
            ctx->SetU64(31, 0x0040D0FC);
            ctx->SetS32(4, ctx->GetS32(4) + 5336);
            sub_0047C808(ctx, ram);
            ctx->SetS32(4, unchecked((int)0x00500000));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
                ctx->SetS32(4, ctx->GetS32(16) + 3332);
                ctx->SetU64(31, 0x0040D114);
                ctx->SetS32(5, 4);
                sub_004133A0(ctx, ram);
                ctx->SetS32(2, 16);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000003C, ctx->GetU32(2));
                break;
            }
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
            ctx->SetU64(31, 0x0040D12C);
            ctx->SetS32(4, ctx->GetS32(4) + 5352);
            sub_0047C808(ctx, ram);
            ctx->SetS32(4, unchecked((int)0x00500000));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
                ctx->SetS32(4, ctx->GetS32(16) + 3332);
                ctx->SetU64(31, 0x0040D144);
                ctx->SetS32(5, 4);
                sub_004133A0(ctx, ram);
                ctx->SetS32(2, 17);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000003C, ctx->GetU32(2));
                break;
            }
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
            ctx->SetU64(31, 0x0040D15C);
            ctx->SetS32(4, ctx->GetS32(4) + 5360);
            sub_0047C808(ctx, ram);
            ctx->SetS32(4, unchecked((int)0x00500000));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
                ctx->SetS32(4, ctx->GetS32(16) + 3332);
                ctx->SetU64(31, 0x0040D174);
                ctx->SetS32(5, 10);
                sub_004133A0(ctx, ram);
                ctx->SetS32(2, 18);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000003C, ctx->GetU32(2));
                break;
            }
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
            ctx->SetU64(31, 0x0040D18C);
            ctx->SetS32(4, ctx->GetS32(4) + 5376);
            sub_0047C808(ctx, ram);
            ctx->SetS32(4, unchecked((int)0x00500000));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
                ctx->SetS32(4, ctx->GetS32(16) + 3332);
                ctx->SetU64(31, 0x0040D1A4);
                ctx->SetS32(5, 4);
                sub_004133A0(ctx, ram);
                ctx->SetS32(2, 19);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000003C, ctx->GetU32(2));
                break;
            }
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
            ctx->SetU64(31, 0x0040D1BC);
            ctx->SetS32(4, ctx->GetS32(4) + 5392);
            sub_0047C808(ctx, ram);
            ctx->SetS32(4, unchecked((int)0x00500000));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
                ctx->SetS32(4, ctx->GetS32(16) + 3332);
                ctx->SetU64(31, 0x0040D1D4);
                ctx->SetS32(5, 4);
                sub_004133A0(ctx, ram);
                ctx->SetS32(2, 20);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000003C, ctx->GetU32(2));
                break;
            }
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
            ctx->SetU64(31, 0x0040D1EC);
            ctx->SetS32(4, ctx->GetS32(4) + 5408);
            sub_0047C808(ctx, ram);
            ctx->SetS32(4, unchecked((int)0x00500000));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
                ctx->SetS32(4, ctx->GetS32(16) + 3332);
                ctx->SetU64(31, 0x0040D204);
                ctx->SetS32(5, 4);
                sub_004133A0(ctx, ram);
                ctx->SetS32(2, 21);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000003C, ctx->GetU32(2));
                break;
            }
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
            ctx->SetU64(31, 0x0040D21C);
            ctx->SetS32(4, ctx->GetS32(4) + 5416);
            sub_0047C808(ctx, ram);
            ctx->SetS32(4, unchecked((int)0x00500000));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
                ctx->SetS32(4, ctx->GetS32(16) + 3332);
                ctx->SetU64(31, 0x0040D234);
                ctx->SetS32(5, 125);
                sub_004133A0(ctx, ram);
                ctx->SetS32(2, 22);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000003C, ctx->GetU32(2));
                break;
            }
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
            ctx->SetU64(31, 0x0040D24C);
            // The last test address is 0x00500000 + 5440 = 0x00501540.
            ctx->SetS32(4, ctx->GetS32(4) + 5440);
            sub_0047C808(ctx, ram);
            // Unlike the earlier tests, register 6 is loaded before the branch and register 4 is
            // not reset to the base. Both outcomes set register 4 and pass register 6, so one load
            // serves both.
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000038)));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, ctx->GetS32(16) + 3332);
                ctx->SetU64(31, 0x0040D260);
                // The last test passes 2400, the largest number in the sequence, and records index
                // 23.
                ctx->SetS32(5, 2400);
                sub_004133A0(ctx, ram);
                ctx->SetS32(2, 23);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000003C, ctx->GetU32(2));
                break;
            }
            // This fallback is reached only when all 23 tests returned nonzero. It makes the same
            // call with 16 but writes nothing to 0x3C, so that field keeps whatever it held
            // before.
            ctx->SetS32(4, ctx->GetS32(16) + 3332);
            ctx->SetU64(31, 0x0040D278);
            ctx->SetS32(5, 16);
            sub_004133A0(ctx, ram);
        } while (false);
        // Register 2 = 1 is both the value written to 0x44 and the function's return value. The
        // same value results on every path.
        ctx->SetS32(2, 1);
        // The return address is restored from sp+0 because the calls above overwrote register 31.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // This write must come before register 16 is restored, since it still needs the object
        // pointer.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000044, ctx->GetU32(2));
        // All 128 bits of the caller's register 16 are restored from sp+16.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010));
        // This pops the frame, undoing the -32 made on entry.
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // Control passes to the dispatcher with the restored return address instead of falling
        // back to the caller directly.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
